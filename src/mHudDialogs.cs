//Hud dialogs
public struct mHudDialogs
{
    /// <summary>
    /// A new or default-initialised struct starts with none, the enum's first member, whose value
    /// is 0.
    /// </summary>
    public DialogId id;
    public mPrizeSetDialogInfo prizeSetDialogInfo;
    public mRecipeCompleteDialogInfo recipeCompleteDialogInfo;
    public mWelcomeBackDialogInfo welcomeDialogInfo;
    public int level;
    
    /// <summary>
    /// The 21 members take values 0 to 20 in declared order, so reordering them changes the number
    /// behind each name.
    /// </summary>
    public enum DialogId {none, setReward, levelUp, needCoins, recipeComplete, zombie, welcomeBack, askForReview, updateAvailable, needKarmaPotion, hallOfFame, leaderBoardNotAvailable,internetRequired, hallofFameLogin, exitGame, videoNotAvailable, rewardNotAvailable, gamecenter, postCard, weChatNotAvailable, weChatLowVersion}
}
