//Welcome dialog info
public struct mWelcomeBackDialogInfo
{
    /// <summary>
    /// Plain int values for the welcome-back dialog; the struct neither computes nor checks any of
    /// them.
    /// </summary>
    public int earnedCoins;
    public int level;
    public int incentiveCoins;
    public int currentCoins;
    public int xpToNextLevel;
    public int regenLimit;
    public int playRegenTime;
    public int offlineRegenTime;
}
