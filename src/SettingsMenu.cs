/*
 * Handles the settings panel buttons. Sound toggles pause the global AudioListener and flip
 * GameManager's isSound flag, and music toggles follow GameManager's MusicOn state. The sound,
 * music and menu buttons play the click sound before acting.
 */
using UnityEngine;

public class SettingsMenu : MonoBehaviour
{

    public void Start()
    {

    }

    public void OnSoundButton()
    {
        Singleton<GameManager>.Instance.PlayClickSound();

        if (Singleton<GameManager>.Instance.isSound)
        {
            // Pausing the listener silences all scene audio, and updating isSound keeps the flag
            // in step so the next press takes the other branch.
            AudioListener.pause = true;
            Singleton<GameManager>.Instance.isSound = false;
            Debug.Log("SoundIF");
        }
        else
        {
            AudioListener.pause = false;
            Singleton<GameManager>.Instance.isSound = true;
            Debug.Log("SoundELSE");
        }
    }
    public void OnMusicButton()
    {
        Singleton<GameManager>.Instance.PlayClickSound();
        // The branch is chosen from GameManager's own music state, not a local flag.
        if (Singleton<GameManager>.Instance.MusicOn())
        {
            Singleton<GameManager>.Instance.StopBGSound();
            Debug.Log("musicIF");
        }
        else
        {
            Singleton<GameManager>.Instance.StartBGSound();
            Debug.Log("musicELSE");
        }
    }
    public void OnModeButton()
    {
    }
    public void onDifficultyButton()
    {

    }
    public void OnMenuButton()
    {
        Singleton<GameManager>.Instance.PlayClickSound();
        GameManager.UI.Show(SCREEN_NAME.MAIN_MENU);
    }
    public void onCloseButton()
    {
        // This only deactivates the panel and does not go through GameManager.UI.
        this.gameObject.SetActive(false);
    }
}
