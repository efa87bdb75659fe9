/*
 * Runs the gameplay HUD. Start applies the sound setting through the global AudioListener pause,
 * marks the status GAME_PLAY and restores normal time. The pause button switches the status and
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayUI : UIScreen
{
    [SerializeField]
    private Image healthBar;

    public GamePlayUI()
    {
    }

    private void Start()
    {
        if (!Singleton<GameManager>.Instance.isSound)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }
        Singleton<GameManager>.Instance.gameStatus = GAME_STATUS.GAME_PLAY;
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnPauseButton()
    {
        Singleton<GameManager>.Instance.gameStatus = GAME_STATUS.PAUSE;
        GameManager.UI.Show(SCREEN_NAME.PAUSE);
    }

    public void SetHealthBar(float value)
    {
        // Takes health on a 0–100 scale; for example, 50 gives a fill of 0.5, and Image clamps
        // fill to 0–1.
        healthBar.fillAmount = (value / 100);
    }
}
