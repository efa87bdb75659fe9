using UnityEngine;

/// <summary>
/// The round's state. The gameplay calls ShootArrow, DamageCastle and ArmyDefeated.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController Instance;

    private int arrows;
    // On GamePlayUI's 0–100 scale.
    private float castleHealth = 100;
    private GameOverReason gameOverReason;

    private void Awake()
    {
        Instance = this;
        arrows = PlayerPrefs.GetInt(AppConstants.TOTAL_ARROWS);
    }

    public void ShootArrow()
    {
        arrows--;
        if (arrows <= 0)
            RoundOver(GameOverReason.OUT_OF_ARROW);
    }

    public void DamageCastle(float damage)
    {
        castleHealth -= damage;
        UpdateHealthBar();
        if (castleHealth <= 0)
            RoundOver(GameOverReason.ARMY_WON);
    }

    public void ArmyDefeated()
    {
        GameManager.UI.Show(SCREEN_NAME.LEVEL_COMPLETE);
    }

    void RoundOver(GameOverReason reason)
    {
        gameOverReason = reason;
        Time.timeScale = 0;
        GameManager.UI.Show(SCREEN_NAME.GAME_OVER);
    }

    void UpdateHealthBar()
    {
        ((GamePlayUI)GameManager.UI.GetUI(SCREEN_NAME.GAME_PLAY)).SetHealthBar(castleHealth);
    }

    public void StoreCurrentArrows()
    {
        PlayerPrefs.SetInt(AppConstants.TOTAL_ARROWS, arrows);
    }

    public void AddArrows(int count)
    {
        arrows += count;
    }

    public void ResetCastleHealth()
    {
        castleHealth = 100;
        UpdateHealthBar();
    }

    public float GetCastleHealth()
    {
        return castleHealth;
    }

    public GameOverReason GetGameOverReason()
    {
        return gameOverReason;
    }
}
