using UnityEngine;
using UnityEngine.UI;

public class RewardedVideo : MonoBehaviour 
{

	[SerializeField]
	private Image text;
	[SerializeField]
	private Sprite messageWatch;
	[SerializeField]
	private Sprite messageNotAvail;

	private void Start ()
	{
		text.sprite = messageWatch;
		// The completion event is static and shared, so any completed rewarded ad, including one
		// started from the shop, reaches the game-over screen.
		ConsoliAds.onRewardedVideoAdCompletedEvent += OnRewardedVideoCompleted;
	}

	private void OnDestroy()
	{
		ConsoliAds.onRewardedVideoAdCompletedEvent -= OnRewardedVideoCompleted;
	}

	private void Update ()
	{
		
	}
	public void ShowRewardedVideo()
	{
		if (ConsoliAds.Instance.IsRewardedVideoAvailable (4)) {
			ConsoliAds.Instance.ShowRewardedVideo (4);
		} else {
			text.sprite = messageNotAvail;
		}
	}
	void OnRewardedVideoCompleted()
	{
        GameOver over = (GameOver)GameManager.UI.GetUI(SCREEN_NAME.GAME_OVER);
        over.OnRewardedVideoAdCompleted();
	}

	public void OnCloseButton()
	{
		this.gameObject.SetActive (false);
	}
}
