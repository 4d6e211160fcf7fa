/// <summary>
/// Display data for a completed recipe; in UpgradeType, coinup is an alias that shares chip's value
/// 0.
/// </summary>
public struct mRecipeCompleteDialogInfo
{
    public string coinIcon;
    public string coinText;
    public int slot;
    public float cameraPosition;
    public UpgradeType upgradeType;

    public enum UpgradeType { chip, karma, special, coinup = chip }
}
