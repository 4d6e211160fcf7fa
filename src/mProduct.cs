/// <summary>
/// A product type id with an int amount and a float bonus.
/// </summary>
public struct mProduct
{
	public int productTypeId;
	public int amount;
	public float bonus;
}
