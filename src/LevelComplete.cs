/*
 * Runs level completion. On enable it marks the status SUCCESS, shows an interstitial and may
 * unlock the next level. It pays coins equal to the remaining castle health into the saved total
 * and stores the arrows. Next advances selectedLevel and reloads the active scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LevelComplete : UIScreen
{
    [SerializeField]
    private Text coinText;

    public LevelComplete()
    {
    }

    public void OnEnable()
    {
        Singleton<GameManager>.Instance.gameStatus = GAME_STATUS.SUCCESS;
        ConsoliAds.Instance.ShowInterstitial(1);
        base.OnEnable();

        // Completing the newest unlocked level, below 10, unlocks the next one; a replay of an
        // earlier level unlocks nothing.
        if (Singleton<GameManager>.Instance.selectedLevel < 10 && Singleton<GameManager>.Instance.selectedLevel == PlayerPrefs.GetInt(AppConstants.LEVEL))
            PlayerPrefs.SetInt(AppConstants.LEVEL, PlayerPrefs.GetInt(AppConstants.LEVEL) + 1);

        // The cast truncates, so health 73.9 pays 73 coins.
        int coins = (int)GameController.Instance.GetCastleHealth();

        coinText.text = coins.ToString();

        PlayerPrefs.SetInt(AppConstants.TOTAL_COINS, PlayerPrefs.GetInt(AppConstants.TOTAL_COINS) + coins);

        GameController.Instance.StoreCurrentArrows();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnNextButton()
    {
        Singleton<GameManager>.Instance.selectedLevel = Singleton<GameManager>.Instance.selectedLevel + 1;
        // The same scene is reloaded, so the next level plays in it using the incremented
        // selectedLevel.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
