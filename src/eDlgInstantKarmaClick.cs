/*
 * On click, passes karmaType, which defaults to 0, to cInstantKarma.GetInstantKarma.
 */
using UnityEngine;

public class eDlgInstantKarmaClick : MonoBehaviour {

     void OnClick()
    {
        cInstantKarma.GetInstantKarma(karmaType);
    }

    public int karmaType = 0;
}
