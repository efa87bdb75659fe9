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
		// The completion event is static and shared, so ads started from the shop reach here too;
		// only one watched while this panel shows continues the round.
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
		if (!gameObject.activeInHierarchy) return;
        GameOver over = (GameOver)GameManager.UI.GetUI(SCREEN_NAME.GAME_OVER);
        over.OnRewardedVideoAdCompleted();
	}

	public void OnCloseButton()
	{
		this.gameObject.SetActive (false);
	}
}
