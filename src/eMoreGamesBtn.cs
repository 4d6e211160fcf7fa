/*
 * On click, calls cMixPromo.ShowMIX to show its promotion.
 */
using UnityEngine;

public class eMoreGamesBtn : MonoBehaviour {

	void OnClick()
    {
        cMixPromo.ShowMIX();
    }
}
