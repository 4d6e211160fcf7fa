/*
 * Keeps the main game HUD in step with the player's data: coin, bucks, gold bar, XP, level, spin
 * token and potion labels, plus the karma meter and its power-up buttons. Initialize caches
 * references from the scene objects "UIMainHudReferences" and "InactiveReferences" into static
 * fields, and most other methods read those fields, so it needs to have run first; OnOpen
 * re-fetches only refs itself. OnOpen then rebuilds the whole HUD each time the view is shown. The
 * karma path runs SetKarma, then UpdateKarmaFill, then ResetKarma, sharing the karmaShine flags
 * and karmaActiveButton. Buttons are shown and hidden by moving their UIAnchor offset, not by
 * deactivating them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class cHud
{
    public static GameObject plateGlow;
    public static UILabel coinText;
    public static UILabel regenText;
    public static GameObject starOff;
    public static GameObject counter_Glow;
    public static GameObject plusOne;
    public static GameObject plusOneMax;
    public static ePlusOneUpdate plusOneUpdate;
    public static ePlusOneUpdate plusOneMaxUpdate;
    public static UIFilledSprite xpFill;
    public static UILabel levelText;
    public static GameObject shopShine;
    public static GameObject karmaGlow;
    public static pInactiveReferences inactiveReferences;

    /// <summary>
    /// One slot per limiter icon; UpdateLimiterIcons walks exactly these five indices, so the array
    /// and that loop have to keep the same size.
    /// </summary>
    public static GameObject[] limiters = new GameObject[5];
    
    /// <summary>
    /// One fill sprite per karma tier; UpdateKarmaFill zeroes all four and then sets only the one
    /// for the current tier, so at most one shows progress.
    /// </summary>
    public static UIFilledSprite karmaFill0;
    public static UIFilledSprite karmaFill1;
    public static UIFilledSprite karmaFill2;
    public static UIFilledSprite karmaFill3;

    public static GameObject karmaFill0Obj;
    public static GameObject karmaFill1Obj;
    public static GameObject karmaFill2Obj;
    public static GameObject karmaFill3Obj;

    /// <summary>
    /// Each power-up has a greyed and a live button; only one of each pair is kept on screen,
    /// through EnableKarmaBtn and DisableKarmaBtn.
    /// </summary>
    public static GameObject karmaBtnCannonDisabled;
    public static GameObject karmaBtnCannon;

    public static GameObject karmaBtnMegaDisabled;
    public static GameObject karmaBtnMega;

    public static GameObject karmaBtnTornadoDisabled;
    public static GameObject karmaBtnTornado;

    public static GameObject karmaBtnCageDisabled;
    public static GameObject karmaBtnCage;

    public static GameObject karmaBtnQuakeDisabled;
    public static GameObject karmaBtnQuake;

    /// <summary>
    /// Set by UpdateKarmaFill once karma reaches minKarma; the tier shine effect is added as a
    /// child of this button, which is always set in the same call before any shine is added.
    /// </summary>
    public static GameObject karmaActiveButton;

    public static GameObject karmaBg;

    public static pUIMainHudReferences refs;
    public static mPrizeSetDialogInfo prizeSetInfo;

    /// <summary>
    /// The per-tier flags karmaShine1 to karmaShine3 make each tier's shine, sound and automation
    /// fire once; they stay set until ResetKarma clears them.
    /// </summary>
    public static bool karmaShine0 = false;
    public static bool karmaShine1 = false;
    public static bool karmaShine2 = false;
    public static bool karmaShine3 = false;

    public static bool showSetCompleteDialog = false;

    /// <summary>
    /// Holds the karma bar glow created by GlowKarmaBar; while it is non-null, later calls add
    /// nothing and play no sound.
    /// </summary>
    private static GameObject glowPfx = null;

    /// <summary>
    /// GameObject.Find returns null when no object has that name, so the GetComponent call on the
    /// next line throws if the HUD scene object is absent.
    /// </summary>
    public static void Initialize()
    {
        refs = GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>();
        // cTutorial gets the same reference object, so both read one set of HUD references.
        cTutorial.hudRefs = refs;

        coinText = refs.coinText;
        regenText = refs.regenText;
        plateGlow = refs.plateGlow;

        limiters[0] = refs.limiter1;
        limiters[1] = refs.limiter2;
        limiters[2] = refs.limiter3;
        limiters[3] = refs.limiter4;
        limiters[4] = refs.limiter5;

        starOff = refs.starOff;
        counter_Glow = refs.counter_Glow;
        plusOne = refs.plusOne;
        plusOneMax = refs.plusOneMax;
        // The float-up components are looked up once here so the regen animations can call FloatUp
        // without a GetComponent each time.
        plusOneUpdate = plusOne.GetComponent<ePlusOneUpdate>();
        plusOneMaxUpdate = plusOneMax.GetComponent<ePlusOneUpdate>();
        xpFill = refs.xpFill;
        levelText = refs.levelText;
        // The prefabs here are templates: the shine and glow methods clone them with
        // NGUITools.AddChild, except shopShine, which is toggled directly.
        inactiveReferences = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        shopShine = inactiveReferences.pfx_shop_shine;
        karmaGlow = inactiveReferences.pfx_karma_glow;
        karmaFill0Obj = refs.karmaFill0Obj;
        karmaFill1Obj = refs.karmaFill1Obj;
        karmaFill2Obj = refs.karmaFill2Obj;
        karmaFill3Obj = refs.karmaFill3Obj;
        
        // Fill sprites sit on the cached objects; a missing UIFilledSprite leaves the field null
        // and fails later in UpdateKarmaFill.
        karmaFill0 = karmaFill0Obj.GetComponent<UIFilledSprite>();
        karmaFill1 = karmaFill1Obj.GetComponent<UIFilledSprite>();
        karmaFill2 = karmaFill2Obj.GetComponent<UIFilledSprite>();
        karmaFill3 = karmaFill3Obj.GetComponent<UIFilledSprite>();

        karmaBtnCannonDisabled = refs.karmaBtnCannonDisabled;
        karmaBtnCannon = refs.karmaBtnCannon;

        karmaBtnMegaDisabled = refs.karmaBtnMegaDisabled;
        karmaBtnMega = refs.karmaBtnMega;

        karmaBtnTornadoDisabled = refs.karmaBtnTornadoDisabled;
        karmaBtnTornado = refs.karmaBtnTornado;

        karmaBtnCageDisabled = refs.karmaBtnCageDisabled;
        karmaBtnCage = refs.karmaBtnCage;

        karmaBtnQuakeDisabled = refs.karmaBtnQuakeDisabled;
        karmaBtnQuake = refs.karmaBtnQuake;
        karmaBg = refs.karmaBg;
        
        coinText.text = gPlayer.data.coins.ToString();
        regenText.text = gSimulation.regenTimer.ToString();
        levelText.text = gPlayer.data.level.ToString();

        UpdatePartyBucksCount();
        UpdateGoldBarCount();
                
        // The bar reads a progress value from cData, so UpdateXP has to be called again whenever
        // XP changes.
        xpFill.fillAmount = cData.GetXPProgress();

    }

    public static void OnOpen()
    {
        // The log looks the object up again on every open, separately from the null check below.
        Debug.Log("chud.OnOpen called...." + GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>());

        // refs is re-fetched only while it is null; if the component is still not found, the else
        // branch only logs and refs stays null for the calls below.
        if(refs == null)
        {
            if(GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>() != null)
            {
                Debug.Log("Main hud Refs is not null " + refs);
                refs = GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>();
            }
            else
            {
                Debug.Log("Main hud Refs is null " + refs);
            }
        }

        // The full-tier background starts hidden; SetKarma, through UpdateKarmaFill, shows it
        // again when karma is at or above maxKarma.
        NGUITools.SetActiveSelf(refs.karmaFill3BG, false);
        cUI.DeactivateList(refs.defaultDeactivationList);
        // The research animation shows while any slot in the coin, karma or special upgrade lists
        // is researching.
        if(IsUpgradeInprogress())
        {
            refs.upgradeInprogressAnim.SetActive(true);
        }
        else
        {
            NGUITools.SetActiveSelf(refs.upgradeInprogressAnim,false);
        }
        // Editor and spawner buttons are only switched on here, never off, so non-development
        // builds rely on their scene default.
        if (gSimulation.isDevelopmentBuild)
        {
            NGUITools.SetActive(refs.devBtnEditor, true);
            NGUITools.SetActive(refs.devBtnSpawner, true);
        }

        // Uses the local device clock, so the weekend check follows the player's time zone.
        // ShowMegaSpin further down can override this choice based on isMegaWheelTime.
        if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
        {
            Debug.Log("btn mega spin");
            NGUITools.SetActiveSelf(refs.btnSpin, false);
            NGUITools.SetActiveSelf(refs.btnMegaSpin, true);
        }
        else
        {
            NGUITools.SetActive(refs.btnSpin, true);
            NGUITools.SetActive(refs.btnMegaSpin, false);
        }

        // Blast-outs are reset before the karma buttons are rebuilt.
        cBlastOuts.ResetAll();

        // SetKarma calls UpdateKarmaFill with effects off, so opening the HUD does not play the
        // collect sound or blink.
        SetKarma();
        setSpinTokens();
        setSaleState();

        if (cSpawner.zombieWarningShown == false)
        {
            NGUITools.SetActiveSelf(refs.ZombieWarning,false);
        }
                
        SetCoinText(gPlayer.data.coins.ToString());

         // Same rule as SetCoinText: at zero coins the shop shine draws the eye to the shop.
         if (gPlayer.data.coins < 1)
         {
             NGUITools.SetActive(shopShine, true);
         }

         // The neon sign tracks whether karma has reached maxKarma, which matches the tier 3
         // branch in UpdateKarmaFill.
         if (gPlayer.data.karma >= gEconomy.generalSettings.maxKarma)
         {
             NGUITools.SetActiveSelf(refs.karmaNeon, true);
         }
         else
         {
             NGUITools.SetActiveSelf(refs.karmaNeon, false);
         }

         UpdateCoinScore();
         UpdatePartyBucksCount();
         UpdateGoldBarCount();

        // The potion button stays hidden for the whole tutorial and is shown at every open once
        // the tutorial is over.
        if (gPlayer.data.inTutorialMode)
        {
            NGUITools.SetActive(refs.karmaPotionBtn, false);
        }
        else
        {
            NGUITools.SetActive(refs.karmaPotionBtn, true);
        }

        // Once the tier's card is revealed, the cannon button and its background switch to the
        // super sprites. The same pattern follows for mega dozer and shield, but tornado and quake
        // keep their sprites.
        if (cData.isCardRevealed(gSimulation.cannonTier))
        {
            UIImageButton btnRef = karmaBtnCannon.GetComponent<UIImageButton>();
            btnRef.normalSprite = "super coin canon";
            btnRef.hoverSprite = "super coin canon";
            btnRef.pressedSprite = "super coin canon_presstate";
            refs.karmaBtnCannonBg.spriteName = "super coin canon";
            refs.karmaBtnCannonBg.MakePixelPerfect();
            // force sprite of our image button to update.
            NGUITools.SetActive(karmaBtnCannon, false);
            NGUITools.SetActive(karmaBtnCannon, true);
            // set the disabled button info and make it pixel perfect
            karmaBtnCannonDisabled.GetComponent<UISprite>().spriteName = "super coin canon_deactive";
            karmaBtnCannonDisabled.GetComponent<UISprite>().MakePixelPerfect();
        }

        if (cData.isCardRevealed(gSimulation.dozerTier))
        {
            UIImageButton btnRef = karmaBtnMega.GetComponent<UIImageButton>();
            btnRef.normalSprite = "super mega dozer";
            btnRef.hoverSprite = "super mega dozer";
            btnRef.pressedSprite = "super mega dozer_presstate";
            refs.karmaBtnMegaBg.spriteName = "super mega dozer";
            refs.karmaBtnMegaBg.MakePixelPerfect();
            // force sprite of our image button to update.
            NGUITools.SetActive(karmaBtnMega, false);
            NGUITools.SetActive(karmaBtnMega, true);
            // set the disabled button info and make it pixel perfect
            karmaBtnMegaDisabled.GetComponent<UISprite>().spriteName = "super mega dozer_deactive";
            karmaBtnMegaDisabled.GetComponent<UISprite>().MakePixelPerfect();
        }

        if (cData.isCardRevealed(gSimulation.shieldTier))
        {
            UIImageButton btnRef = karmaBtnCage.GetComponent<UIImageButton>();
            btnRef.normalSprite = "super coin shield";
            btnRef.hoverSprite = "super coin shield";
            btnRef.pressedSprite = "super coin shield_presstate";
            refs.karmaBtnCageBg.spriteName = "super coin shield";
            refs.karmaBtnCageBg.MakePixelPerfect();
            // force sprite of our image button to update.
            NGUITools.SetActive(karmaBtnCage, false);
            NGUITools.SetActive(karmaBtnCage, true);
            // set the disabled button info and make it pixel perfect
            karmaBtnCageDisabled.GetComponent<UISprite>().spriteName = "super coin shield_deactive";
            karmaBtnCageDisabled.GetComponent<UISprite>().MakePixelPerfect();
        }

        // Refreshes both potion labels, hiding the badge when the count is zero.
        UpdatePotionCount();

        if(gSimulation.isMegaWheelTime)
        {
            ShowMegaSpin(true);
        }
        else
        {
            ShowMegaSpin(false);
        }                
        
        SetCoinText(gPlayer.data.coins.ToString());

        // Frees assets that no longer have references, after all HUD sprites have been swapped,
        // and before the loading view is hidden as the last step.
        Resources.UnloadUnusedAssets();

        cLoadingView.Hide();
    }

    public static void UpdatePartyBucksCount()
    {
        refs.bucksCounter.text = gPlayer.data.dollars.ToString();
    }

    public static void UpdateGoldBarCount()
    {
        refs.goldBarCounter.text = gPlayer.dataExt.bonusCoins.ToString();
    }

    /// <summary>
    /// Play(true) runs the alpha tween forward; Reset rewinds it so the next call replays it from
    /// the start.
    /// </summary>
    public static void GlowCoinCounter()
    {
        TweenAlpha tween = counter_Glow.GetComponent<TweenAlpha>();
        tween.Play(true);
        tween.Reset();
    }

    public static void SetCounterText(string text)
    {
    }

    /// <summary>
    /// refs is a MonoBehaviour, so it hosts the coroutine; the dialog appears 1.5 seconds later and
    /// reads the level at that time.
    /// </summary>
    public static void LevelUp(string text)
    {
        levelText.text = gPlayer.data.level.ToString();
        refs.StartCoroutine(waitAndShowLevelUpDialog());
    }

    static System.Collections.IEnumerator waitAndShowLevelUpDialog()
    {
        yield return new WaitForSeconds(1.5f);

        cHudDialogs.ShowLevelUpDialog(gPlayer.data.level);
    }

    public static void UpdateXP()
    {
        xpFill.fillAmount = cData.GetXPProgress();
    }

    /// <summary>
    /// Convert.ToInt32 needs a numeric string and throws a FormatException otherwise. For example,
    /// "0" shows the shop shine and "12" hides it. Both branches skip the toggle while shopShine is
    /// null.
    /// </summary>
    public static void SetCoinText(string text)
    {
        coinText.text = text;

        if (Convert.ToInt32(text) > 0 && (shopShine != null))
        {
            NGUITools.SetActive(shopShine, false);
        }
        else if (Convert.ToInt32(text) <= 0 && (shopShine != null))
        {
            NGUITools.SetActive(shopShine, true);
        }
    }

    /// <summary>
    /// Only plays while the main HUD object is active, so regen ticks on other screens stay silent.
    /// </summary>
    public static void PlayRegenAnimation()
    {
        if (cUI.refs.uiMainHud.activeSelf)
        {
            cAudio.PlaySound(cAudio.Sound.coinRegen);
            NGUITools.SetActive(plusOne, true);
            plusOneUpdate.FloatUp();
        }
    }

    /// <summary>
    /// Gated on the active UI id being the main menu rather than on the HUD object, unlike
    /// PlayRegenAnimation.
    /// </summary>
    public static void PlayRegenAnimationMax()
    {
        if (cUI.activeId == cUI.UI.mainMenu)
        {
            cAudio.PlaySound(cAudio.Sound.coinRegen);
            NGUITools.SetActive(plusOneMax, true);
            plusOneMaxUpdate.FloatUp();
        }
    }

    /// <summary>
    /// Shows the first limiterCount icons. For example, 3 turns on indices 0 to 2 and turns off 3
    /// and 4; zero or less hides all five, and more than five shows all of them.
    /// </summary>
    public static void UpdateLimiterIcons(int limiterCount)
    {
        for (int i = 0; i < 5; i++)
        {
            if (i <= (limiterCount - 1))
            {
                NGUITools.SetActive(limiters[i], true);
            }
            else
            {
                NGUITools.SetActive(limiters[i], false);
            }
        }
    }

    /// <summary>
    /// Scales the empty star icon with the same play-then-reset pattern as GlowCoinCounter, and
    /// plays the limiter buzz.
    /// </summary>
    public static void BuzzLimiter()
    {
        TweenScale tween = starOff.GetComponent<TweenScale>();
        tween.Play(true);
        tween.Reset();
        cAudio.PlaySound(cAudio.Sound.limiterBuzz);
    }

    public static void BuzzCoinShop()
    {
        // Unlike SetCoinText, there is no null check on shopShine here.
        shopShine.SetActive(true);
    }

    public static void GlowKarmaBar()
    {
        if (glowPfx == null)
        {
            glowPfx = NGUITools.AddChild(karmaBg, inactiveReferences.pfx_karma_glow);
            cAudio.PlaySound(cAudio.Sound.karmaCoin);
        }
    }

    /// <summary>
    /// With true, a new shine effect is cloned under the mega spin button on every call; with
    /// false, only the buttons are swapped.
    /// </summary>
    public static void ShowMegaSpin(bool show)
    {
        if(show)
        {
            NGUITools.SetActive(refs.btnSpin, false);
            NGUITools.SetActive(refs.btnMegaSpin, true);

            NGUITools.AddChild(refs.btnMegaSpin, inactiveReferences.pfx_karmaShine);
        }
        else
        {
            NGUITools.SetActive(refs.btnSpin, true);
            NGUITools.SetActive(refs.btnMegaSpin, false);
        }
    }

    /// <summary>
    /// Hides all ten buttons, then shows the greyed button for the stored type. Any type not
    /// matched by the first four checks falls to the mega button. UpdateKarmaFill then swaps in the
    /// live button if karma is already at minKarma.
    /// </summary>
    public static void SetKarma()
    {
        DisableAllKarmaButtons();
        refs.karmaBtnCageBg.MakePixelPerfect();
        refs.karmaBtnCannonBg.MakePixelPerfect();
        refs.karmaBtnMegaBg.MakePixelPerfect();
        if (gPlayer.data.karmaType == gConstants.kPowerUpCoinCage)            // shield
        {
            EnableKarmaBtn(karmaBtnCageDisabled);
        }
        else if (gPlayer.data.karmaType == gConstants.kPowerUpCoinCannon)       // cannon
        {
            EnableKarmaBtn(karmaBtnCannonDisabled);
        }
        else if (gPlayer.data.karmaType == gConstants.kPowerUpCoinQuake)       // quake
        {
            EnableKarmaBtn(karmaBtnQuakeDisabled);
        }
        else if (gPlayer.data.karmaType == gConstants.kPowerUpTornado)       // tornado
        {
            EnableKarmaBtn(karmaBtnTornadoDisabled);
        }
        else                                        // mega zippers
        {
            EnableKarmaBtn(karmaBtnMegaDisabled);
        }

        UpdateKarmaFill(false);
    }

    /// <summary>
    /// Draws a new karma type that differs from the current one. Karma is zeroed first, and
    /// UpdateKarmaFill runs with effects on, so outside the tutorial the collect sound and blink
    /// play here.
    /// </summary>
    public static void ResetKarma()
    {
        gPlayer.data.karma = 0; 
        UpdateKarmaFill();

        DisableAllKarmaButtons();

        List<int> selection = new List<int>();

        // Candidates leave out the current type, and tornado is added only after its card is
        // revealed. At least three of the four other types are always added, so the list is never
        // empty.
        if (gPlayer.data.karmaType != gConstants.kPowerUpCoinCage)
        {
            selection.Add(gConstants.kPowerUpCoinCage);
        }
        if (gPlayer.data.karmaType != gConstants.kPowerUpCoinCannon)
        {
            selection.Add(gConstants.kPowerUpCoinCannon);
        }
        if (gPlayer.data.karmaType != gConstants.kPowerUpCoinQuake)
        {
            selection.Add(gConstants.kPowerUpCoinQuake);
        }
        if (gPlayer.data.karmaType != gConstants.kPowerUpMegaDozer)
        {
            selection.Add(gConstants.kPowerUpMegaDozer);
        }
        if (gPlayer.data.karmaType != gConstants.kPowerUpTornado && cData.isCardRevealed(gSimulation.tornadoTier))
        {
            selection.Add(gConstants.kPowerUpTornado);
        }

        // Random.Range with ints excludes the upper bound, so every index is valid. For example,
        // with cannon current and tornado not revealed, the candidates are cage, quake and mega,
        // each with one chance in three.
        int rand = selection[UnityEngine.Random.Range(0, selection.Count)];
        
        if (rand == gConstants.kPowerUpCoinCage)
        {
            gPlayer.data.karmaType = gConstants.kPowerUpCoinCage;
            EnableKarmaBtn(karmaBtnCageDisabled);
        }
        else if (rand == gConstants.kPowerUpCoinCannon)
        {
            gPlayer.data.karmaType = gConstants.kPowerUpCoinCannon;
            EnableKarmaBtn(karmaBtnCannonDisabled);
        }
        else if (rand == gConstants.kPowerUpCoinQuake)
        {
            gPlayer.data.karmaType = gConstants.kPowerUpCoinQuake;
            EnableKarmaBtn(karmaBtnQuakeDisabled);
        }
        else if (rand == gConstants.kPowerUpMegaDozer)
        {
            gPlayer.data.karmaType = gConstants.kPowerUpMegaDozer;
            EnableKarmaBtn(karmaBtnMegaDisabled);
        }
        else
        {
            gPlayer.data.karmaType = gConstants.kPowerUpTornado;
            EnableKarmaBtn(karmaBtnTornadoDisabled);
        }

        // Clearing the tier flags lets the next fill replay each tier's shine, sound and
        // automation.
        karmaShine1 = false;
        karmaShine2 = false;
        karmaShine3 = false;

        NGUITools.SetActive(refs.karmaNeon, false);
    }

    /// <summary>
    /// Karma is capped at 100 and scaled by 0.9, so the bar never fills completely. For example,
    /// karma 50 gives 0.5 × 0.9 = 0.45. The tier thresholds then choose which of the four sprites
    /// gets that amount.
    /// </summary>
    public static void UpdateKarmaFill(bool useFx = true)
    {
        karmaFill0.fillAmount = 0;
        karmaFill1.fillAmount = 0;
        karmaFill2.fillAmount = 0;
        karmaFill3.fillAmount = 0;

        float karma = Mathf.Min(100, gPlayer.data.karma);
        float fillAmount = karma / 100;

        fillAmount *= .9f;

        NGUITools.SetActiveSelf(refs.karmaFill3BG, false);
        
        if (karma < gEconomy.generalSettings.minKarma)
        {
            karmaFill0.fillAmount = fillAmount;
        }
        else if (karma < gEconomy.generalSettings.midKarma)
        {
            karmaFill1.fillAmount = fillAmount;
        }
        else if(karma < gEconomy.generalSettings.maxKarma)
        {
            karmaFill2.fillAmount = fillAmount;
        }
        else
        {
            NGUITools.SetActiveSelf(refs.karmaFill3BG, true);
            karmaFill3.fillAmount = fillAmount;
        }

        // From minKarma upward, the live button replaces the greyed one. Every branch except
        // cannon clears the table cannon flares; cannon keeps them and updates them by shine level
        // below.
        if (karma >= gEconomy.generalSettings.minKarma)
        {
            if (gPlayer.data.karmaType == gConstants.kPowerUpCoinCage)         // cage
            {
                cTableCannon.DisableAllFlares();
                karmaActiveButton = karmaBtnCage;
                DisableKarmaBtn(karmaBtnCageDisabled);
                EnableKarmaBtn(karmaBtnCage);
            }                
            else if (gPlayer.data.karmaType == gConstants.kPowerUpCoinCannon)    // cannon
            {                
                karmaActiveButton = karmaBtnCannon;
                DisableKarmaBtn(karmaBtnCannonDisabled);
                EnableKarmaBtn(karmaBtnCannon);
            }
            else if (gPlayer.data.karmaType == gConstants.kPowerUpMegaDozer)    // mega zippers
            {
                cTableCannon.DisableAllFlares();
                karmaActiveButton = karmaBtnMega;
                DisableKarmaBtn(karmaBtnMegaDisabled);
                EnableKarmaBtn(karmaBtnMega);
            }
            else if (gPlayer.data.karmaType == gConstants.kPowerUpTornado)    // tornado
            {
                cTableCannon.DisableAllFlares();
                karmaActiveButton = karmaBtnTornado;
                DisableKarmaBtn(karmaBtnTornadoDisabled);
                EnableKarmaBtn(karmaBtnTornado);
            }
            else                                     // quake
            {
                cTableCannon.DisableAllFlares();
                karmaActiveButton = karmaBtnQuake;
                DisableKarmaBtn(karmaBtnQuakeDisabled);
                EnableKarmaBtn(karmaBtnQuake);
            }            
        }

        // The else-if chain checks the highest tier first, so one call sets at most one shine
        // flag, and shinelevel stays 0 when no new tier was reached.
        bool shineAdded = false;
        int shinelevel = 0;      
        
        if (karma >= gEconomy.generalSettings.maxKarma && !karmaShine3)
        {
            shineAdded = true;
            karmaShine3 = true;
            shinelevel = 3;

            cAudio.PlaySound(cAudio.Sound.karmaUp);
            refs.karmaNeon.SetActive(true);
        }
        else if (karma >= gEconomy.generalSettings.midKarma && !karmaShine2)
        {
            shineAdded = true;
            karmaShine2 = true;
            shinelevel = 2;

            // With automation on, reaching midKarma fires the stored power-up, then resets karma
            // and returns early, skipping the shine effect and sound below.
            if(cStats.isAutomationOn)
            {
                                
                if (gPlayer.data.karmaType == gConstants.kPowerUpCoinCannon)         // cannon
                {
                    cTableCannon.Launch();
                }
                else if (gPlayer.data.karmaType == gConstants.kPowerUpCoinCage)    // shield
                {
                    cTableShields.LaunchShields();
                }
                else if (gPlayer.data.karmaType == gConstants.kPowerUpMegaDozer)    // mega zippers
                {
                    cTable.DoMegaDozer();
                }
                else if (gPlayer.data.karmaType == gConstants.kPowerUpCoinQuake)    // quake
                {
                    cTable.DoCoinQuake();
                }
                else if (gPlayer.data.karmaType == gConstants.kPowerUpTornado)    // tornado
                {
                    cTable.DoTornado();
                }
                
                ResetKarma();
                return;
            }
        }
        else if (karma >= gEconomy.generalSettings.minKarma && !karmaShine1)
        {
            shineAdded = true;
            karmaShine1 = true;
            shinelevel = 1;
        }

        // A new shine effect is cloned under the active button each time a tier is first reached,
        // and for the cannon the flares follow the tier number.
        if (shineAdded)
        {
            NGUITools.AddChild( karmaActiveButton, inactiveReferences.pfx_karmaShine);
            
            if (gPlayer.data.karmaType == gConstants.kPowerUpCoinCannon)
            {
                cTableCannon.UpdateFlares(shinelevel);
            }
        }

        // The collect sound and blink play on every call with effects on outside the tutorial,
        // including when no tier changed. They are skipped only when this call reached tier 3,
        // which has its own sound.
        if (shinelevel < 3 && useFx && !gPlayer.data.inTutorialMode)
        {
            cAudio.PlaySound(cAudio.Sound.karmaCollect);
            refs.karmaBlink.StartAlpha();
        }
    }

    /// <summary>
    /// Hides both buttons of all five power-ups; callers then show the one they need.
    /// </summary>
    public static void DisableAllKarmaButtons()
    {
        DisableKarmaBtn(karmaBtnCannonDisabled);
        DisableKarmaBtn(karmaBtnCannon);

        DisableKarmaBtn(karmaBtnMegaDisabled);
        DisableKarmaBtn(karmaBtnMega);

        DisableKarmaBtn(karmaBtnTornado);
        DisableKarmaBtn(karmaBtnTornadoDisabled);

        DisableKarmaBtn(karmaBtnCageDisabled);
        DisableKarmaBtn(karmaBtnCage);

        DisableKarmaBtn(karmaBtnQuakeDisabled);
        DisableKarmaBtn(karmaBtnQuake);
    }

    /// <summary>
    /// Hiding moves the anchor's relative offset far off screen while the object stays active. Each
    /// button must carry a UIAnchor, or GetComponent returns null and this line throws.
    /// </summary>
    public static void DisableKarmaBtn(GameObject btn)
    {
        UIAnchor anchor = btn.GetComponent<UIAnchor>();
        anchor.relativeOffset.x = -1000;
    }

    /// <summary>
    /// Resetting the offset to 0 puts the button back at its anchored spot.
    /// </summary>
    public static void EnableKarmaBtn(GameObject btn)
    {
        UIAnchor anchor = btn.GetComponent<UIAnchor>();
        anchor.relativeOffset.x = 0;
    }

    /// <summary>
    /// The crown sits 25 units left of the score's left edge, assuming a centred label. For
    /// example, x 100, printed width 40 and scale 1 give a left edge of 80, so the crown goes to
    /// 55.
    /// </summary>
    public static void UpdateCoinScore()
    {
        refs.score.text = gPlayer.dataExt.coinScore.ToString();
        float text_width = refs.score.font.CalculatePrintedSize(refs.score.text,true,UIFont.SymbolStyle.None ).x * refs.score.transform.localScale.x;
        float pos = refs.score.transform.localPosition.x - (text_width*.5f);
        refs.scoreCrown.transform.localPosition = new Vector3(pos-25, refs.scoreCrown.transform.localPosition.y, refs.scoreCrown.transform.localPosition.z);
    }

    /// <summary>
    /// The normal and mega spin labels show the same token count.
    /// </summary>
    public static void setSpinTokens()
    {
        refs.spinTokenCount.text = gPlayer.data.spinTokens.ToString();
        refs.megaSpinTokenCount.text = gPlayer.data.spinTokens.ToString();
    }

    static void setSaleState()
    {
    }

    /// <summary>
    /// Checks the coin, karma and special upgrade lists in turn and returns true at the first
    /// researching slot, or false if none is.
    /// </summary>
    public static bool IsUpgradeInprogress()
    {
        foreach( mUpgradeSlot slot in  gPlayer.data.coinUpgrades)
        {
            if(slot.slotState == mUpgradeSlot.SlotState.researching)
            {
                return true;
            }
        }

        foreach (mUpgradeSlot slot in gPlayer.data.karmaUpgrades)
        {
            if (slot.slotState == mUpgradeSlot.SlotState.researching)
            {
                return true;
            }
        }

        foreach (mUpgradeSlot slot in gPlayer.data.specialUpgrades)
        {
            if (slot.slotState == mUpgradeSlot.SlotState.researching)
            {
                return true;
            }
        }

        return false;
    }

    public static void DisableTapHere()
    {
        NGUITools.SetActiveSelf(refs.tapHere, false);
    }

    /// <summary>
    /// Shows the button and hides the count badge at zero, but unlike UpdatePotionCount it does not
    /// write the number.
    /// </summary>
    public static void EnablePotionBtn()
    {
        NGUITools.SetActive(refs.karmaPotionBtn, true);

        if (gPlayer.dataExt.instantKarmaCount == 0)
        {
            NGUITools.SetActive(refs.karmaPotionBtnCount, false);
        }
        else
        {
            NGUITools.SetActive(refs.karmaPotionBtnCount, true);
        }
    }

    public static void UpdatePotionCount()
    {
        if (gPlayer.dataExt.instantKarmaCount == 0)
        {
            NGUITools.SetActive(refs.karmaPotionBtnCount, false);
        }
        else
        {
            NGUITools.SetActive(refs.karmaPotionBtnCount, true);
            refs.karmaPotionBtnCount.GetComponent<UILabel>().text = gPlayer.dataExt.instantKarmaCount.ToString();
        }

        // The main potion label is always written, including 0, even when the badge is hidden.
        refs.karmaPotionCount.text = gPlayer.dataExt.instantKarmaCount.ToString();
    }

    /// <summary>
    /// Returns true if any one of the six table power-up states is on, whichever it is.
    /// </summary>
    public static bool isPowerUpActive()
    {
        if (cTable.isPortalActive() || cTable.isQuakeOn() || cTable.isShieldActive() || cTable.isTornadoActive() || cTable.isMegaDozerActive() || cTable.isCannonActive())
        {
            return true;
        }
        return false;
    }
}
