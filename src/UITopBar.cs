/*
 * Displays the saved coin and arrow totals from PlayerPrefs, refreshing both Text fields on Start
 * and on each OnEnable so totals changed while the bar was hidden appear when it returns.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITopBar : MonoBehaviour
{
    [SerializeField] private Text coins;
    [SerializeField] private Text arrows;

    private void Start()
    {
        coins.text = PlayerPrefs.GetInt(AppConstants.TOTAL_COINS).ToString();
        arrows.text = PlayerPrefs.GetInt(AppConstants.TOTAL_ARROWS).ToString();
        Debug.Log("UITopBarOnStart");
    }

    private void OnEnable()
    {
        coins.text = PlayerPrefs.GetInt(AppConstants.TOTAL_COINS).ToString();
        arrows.text = PlayerPrefs.GetInt(AppConstants.TOTAL_ARROWS).ToString();
        Debug.Log("UITopBarOnEnable");
    }
}
