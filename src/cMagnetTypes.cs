public static class cMagnetTypes
{
	/// <summary>
	/// No karma type chosen yet: mPlayer's default karmaType.
	/// </summary>
	public const int none = 0;
}
