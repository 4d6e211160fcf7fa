using UnityEngine;

/// <summary>
/// Holds one label per player value. These cover dollars, coins, XP, level, spin tokens, karma,
/// bonus and potion, nineteen upgrade levels and ten prize counts. It has no logic; other code
/// fills or reads the labels.
/// </summary>
public class pUIPlayerEditorReferences : MonoBehaviour {
	public UILabel dollars;
	public UILabel coins;
	public UILabel xp;
	public UILabel level;
	public UILabel spinTokens;
	public UILabel karma;
	public UILabel bonus;
	public UILabel potion;
	/// <summary>
	/// Nineteen upgrade labels follow, from upgradeBonus to upgradeLuckCoin.
	/// </summary>
	public UILabel upgradeBonus;
	public UILabel upgradeXP;
	public UILabel upgradeMagnet;
	public UILabel upgradeKarma;
	public UILabel upgradeBlitz;
	public UILabel upgradeComet;
	public UILabel upgradePortal;
	public UILabel upgradePrize;
	public UILabel upgradeDollar;
	public UILabel upgradeJoker;
	public UILabel upgradeCage;
	public UILabel upgradeQuake;
	public UILabel upgradeDozer;
	public UILabel upgradeTornado;
	public UILabel upgradeCannon;
	public UILabel upgradeRegen;
	public UILabel upgradeCap;
	public UILabel upgradeLuckPrize;
	public UILabel upgradeLuckCoin;
	/// <summary>
	/// Ten prize count labels follow, from prizeCandy to prizeJester.
	/// </summary>
	public UILabel prizeCandy;
	public UILabel prizePuppy;
	public UILabel prizeBoomBox;
	public UILabel prizeChocolates;
	public UILabel prizePenguin;
	public UILabel prizeClock;
	public UILabel prizePanda;
	public UILabel prizeCar;
	public UILabel prizeMonkey;
	public UILabel prizeJester;
}
