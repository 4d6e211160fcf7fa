using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the state for spawning several special coins in turn from coinIds.
/// </summary>
public class mMultiSpawnSpecial
{
    public List<int> coinIds            = null;
    public float lastStamp              = 0;
    public int index                    = 0;
    public pInactiveReferences prefabs  = null;
	
    /// <summary>
    /// Maps coin type ids from gConstants to prefabs; any id not matched, including 11 and anything
    /// out of range, falls through to the joker coin.
    /// </summary>
    public GameObject GetPrefab(int id)
    {
        if (id == 1)
            return prefabs.coinSmall;

        if (id == 2)
            return prefabs.coinTypeBonus;

        if (id == 3)
            return prefabs.coinTypeXP;

        if (id == 4)
            return prefabs.coinTypeMagnet;

        if (id == 5)
            return prefabs.coinTypeKarma;

        if (id == 6)
            return prefabs.coinTypeBlitz;

        if (id == 7)
            return prefabs.coinTypeComet;

        if (id == 8)
            return prefabs.coinTypeSidePortal;

        if (id == 9)
            return prefabs.coinTypePrize;

        if (id == 10)
            return prefabs.coinTypePremium;

        return prefabs.coinTypeJoker;
    }
}
