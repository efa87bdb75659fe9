using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class GamePause : UIScreen
{

    public GamePause()
    {
    }

    public override void OnEnable()
    {
        // An interstitial is requested every time the pause screen opens.
        ConsoliAds.Instance.ShowInterstitial(3);

        base.OnEnable();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
