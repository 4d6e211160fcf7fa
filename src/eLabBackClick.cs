/*
 * On click, sends ShowHud true and then ShowLab false to hud.
 */
using UnityEngine;

public class eLabBackClick : MonoBehaviour
{
    public GameObject hud;

    void OnClick()
    {
        hud.SendMessage("ShowHud", true);
        hud.SendMessage("ShowLab", false);
    }
}
