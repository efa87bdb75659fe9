/*
 * Runs the level-selection screen. On enable it sets each entry's lock overlay (its first child)
 * from the saved LEVEL value and shows an interstitial. Level buttons start loading only for
 * unlocked levels. Back returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : UIScreen
{
    public GameObject[] locks;

    public LevelSelection()
    {
    }

    public void awake()
    {
    }

    public override void OnEnable()
    {
        base.OnEnable();

        for (int i = 0; i < locks.Length; i++)
        {
            // The index is zero-based and LEVEL is a count: with LEVEL 3, entries 0–2 show no
            // lock.
            if (i < PlayerPrefs.GetInt(AppConstants.LEVEL))
            {
                locks[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                locks[i].transform.GetChild(0).gameObject.SetActive(true);
            }
        }

        ConsoliAds.Instance.ShowInterstitial(0);
    }

    public void OnLevelButton(int level)
    {
        Debug.Log(level.ToString());

        Singleton<GameManager>.Instance.PlayClickSound();

        // With LEVEL 3, levels up to 3 are accepted and 4 is ignored without feedback.
        if (level <= PlayerPrefs.GetInt(AppConstants.LEVEL))
        {
            Singleton<GameManager>.Instance.selectedLevel = level;
            GameManager.UI.Show(SCREEN_NAME.LOADING);
        }
    }

    public void OnBackButton()
    {
        Singleton<GameManager>.Instance.PlayClickSound();
        GameManager.UI.Show(SCREEN_NAME.MAIN_MENU);
    }
}
