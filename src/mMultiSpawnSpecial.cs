/*
 * Maps coin-type ids to prefabs taken from a pInactiveReferences holder, which has to be assigned
 * to prefabs before GetPrefab runs. GetPrefab compares the id against gConstants' coin types in
 * turn and returns the first match. coinIds, lastStamp and index are plain state fields that
 * GetPrefab does not read; coinIds starts null.
 */
using System.Collections.Generic;
using UnityEngine;

public class mMultiSpawnSpecial
{
    public List<int> coinIds            = null;
    public float lastStamp              = 0;
    public int index                    = 0;
    public pInactiveReferences prefabs  = null;
	
    /// <summary>
    /// Ids 1 to 10 each return their own prefab, for example 4 returns coinTypeMagnet. Any other
    /// value, including 11, 0 or 99, reaches the final return.
    /// </summary>
    public GameObject GetPrefab(int id)
    {
        if (id == gConstants.kCoinTypeBasic)
            return prefabs.coinSmall;

        if (id == gConstants.kCoinTypeBonus)
            return prefabs.coinTypeBonus;

        if (id == gConstants.kCoinTypeXP)
            return prefabs.coinTypeXP;

        if (id == gConstants.kCoinTypeMagnet)
            return prefabs.coinTypeMagnet;

        if (id == gConstants.kCoinTypeKarma)
            return prefabs.coinTypeKarma;

        if (id == gConstants.kCoinTypeBlitz)
            return prefabs.coinTypeBlitz;

        if (id == gConstants.kCoinTypeComet)
            return prefabs.coinTypeComet;

        if (id == gConstants.kCoinTypeSidePortal)
            return prefabs.coinTypeSidePortal;

        if (id == gConstants.kCoinTypePrize)
            return prefabs.coinTypePrize;

        if (id == gConstants.kCoinTypePremium)
            return prefabs.coinTypePremium;

        // This is the fallback for every id not matched above, so an unknown id still returns the
        // joker prefab rather than null.
        return prefabs.coinTypeJoker;
    }
}
