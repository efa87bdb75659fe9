using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingScreen : UIScreen
{		
	public Image loadingBar;
	public Text loadingPercentageText;
	public AsyncOperation async;			
	/// <summary>
	/// Start is called on the frame when a script is enabled just before
	/// any of the Update methods is called the first time.
	/// </summary>
	IEnumerator Start()
	{
		Singleton<GameManager>.Instance.showScreen = SCREEN_NAME.GAME_PLAY;
		async = SceneManager.LoadSceneAsync("Game");
		yield return async;
		Debug.Log("Loading complete");
		Singleton<GameManager>.Instance.gameStatus = GAME_STATUS.GAME_PLAY;
		
	}
	public override void OnEnable()
	{
		base.OnEnable();
		Singleton<GameManager>.Instance.gameStatus = GAME_STATUS.GAME_PLAY;

	}
		
	void Update()
	{	
		Debug.Log (async.progress.ToString ());	
		// Adds 0.1 because Unity's load progress sits at 0.9 until the scene activates, so 0.9
		// shows "100 %" and 0.45 shows "55 %".
		loadingPercentageText.text = (Mathf.RoundToInt ((async.progress + 0.1f) * 100f)).ToString () + " %";
		loadingBar.fillAmount = async.progress;
	}
}
