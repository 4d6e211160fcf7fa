/*
 * Inspector-filled store of scene objects, prefabs and materials: particle effects, coin type
 * objects, ten prize lists, zones, cannon, shield, dozer and tornado objects. It contains no
 * logic; other code reaches these objects through the component.
 */
using UnityEngine;

using System.Collections.Generic;

public class pInactiveReferences : MonoBehaviour 
{
	public GameObject zombieHelper;
	public GameObject pfx_shop_shine;
	public GameObject pfx_special_spawn;
	public GameObject pfx_karma_glow;
	public GameObject pfx_karmaShine;
	public GameObject pfx_portal;
	public GameObject pfx_groundImpact;
	public GameObject pfx_prizeSpawn;
	public GameObject pfx_prizeCollect;
	/// <summary>
	/// The same red and regular material pair that pCoinState holds per coin.
	/// </summary>
	public Material mat_red_coin;
	public Material mat_regular_coin;
	
	public GameObject coinSmall;
	public GameObject coinTypeBonus;
	public GameObject coinTypeXP;
	public GameObject coinTypeMagnet;
	public GameObject coinTypeKarma;
	public GameObject coinTypeBlitz;
	public GameObject coinTypeComet;
	public GameObject coinTypeSidePortal;
	public GameObject coinTypePrize;
	public GameObject coinTypePremium;
	public GameObject coinTypeJoker;
	public GameObject coinTypeBurnt;
	
	/// <summary>
	/// Ten lists, the same count as the prize1 to prize10 arrays in gPlayer.data.
	/// </summary>
	public List<GameObject> prizeOne;
	public List<GameObject> prizeTwo;
	public List<GameObject> prizeThree;
	public List<GameObject> prizeFour;
	public List<GameObject> prizeFive;
	public List<GameObject> prizeSix;
	public List<GameObject> prizeSeven;
	public List<GameObject> prizeEight;
	public List<GameObject> prizeNine;
	public List<GameObject> prizeTen;

	public GameObject collectZone;
	public GameObject deadZone;
	public GameObject cometFall;
	public GameObject quakePlate;
	public GameObject cam;
	public GameObject quakePresence;
	public GameObject spinToken;

	/// <summary>
	/// Cannon parts come in left and right pairs, with three flares on each side.
	/// </summary>
	public GameObject cannonRightMesh;
	public GameObject cannonLeftMesh;
	public GameObject cannonLeftMax;
	public GameObject cannonRightMax;
	public GameObject cannonMid;
	public GameObject cannonLeftSource;
	public GameObject cannonRightSource;
	public GameObject cannonMissile;
	public GameObject cannonFlareL1;
	public GameObject cannonFlareL2;
	public GameObject cannonFlareL3;
	public GameObject cannonFlareR1;
	public GameObject cannonFlareR2;
	public GameObject cannonFlareR3;
	public GameObject cannonSmoke;
	public GameObject cannonCoinFireEffect;


	/// <summary>
	/// Three shield objects per side, plus one wall per side below.
	/// </summary>
	public GameObject shieldLeft1;
	public GameObject shieldLeft2;
	public GameObject shieldLeft3;
	
	public GameObject shieldRight1;
	public GameObject shieldRight2;
	public GameObject shieldRight3;

	public GameObject shieldLeftWall;
	public GameObject shieldRightWall;

	/// <summary>
	/// Three dozer glow objects.
	/// </summary>
	public GameObject dozerGlow;
	public GameObject dozerGlow1;
	public GameObject dozerGlow2;

	public GameObject tornado;
	public GameObject postCard;

	public GameObject portalCollectZone;
	public GameObject portalCoinFirWork;
	public GameObject dozer;
}
