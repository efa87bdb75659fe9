/*
 * Registers itself as GameManager.UI on Awake and, on Start, opens the screen named by the
 * GameManager singleton's showScreen. Show swaps screens by recording the current one as
 * LastScreen, hiding it through HideScreen, then activating the requested UIScreen.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIManager : MonoBehaviour
{
    [SerializeField] private List<UIScreen> UI_LIST;

    private void Awake()
    {
        GameManager.UI = this;

        CurrentScreen = SCREEN_NAME.MAIN_MENU;
        LastScreen = SCREEN_NAME.MAIN_MENU;
    }

    private void Start()
    {
        GameManager.UI.Show(Singleton<GameManager>.Instance.showScreen);
    }

    public void Show(SCREEN_NAME sName)
    {
        LastScreen = CurrentScreen;

        // sName must match an entry in UI_LIST, because Find returns null when nothing matches.
        UIScreen screen = UI_LIST.Find((s) => s.Name == sName);
        CurrentScreen = screen.Name;

        if (UI_LIST.Find((s) => s.Name == LastScreen) != null)
        {
            UI_LIST.Find((s) => s.Name == LastScreen).HideScreen();
        }

        screen.gameObject.SetActive(true);
    }

    public UIScreen GetUI(SCREEN_NAME sName)
    {
        return UI_LIST.Find((s) => s.Name == sName);
    }

    public SCREEN_NAME CurrentScreen { get; set; }

    public SCREEN_NAME LastScreen { get; set; }
}
