/*
 * Turns taps that no NGUI widget handles into coin drops on the table. Start makes this object
 * UICamera's fall-through target, so OnClick receives those taps. OnClick casts a ray from the
 * input camera, adjusts and clamps the hit point, checks the limiter and coin balance, then spawns
 * a coin and registers it with cSpawner and cBanker. StatsDrop spawns at a given point without
 * those checks.
 */
using UnityEngine;

public class cInput : MonoBehaviour
{
    public Camera inputCamera;
    public GameObject coinPrefab;

    

    void Start()
    {
        UICamera.fallThrough = gameObject;
    }

    //Put all the drop logic inside here, rather than relying on UICamera since it's reassigned constantly...
    void OnClick()
    {
        // Taps are ignored unless the main HUD is shown, so dialogs and menus never drop coins.
        if(!cUI.refs.uiMainHud.activeSelf)
        {
            return;
        }
        RaycastHit hit;
        Ray ray = inputCamera.ScreenPointToRay(Input.mousePosition);

        // 1 << 10 is 1024, which limits the ray to colliders on layer 10 within 100 units.
        int mask = 1 << 10;
        if (Physics.Raycast(ray, out hit, 100f, mask))
        {
            if (hit.collider.tag == "dropZone" || hit.collider.tag == "dropZonePlate")
            {
                Vector3 dropPoint = hit.point;
                if (hit.collider.tag == "smallCoin" && dropPoint.z > -1.7f)
                {
                    return;
                }
                if (hit.collider.tag == "dropZonePlate")
                {
                    dropPoint.y = gSimulation.dropY;
                }
                else
                {
                    dropPoint.y += gSimulation.dropThumbOffsetY;
                }
                // A point just past the far limit is pulled back onto it, but one beyond the
                // allowance is ignored. For example, with a limit of 2 and an allowance of 0.5, z
                // of 2.3 drops at 2 and z of 2.6 drops nothing.
                if (dropPoint.z > gSimulation.dropMaxZ)
                {
                    if (dropPoint.z > gSimulation.dropMaxZ + gSimulation.dropZAllowedOffset)
                    {
                        return;
                    }
                    dropPoint.z = gSimulation.dropMaxZ;
                }
                cTutorial.DisableTapHere();
                // The limiter check comes before the coin check, so an empty limiter only buzzes
                // and never opens the need-coins dialog.
                if (gSimulation.limiterCount == 0)
                {
                    cHud.BuzzLimiter();
                    return;
                }
                else
                {
                    if (gPlayer.data.coins <= 0)
                    {
                        cHud.BuzzCoinShop();
                        cHudDialogs.ShowNeedCoinsDialog();
                        return;
                    }
                    else
                    {
                        if (dropPoint.z < gSimulation.dropMinZ)
                        {
                            dropPoint.z = gSimulation.dropMinZ;
                        }
                        if (dropPoint.x < gSimulation.dropMinX)
                        {
                            dropPoint.x = gSimulation.dropMinX;
                        }
                        if (dropPoint.x > gSimulation.dropMaxX)
                        {
                            dropPoint.x = gSimulation.dropMaxX;
                        }
                        // The thumb offset is subtracted only if the result stays above the
                        // minimum. Otherwise z is kept as clamped.
                        if (dropPoint.z - gSimulation.dropThumbOffset > gSimulation.dropMinZ)
                        {
                            dropPoint.z -= gSimulation.dropThumbOffset;
                        }
                        Quaternion rot = Quaternion.Euler(0, 22.5f, 0);
                        GameObject coin = (GameObject)Instantiate(coinPrefab, dropPoint, rot);
                        pCoinState state = coin.GetComponent<pCoinState>();

                        // Only player drops set canPlaySound; StatsDrop leaves the prefab's value.
                        state.canPlaySound = true;
                        coin.rigidbody.velocity = (new Vector3(0, gSimulation.dropVelocityY, 0));
                        cSpawner.RegisterSpawn(coinPrefab, coin);
                        cBanker.DropCoin();
                        cSpawner.lastDropStamp = Time.time;
                    }                   
                }
            }
        } else {
            return;
        }
    }
 
    /// <summary>
    /// Skips the raycast, clamping, limiter and balance checks, so the caller must supply a valid
    /// point. It uses the small coin prefab rather than coinPrefab.
    /// </summary>
    public static void StatsDrop(Vector3 dropPoint)
    {
        Quaternion rot = Quaternion.Euler(0, 22.5f, 0);
        GameObject coin = (GameObject)Instantiate(cHud.inactiveReferences.coinSmall, dropPoint, rot);
        coin.rigidbody.velocity = (new Vector3(0, gSimulation.dropVelocityY, 0));
        cSpawner.RegisterSpawn(cHud.inactiveReferences.coinSmall, coin);
        cBanker.DropCoin();
        cSpawner.lastDropStamp = Time.time;
    }
}
