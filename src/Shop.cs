/*
 * Shop screen that trades coins saved in PlayerPrefs for arrows in three fixed packs. When coins
 * fall short, it opens the rewarded-video panel instead of buying. Each completed rewarded video
 * adds 50 coins. The ad subscription is added in Start and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : UIScreen
{
	[SerializeField]
	private GameObject rewardedVideo;
	[SerializeField]
	private Image message;
	[SerializeField]
	private Sprite messageWatchVid;
	[SerializeField]
	private Sprite messageNotAvail;
	private void Start()
	{
		message.sprite = messageWatchVid;
		ConsoliAds.onRewardedVideoAdCompletedEvent += OnRewardedVideoAdCompleted;
	}
	private void OnDestroy()
	{
		ConsoliAds.onRewardedVideoAdCompletedEvent -= OnRewardedVideoAdCompleted;
	}
	private void Update ()
	{
		
	}
	
	/// <summary>
	/// Set 1, 2 or 3 buys 10, 20 or 30 arrows for 50, 100 or 150 coins; any other value does
	/// nothing.
	/// </summary>
	public void OnBuyArrowButton(int set)
	{
		switch (set) 
		{
		case 1:
			TransferArrows (50,10);
			break;
		case 2:
			TransferArrows (100,20);
			break;
		case 3:
			TransferArrows (150,30);
			break;
		}
	}
	void TransferArrows(int price,int quantity)
	{
		// With 60 coins, set 1 leaves 10 coins and adds 10 arrows, while set 2 opens the video
		// panel.
		if(PlayerPrefs.GetInt(AppConstants.TOTAL_COINS)>=price)
		{
			PlayerPrefs.SetInt(AppConstants.TOTAL_ARROWS,PlayerPrefs.GetInt(AppConstants.TOTAL_ARROWS)+quantity);
			PlayerPrefs.SetInt(AppConstants.TOTAL_COINS,PlayerPrefs.GetInt(AppConstants.TOTAL_COINS)-price);
			Debug.Log("BOught--"+price+"---"+quantity);
		}
		else
		{
			rewardedVideo.SetActive (true);
		}
	}
	/// <summary>
	/// True returns to the main menu; false closes only the video panel.
	/// </summary>
	public void OnCloseButton(bool shop)
	{
		if(shop)
		{
			GameManager.UI.Show(SCREEN_NAME.MAIN_MENU);
		}
		else
		{
			rewardedVideo.SetActive (false);
		}

	}
	public void OnRewardedVideoButton()
	{
		if (ConsoliAds.Instance.IsRewardedVideoAvailable (4)) {
			ConsoliAds.Instance.ShowRewardedVideo (4);
		} else {
			message.sprite = messageNotAvail;
		}
	}
	void OnRewardedVideoAdCompleted()
	{
		PlayerPrefs.SetInt(AppConstants.TOTAL_COINS,PlayerPrefs.GetInt(AppConstants.TOTAL_COINS)+50);
	}
}
