public static class cEnums
{
	/// <summary>
	/// The same numbers as mKarma.Type and gConstants' kPowerUp values.
	/// </summary>
	public enum KarmaType
	{
		shield = gConstants.kPowerUpCoinCage,
		quake = gConstants.kPowerUpCoinQuake,
		megaDozer = gConstants.kPowerUpMegaDozer,
		cannon = gConstants.kPowerUpCoinCannon,
		tornado = gConstants.kPowerUpTornado
	}
}
