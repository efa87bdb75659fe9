using UnityEngine;
using UnityEngine.UI;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif

public class SelectionMenu : UIScreen
{    
	int videoRequests = 1;
    public override void OnEnable()
    {
		GameManager.isVideoShown = false;
	}

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (GameManager.isVideoShown)
        {

        }
        if (Input.GetKeyDown(KeyCode.Z))
        {
                }
	}

    public void OnBackButton()
    {
        Time.timeScale = 1;
        Singleton<GameManager>.Instance.PlayClickSound();
        GameManager.UI.Show(SCREEN_NAME.LEVEL_SELECTION);
    }
    public void OnPlayButton()
    {
        Singleton<GameManager>.Instance.PlayClickSound();
        GameManager.UI.Show(SCREEN_NAME.LOADING);
    }

    public void ShowRewardedVideo()
    {
        Debug.Log("ShowRewardedVideo");
        if (videoRequests % 2 == 0)
        {

        }
        videoRequests = videoRequests + 1;
    }

    public void OnVideoCompleted()
    {
        GameManager.isVideoShown = true;

    }
}
