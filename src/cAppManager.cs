using UnityEngine;

/// <summary>
/// The start of the game, once the loading scene has the economy: the economy, then the player
/// (the saved game, or a new player from the economy's defaults) and its music setting, then the
/// main scene.
/// </summary>
public static class cAppManager
{
	public static void GameLaunched(TextAsset economy)
	{
		cSettingsLoader.LoadEconomy(economy);
		cSettingsLoader.LoadPrefs();
		cChinaAnalytics.Initialize();
		cOptions.Initialize();
		Application.LoadLevelAsync("SceneMain");
	}
}
