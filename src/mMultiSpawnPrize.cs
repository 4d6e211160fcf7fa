/*
 * Builds a list of prize prefabs by picking, for each requested prize id, one of three variant
 * prefabs at random from a pInactiveReferences holder. prefabs has to be assigned before
 * loadPrefabs runs, and each prize array in it needs at least three entries. The list only grows:
 * loadPrefabs appends and never clears, so calling it twice keeps the earlier picks. lastStamp and
 * the index field are not touched by loadPrefabs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class mMultiSpawnPrize
{
    public float lastStamp                          = 0;
    public int index                                = 0;
    public List<GameObject> prizePrefabs            = new List<GameObject>();
    public pInactiveReferences prefabs              = null;

    /// <summary>
    /// For ids [2, 7] this appends one randomly chosen prizeTwo variant and then one prizeSeven
    /// variant, in that order. An id outside 1 to 10 adds nothing, so the list can end up shorter
    /// than prizeIds.
    /// </summary>
    public void loadPrefabs(List<int> prizeIds)
    {
        foreach (int id in prizeIds)
        {
            // Random.Range with int arguments excludes the upper bound, so the index is 0, 1 or 2.
            // This local variable hides the index field, which stays unchanged. A random number is
            // drawn even for ids that match no branch.
            int index = UnityEngine.Random.Range(0, 3);

            // The literal values 1 to 10 here are the same numbers as gConstants.kPrize1 to
            // kPrize10.
            if (id == 1)
            {
                prizePrefabs.Add(prefabs.prizeOne[index]);
            }
            else if (id == 2)
            {
                prizePrefabs.Add(prefabs.prizeTwo[index]);
            }
            else if (id == 3)
            {
                prizePrefabs.Add(prefabs.prizeThree[index]);
            }
            else if (id == 4)
            {
                prizePrefabs.Add(prefabs.prizeFour[index]);
            }
            else if (id == 5)
            {
                prizePrefabs.Add(prefabs.prizeFive[index]);
            }
            else if (id == 6)
            {
                prizePrefabs.Add(prefabs.prizeSix[index]);
            }
            else if (id == 7)
            {
                prizePrefabs.Add(prefabs.prizeSeven[index]);
            }
            else if (id == 8)
            {
                prizePrefabs.Add(prefabs.prizeEight[index]);
            }
            else if (id == 9)
            {
                prizePrefabs.Add(prefabs.prizeNine[index]);
            }
            else if (id == 10)
            {
                prizePrefabs.Add(prefabs.prizeTen[index]);
            }
        }
    }

}
