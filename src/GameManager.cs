using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    public static UIManager UI;
    public static bool isVideoShown;

    public GAME_STATUS gameStatus;
    public bool isSound = true;
    public int selectedLevel;
    public SCREEN_NAME showScreen = SCREEN_NAME.MAIN_MENU;

    [SerializeField] private AudioSource bgSound;
    [SerializeField] private AudioSource clickSound;

    private void Awake()
    {
        bgSound = gameObject.AddComponent<AudioSource>();
        clickSound = gameObject.AddComponent<AudioSource>();
        // Level 1 is open from the first run: LevelSelection plays levels up to the stored LEVEL.
        if (PlayerPrefs.GetInt(AppConstants.LEVEL) == 0)
            PlayerPrefs.SetInt(AppConstants.LEVEL, 1);
    }

    public void PlayClickSound()
    {
        clickSound.Play();
    }

    public void StartBGSound()
    {
        bgSound.Play();
    }

    public void StopBGSound()
    {
        bgSound.Stop();
    }

    public bool MusicOn()
    {
        return bgSound.isPlaying;
    }
}
