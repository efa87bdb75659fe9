using UnityEngine;

public abstract class UIScreen : MonoBehaviour
{
    [SerializeField] private SCREEN_NAME screenName;

    public SCREEN_NAME Name => screenName;

    public virtual void OnEnable()
    {
    }

    public void HideScreen()
    {
        gameObject.SetActive(false);
    }
}
