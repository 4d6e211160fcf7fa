using UnityEngine;

/// <summary>
/// The loading overlay on "permanentUI": SetUI shows it and each screen's OnOpen hides it.
/// </summary>
public static class cLoadingView
{
	public static void Show()
	{
		NGUITools.SetActive(cUI.permanentRefs.LoadingUI, true);
	}

	public static void Hide()
	{
		NGUITools.SetActive(cUI.permanentRefs.LoadingUI, false);
	}
}
