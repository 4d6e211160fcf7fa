/// <summary>
/// Karma power-up types, numbered as gConstants' kPowerUp values and gPlayer.data.karmaType.
/// </summary>
public class mKarma
{
	public enum Type
	{
		shields = gConstants.kPowerUpCoinCage,
		quake = gConstants.kPowerUpCoinQuake,
		megaDozer = gConstants.kPowerUpMegaDozer,
		cannons = gConstants.kPowerUpCoinCannon,
		tornado = gConstants.kPowerUpTornado
	}
}
