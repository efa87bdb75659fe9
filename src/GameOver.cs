/*
 * Runs the game-over screen. On enable it shows an interstitial, sets the game status to GAME_OVER
 * and stores the current arrows. It offers the rewarded-video panel only while the static
 * GameManager.isVideoShown flag is false. When the video completes, the game resumes according to
 * why it ended.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GameOver : UIScreen
{
    [SerializeField] private GameObject rewardedVideo;

    public GameOver()
    {
    }

    public override void OnEnable()
    {
        ConsoliAds.Instance.ShowInterstitial(2);
        base.OnEnable();
        Singleton<GameManager>.Instance.gameStatus = GAME_STATUS.GAME_OVER;
        GameController.Instance.StoreCurrentArrows();

        if (GameManager.isVideoShown == false)
        {
            rewardedVideo.SetActive(true);
        }
    }

    void AddArrowsAndResume()
    {
        GameController.Instance.AddArrows(5);
        // Time scale 1 is normal speed; it is restored before returning to gameplay.
        Time.timeScale = 1;
        GameManager.UI.Show(SCREEN_NAME.GAME_PLAY);
    }

    void ResetHealthAndResume()
    {
        GameController.Instance.ResetCastleHealth();
        Time.timeScale = 1;
        GameManager.UI.Show(SCREEN_NAME.GAME_PLAY);
    }


    public void OnRewardedVideoAdCompleted()
    {
        // Set, and the panel closed, before resuming so a later game over does not offer the video again.
        GameManager.isVideoShown = true;
        rewardedVideo.SetActive(false);
        // Any reason other than these two leaves the panel hidden with no resume, so the game-over
        // screen stays up.
        switch (GameController.Instance.GetGameOverReason())
        {
            case GameOverReason.ARMY_WON:
                ResetHealthAndResume();
                break;
            case GameOverReason.OUT_OF_ARROW:
                AddArrowsAndResume();
                break;
        }
    }

}
