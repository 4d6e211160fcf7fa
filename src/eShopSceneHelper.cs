/*
 * On Awake, passes its own GameObject to cShop.OnOpen.
 */
using UnityEngine;

public class eShopSceneHelper : MonoBehaviour
{
    void Awake()
    {
        cShop.OnOpen(gameObject);
    }
}
