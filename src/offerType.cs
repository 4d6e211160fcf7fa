public enum offerType
{
	/// <summary>
	/// Coins is 0. Appending keeps the existing numeric values.
	/// </summary>
	Coins, 
	Bucks,
	SpinTokens,
	Potions
}
