/*
 * Opens the coin lab and logs the analytics event. In tutorial mode it goes on only when the
 * current dialog is shown and has btnPowerUps, and it fires powerupsTap first. Otherwise it
 * reshows or progresses the tutorial. Outside the tutorial, an active power-up blocks the click
 * with a sound.
 */
using UnityEngine;

public class eLabClick : MonoBehaviour
{
    public GameObject hud;

    void OnClick()
    {
        if (gPlayer.data.inTutorialMode)
        {
            if (!cTutorial.currentDialog.isActive)
            {
                cTutorial.ReshowDialog();
                cTutorial.ProgressIndicator();
                return;
            }
            else if (cTutorial.currentDialog.btnPowerUps)
            {
                cTutorial.TriggerCallback(cTutorial.Trigger.powerupsTap);
            } else {
                cTutorial.ProgressIndicator();
                return;
            }
            
        }
        else
        {
            if (cHud.isPowerUpActive()) {
                cAudio.PlaySound(cAudio.Sound.tutorialProgress);
                return;
            }
        }

        cUI.SetUI(cUI.UI.coinLab);
        cAnalyticsInterface.LogMainHudEvent("Powerups");
    }
}
