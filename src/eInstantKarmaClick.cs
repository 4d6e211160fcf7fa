/*
 * On click, passes karmaType, which defaults to 0, to cInstantKarma.GetInstantKarma.
 */
using UnityEngine;

public class eInstantKarmaClick : MonoBehaviour
{

    public int karmaType = 0;

    void OnClick()
    {
        cInstantKarma.GetInstantKarma(karmaType);
    }
}
