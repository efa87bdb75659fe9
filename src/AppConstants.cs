/// <summary>
/// Defines shared enums for screens, game modes, game status and game-over reasons, plus the
/// PlayerPrefs keys for the saved level, coin and arrow counts.
/// </summary>
public enum SCREEN_NAME
{
    MAIN_MENU,
    SELECTION_MENU,
    GAME_PLAY,
    PAUSE,
    GAME_OVER,
    LEVEL_COMPLETE,
    LEVEL_SELECTION,
    LEVEL_DESCRIPTION,
    SETTINGS,
    LOADING,
    MODE_SELECTION,
    SHOP
}

public enum GAME_MODE
{
    CITY_MODE,
    DESERT_MODE
}

/// <summary>
/// PlayerPrefs keys.
/// </summary>
public static class AppConstants
{
    public const string LEVEL = "LEVEL";
    /// <summary>
    /// UITopBar reads this key with PlayerPrefs.GetInt, so an unset total shows as 0.
    /// </summary>
    public const string TOTAL_COINS = "TOTAL_COINS";
    public const string TOTAL_ARROWS = "TOTAL_ARROWS";
}

public enum GAME_STATUS
{
    GAME_PLAY,
    PAUSE,
    GAME_OVER,
    SUCCESS
}

public enum GameOverReason
{
    ARMY_WON,
    OUT_OF_ARROW
}
