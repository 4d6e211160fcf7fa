// Stand-in for the cross-promotion ("more games") ad SDK that the game calls as cMixPromo. Ads are
// not rebuilt: the call prints that no promotion is shown.
using System;

public static class cMixPromo
{
	public static void ShowMIX()
	{
		Console.WriteLine("more games: the cross-promotion SDK is a stand-in; nothing is shown");
	}
}
