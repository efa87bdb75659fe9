/*
 * Main menu screen whose buttons route to level selection, the shop, external ConsoliAds URLs, the
 * settings panel or app quit. Enabling it clears the global audio pause and starts background
 * sound. Play goes on only when saved arrows are above zero; otherwise it shows a prompt to visit
 * the shop.
 */
using UnityEngine;

public class MainMenu : UIScreen
{
	[SerializeField]
	private GameObject settingsObj;

	[SerializeField]
	private GameObject goToShop;

	private void Start()
	{
		GameManager.isVideoShown = false;

	}
	public override void OnEnable()
	{
		base.OnEnable();
        AudioListener.pause = false;
		Singleton<GameManager>.Instance.StartBGSound();
	}
	public void OnPlayButton()
	{
		Singleton<GameManager>.Instance.PlayClickSound();
		// A missing TOTAL_ARROWS key reads as 0, so a first run with no saved arrows gets the shop
		// prompt.
		if(PlayerPrefs.GetInt(AppConstants.TOTAL_ARROWS)>0)
		{
			GameManager.UI.Show(SCREEN_NAME.LEVEL_SELECTION);
		}
		else{
			goToShop.SetActive(true);
		}
	}
	public void OnShopButton()
	{
		Singleton<GameManager>.Instance.PlayClickSound ();
		GameManager.UI.Show(SCREEN_NAME.SHOP);
	}
	public void OnCloseGoToShopButton(){
		goToShop.SetActive (false);
	}
	public void OnMoreGamesbutton()
	{
		Singleton<GameManager>.Instance.PlayClickSound();
		Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
	}
	public void OnRateUsButton()
	{
		Singleton<GameManager>.Instance.PlayClickSound();
		Application.OpenURL(ConsoliAds.Instance.RateUsURL());
	}
	public void OnExitButton()
	{
		Application.Quit();
	}
	public void OnSettingsButton()
	{
		Singleton<GameManager>.Instance.PlayClickSound();
		// Toggles the settings panel, closing it when already shown.
		if(settingsObj.activeInHierarchy==false)
		{
			settingsObj.SetActive (true);
		}
		else
		{
			settingsObj.SetActive (false);
		}
	}
}
