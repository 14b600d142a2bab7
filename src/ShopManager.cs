/*
 * Lets the player spend a stored litre balance on plate colours 2 to 20, pick the colour in use,
 * and earn litres by watching a rewarded video. All state lives in PlayerPrefs: "LetersWhole" is
 * the balance, "n2" to "n20" equal 10 once that colour is owned, "PlateColor" is the chosen colour
 * and "Translation" picks the label wording. Update rereads these keys every frame, caches the
 * balance and an affordability flag, and redraws the label, lock children and selection markers.
 * The button handlers act on those cached values and only write PlayerPrefs, so their effect shows
 * at the next Update. PlayAd passes ad results to AdResults, which starts one of three timed
 * banner coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// A MonoBehaviour whose public references are assigned in the scene; Start and Update dereference
/// them without null checks, so any reference they use that is left empty throws when it is
/// reached.
/// </summary>
public class ShopManager : MonoBehaviour
{
    #region Vars

    /// <summary>
    /// Balance label, rewritten every frame by Update. Its object must also carry an Animation
    /// component, because every purchase handler calls GetComponent&lt;Animation&gt;().Play() on it
    /// when the player cannot afford a colour.
    /// </summary>
    public Text letersShopMenu;
    /// <summary>
    /// True when the balance read in the last Update was at least MinusLitres. The purchase
    /// handlers trust this cached flag instead of rereading PlayerPrefs. Example: a balance of 3.0
    /// gives true because the test is &gt;=, and 2.9 gives false.
    /// </summary>
    bool litersCheck1;

    /// <summary>
    /// Balance as read by the last Update. Purchases write back this value minus the price, and a
    /// finished ad writes back this value plus adPlusLitres, so both start from the last frame's
    /// snapshot rather than a fresh read.
    /// </summary>
    float plusLitres5;
    /// <summary>
    /// Opaque white, with every channel at 255, assigned to a colour's Image once that colour is
    /// owned.
    /// </summary>
    Color trueColor1 = new Color32(255,255,255,255);

    /// <summary>
    /// Banner that AdPlayed shows for 2.5 s after a finished video. Start hides it, so it only
    /// appears through that coroutine.
    /// </summary>
    public GameObject plusLitresAfterAd;
    /// <summary>
    /// Banner that AdSkiped shows for 2.5 s when the player skips the video; no litres are credited
    /// in that case.
    /// </summary>
    public GameObject plusLitresAfterAdSkip;
    /// <summary>
    /// Banner that AdFailed shows for 2.5 s, both when Unity Ads reports a failed video and when
    /// PlayAd finds no video ready.
    /// </summary>
    public GameObject plusLitresAfterAdFailed;

    /// <summary>
    /// Each colour N has an Image (lowercase name) that is tinted white once owned, and a Transform
    /// (capitalised name) whose first child Update shows while colour N is locked. Update reads the
    /// pairs for colours 2 to 20.
    /// </summary>
    public Image color1;
    public Transform Color1;
    public Image color2;
    /// <summary>
    /// Transform for colour 2. Like the other Transforms for colours 2 to 20, it needs at least one
    /// child, because Update calls GetChild(0) on it every frame and that call throws on a
    /// Transform with no children.
    /// </summary>
    public Transform Color2;
    public Image color3;
    public Transform Color3;
    public Image color4;
    public Transform Color4;
    public Image color5;
    public Transform Color5;
    public Image color6;
    public Transform Color6;
    public Image color7;
    public Transform Color7;
    public Image color8;
    public Transform Color8;
    public Image color9;
    public Transform Color9;
    public Image color10;
    public Transform Color10;
    public Image color11;
    public Transform Color11;
    public Image color12;
    public Transform Color12;
    public Image color13;
    public Transform Color13;
    public Image color14;
    public Transform Color14;
    public Image color15;
    public Transform Color15;
    public Image color16;
    public Transform Color16;
    public Image color17;
    public Transform Color17;
    public Image color18;
    public Transform Color18;
    public Image color19;
    public Transform Color19;
    public Image color20;
    public Transform Color20;
    public Image color21;
    public Transform Color21;
    public Image color22;
    public Transform Color22;
    public Image color23;
    public Transform Color23;
    public Image color24;
    public Transform Color24;
    public Image color25;
    public Transform Color25;
    public Image color26;
    public Transform Color26;
    public Image color27;
    public Transform Color27;
    public Image color28;
    public Transform Color28;
    public Image color29;
    public Transform Color29;
    public Image color30;
    public Transform Color30;
    public Image color31;
    public Transform Color31;
    public Image color32;
    public Transform Color32;
    public Image color33;
    public Transform Color33;
    public Image color34;
    public Transform Color34;
    public Image color35;
    public Transform Color35;
    public Image color36;
    public Transform Color36;
    public Image color37;
    public Transform Color37;
    public Image color38;
    public Transform Color38;
    public Image color39;
    public Transform Color39;
    public Image color40;
    public Transform Color40;

    /// <summary>
    /// Selection markers, one per colour. For a stored PlateColor between 1 and 20, Update leaves
    /// exactly one of them active and switches off all the others, markers 21 to 40 included.
    /// </summary>
    public Image platEcolor1;
    public Image platEcolor2;
    public Image platEcolor3;
    public Image platEcolor4;
    public Image platEcolor5;
    public Image platEcolor6;
    public Image platEcolor7;
    public Image platEcolor8;
    public Image platEcolor9;
    public Image platEcolor10;
    public Image platEcolor11;
    public Image platEcolor12;
    public Image platEcolor13;
    public Image platEcolor14;
    public Image platEcolor15;
    public Image platEcolor16;
    public Image platEcolor17;
    public Image platEcolor18;
    public Image platEcolor19;
    public Image platEcolor20;
    public Image platEcolor21;
    public Image platEcolor22;
    public Image platEcolor23;
    public Image platEcolor24;
    public Image platEcolor25;
    public Image platEcolor26;
    public Image platEcolor27;
    public Image platEcolor28;
    public Image platEcolor29;
    public Image platEcolor30;
    public Image platEcolor31;
    public Image platEcolor32;
    public Image platEcolor33;
    public Image platEcolor34;
    public Image platEcolor35;
    public Image platEcolor36;
    public Image platEcolor37;
    public Image platEcolor38;
    public Image platEcolor39;
    public Image platEcolor40;

    /// <summary>
    /// Litres credited for each finished rewarded video. Example: a cached balance of 2.0 becomes
    /// 3.2, which passes the &gt;= 3 price check on the next Update.
    /// </summary>
    float adPlusLitres = 1.2f;

    /// <summary>
    /// Price charged for each of skins 2 to 20, and the balance Update asks for before a purchase.
    /// </summary>
    float MinusLitres = 3;

    #endregion
    /// <summary>
    /// Runs once before the first Update. It hides the banners and markers 2 to 40 so nothing stale
    /// shows; the first Update then lights the marker for the stored PlateColor.
    /// </summary>
    void Start()
    {

        // Called on the AdManager singleton before any UI work, so an exception thrown here would
        // stop the rest of Start, leaving the banners and markers in their scene state.
        AdManager.Instance.adTempRemove();

        // Hides all three ad banners. Each banner then only appears through its coroutine, which
        // shows it for 2.5 s and hides it again.
        plusLitresAfterAd.SetActive(false);
        plusLitresAfterAdSkip.SetActive(false);
        plusLitresAfterAdFailed.SetActive(false);

        // Hides markers 2 to 40 but not marker 1. With a PlateColor of 1, or a value outside 1 to
        // 20 that Update never matches, marker 1 keeps the active state it was given in the scene.
        platEcolor2.gameObject.SetActive(false);
        platEcolor3.gameObject.SetActive(false);
		platEcolor4.gameObject.SetActive(false);
		platEcolor5.gameObject.SetActive(false);
		platEcolor6.gameObject.SetActive(false);
		platEcolor7.gameObject.SetActive(false);
		platEcolor8.gameObject.SetActive(false);
		platEcolor9.gameObject.SetActive(false);
		platEcolor10.gameObject.SetActive(false);
		platEcolor11.gameObject.SetActive(false);
		platEcolor12.gameObject.SetActive(false);
		platEcolor13.gameObject.SetActive(false);
		platEcolor14.gameObject.SetActive(false);
		platEcolor15.gameObject.SetActive(false);
		platEcolor16.gameObject.SetActive(false);
		platEcolor17.gameObject.SetActive(false);
		platEcolor18.gameObject.SetActive(false);
		platEcolor19.gameObject.SetActive(false);
		platEcolor20.gameObject.SetActive(false);
		// Markers 21 to 40 are hidden here, and every branch of Update's PlateColor check also
		// switches them off, because no value that Update handles selects them.
		platEcolor21.gameObject.SetActive(false);
		platEcolor22.gameObject.SetActive(false);
		platEcolor23.gameObject.SetActive(false);
		platEcolor24.gameObject.SetActive(false);
		platEcolor25.gameObject.SetActive(false);
		platEcolor26.gameObject.SetActive(false);
		platEcolor27.gameObject.SetActive(false);
		platEcolor28.gameObject.SetActive(false);
		platEcolor29.gameObject.SetActive(false);
		platEcolor30.gameObject.SetActive(false);
		platEcolor31.gameObject.SetActive(false);
		platEcolor32.gameObject.SetActive(false);
		platEcolor33.gameObject.SetActive(false);
		platEcolor34.gameObject.SetActive(false);
		platEcolor35.gameObject.SetActive(false);
		platEcolor36.gameObject.SetActive(false);
		platEcolor37.gameObject.SetActive(false);
		platEcolor38.gameObject.SetActive(false);
		platEcolor39.gameObject.SetActive(false);
		platEcolor40.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs every frame while the component is enabled and redraws all shop state from PlayerPrefs.
    /// Nothing on screen reflects a purchase, selection or ad credit until this method has run
    /// again.
    /// </summary>
    void Update()
    {

    // "Translation" selects the label wording. The values 0, 1 and 2 each put a different word
    // before the same number, and any other value leaves the text from the previous frame. GetInt
    // returns 0 for a missing key, so a new player gets the first wording.
    if(PlayerPrefs.GetInt("Translation")==0){
			// F1 formats the balance with one decimal place, so a balance of 4.5 shows as 4.5 and
			// a balance of 3 shows as 3.0.
			letersShopMenu.text = "litres:" + PlayerPrefs.GetFloat ("LetersWhole").ToString ("F1");

		}else if (PlayerPrefs.GetInt ("Translation") == 1) {
			// Same balance formatting as the first branch; only the word before the number
			// differs.
			letersShopMenu.text = "лiтри:" + PlayerPrefs.GetFloat ("LetersWhole").ToString ("F1");
		}
		else if (PlayerPrefs.GetInt ("Translation") == 2) {
			// Third wording; the number again uses one decimal place, so all three labels show the
			// same figure.
			letersShopMenu.text = "литры:" + PlayerPrefs.GetFloat ("LetersWhole").ToString ("F1");
		}


        //Litres to pay in shop
        plusLitres5 = PlayerPrefs.GetFloat("LetersWhole");
        // The price is MinusLitres, 3, and the comparison is inclusive, so a balance of exactly
        // 3.0 can buy a colour and drops to 0.0. GetFloat returns 0 for a missing key, which makes
        // the flag false for a new player.
        if(PlayerPrefs.GetFloat("LetersWhole") >= MinusLitres)
        {
            // Stored for the purchase handlers, which run between frames and read this flag rather
            // than the stored balance.
            litersCheck1 = true;
        }else{
            // While this is false, each handler for a locked colour plays the label animation
            // instead of buying.
            litersCheck1 = false;
        }


        //colors checkers
        if(PlayerPrefs.GetInt("n2") == 10)
        {
            // Colour 2 counts as owned only when "n2" equals 10, the value its purchase handler
            // writes. Any other value, including the 0 returned for a missing key, counts as
            // locked. When owned, the first child of its Transform is hidden and its Image turns
            // opaque white.
            Color2.GetChild(0).gameObject.SetActive(false);
            // The tint is only set in the owned case, so a locked colour keeps whatever colour its
            // Image has in the scene.
            color2.color = trueColor1;
        }else{
            // Locked: the first child is switched on again every frame, so hiding it anywhere else
            // has no lasting effect while the key is not 10.
            Color2.GetChild(0).gameObject.SetActive(true);
        }

        // Same owned or locked rule for colour 3, keyed on "n3"; blue3colorN3 writes the 10 that
        // moves this check into its owned branch.
        if(PlayerPrefs.GetInt("n3") == 10)
        {
            Color3.GetChild(0).gameObject.SetActive(false);
            color3.color = trueColor1;
        }else{
            Color3.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 4, keyed on "n4"; gray5colorN4 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n4") == 10)
        {
            Color4.GetChild(0).gameObject.SetActive(false);
            color4.color = trueColor1;
        }else{
            Color4.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 5, keyed on "n5"; defaultGreen1defaultcolorN5 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n5") == 10)
        {
            Color5.GetChild(0).gameObject.SetActive(false);
            color5.color = trueColor1;
        }else{
            Color5.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 6, keyed on "n6"; orange4colorN6 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n6") == 10)
        {
            Color6.GetChild(0).gameObject.SetActive(false);
            color6.color = trueColor1;
        }else{
            Color6.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 7, keyed on "n7"; violet4colorN7 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n7") == 10)
        {
            Color7.GetChild(0).gameObject.SetActive(false);
            color7.color = trueColor1;
        }else{
            Color7.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 8, keyed on "n8"; blueOrange6bluecolorN8 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n8") == 10)
        {
            Color8.GetChild(0).gameObject.SetActive(false);
            color8.color = trueColor1;
        }else{
            Color8.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 9, keyed on "n9"; blackYellow1blackcolorN9 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n9") == 10)
        {
            Color9.GetChild(0).gameObject.SetActive(false);
            color9.color = trueColor1;
        }else{
            Color9.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 10, keyed on "n10". The key's value and the colour number happen to be the same
        // here, but the check is still the owned marker 10, not the colour index.
        if(PlayerPrefs.GetInt("n10") == 10)
        {
            Color10.GetChild(0).gameObject.SetActive(false);
            color10.color = trueColor1;
        }else{
            Color10.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 11, keyed on "n11"; blackOrange1blackcolorN11 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n11") == 10)
        {
            Color11.GetChild(0).gameObject.SetActive(false);
            color11.color = trueColor1;
        }else{
            Color11.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 12, keyed on "n12"; defaultBlue7defaultcolorN12 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n12") == 10)
        {
            Color12.GetChild(0).gameObject.SetActive(false);
            color12.color = trueColor1;
        }else{
            Color12.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 13, keyed on "n13"; orange6Gray1orangecolorN13 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n13") == 10)
        {
            Color13.GetChild(0).gameObject.SetActive(false);
            color13.color = trueColor1;
        }else{
            Color13.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 14, keyed on "n14"; blackcolorN14 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n14") == 10)
        {
            Color14.GetChild(0).gameObject.SetActive(false);
            color14.color = trueColor1;
        }else{
            Color14.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 15, keyed on "n15"; yellowBlue6yellowcolorN15 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n15") == 10)
        {
            Color15.GetChild(0).gameObject.SetActive(false);
            color15.color = trueColor1;
        }else{
            Color15.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 16, keyed on "n16"; blue6colorN16 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n16") == 10)
        {
            Color16.GetChild(0).gameObject.SetActive(false);
            color16.color = trueColor1;
        }else{
            Color16.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 17, keyed on "n17"; gray5Yellowgray5colorN17 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n17") == 10)
        {
            Color17.GetChild(0).gameObject.SetActive(false);
            color17.color = trueColor1;
        }else{
            Color17.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 18, keyed on "n18"; gray5Blue7graycolorN18 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n18") == 10)
        {
            Color18.GetChild(0).gameObject.SetActive(false);
            color18.color = trueColor1;
        }else{
            Color18.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 19, keyed on "n19"; blackPink1blackcolorN19 writes the 10 that unlocks it.
        if(PlayerPrefs.GetInt("n19") == 10)
        {
            Color19.GetChild(0).gameObject.SetActive(false);
            color19.color = trueColor1;
        }else{
            Color19.GetChild(0).gameObject.SetActive(true);
        }

        // Colour 20, keyed on "n20", is the last colour this method checks; the Image and
        // Transform pairs for colours 21 to 40 are left as the scene set them.
        if(PlayerPrefs.GetInt("n20") == 10)
        {
            Color20.GetChild(0).gameObject.SetActive(false);
            color20.color = trueColor1;
        }else{
            Color20.GetChild(0).gameObject.SetActive(true);
        }

        // Syncs the selection markers. PlateColor is compared with 1 to 20 in turn, and the
        // matching branch writes all forty markers, turning on only its own. Example: PlateColor 7
        // switches marker 7 on and markers 1 to 6 and 8 to 40 off. A value of 0 (no key yet) or
        // above 20 matches no branch, so the markers keep their current state.
        if(PlayerPrefs.GetInt("PlateColor") == 1)
        {
            // Colour 1 is free and is chosen through defaultcolorN1, so nothing about its
            // ownership is checked before its marker is shown.
            platEcolor1.gameObject.SetActive(true);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 2)
        {
            // In this class PlateColor 2 is only written after "n2" reads 10, so marker 2 lights
            // only for an owned colour 2.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(true);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 3)
        {
            // PlateColor 3 lights marker 3; the other thirty-nine markers are forced off in the
            // same frame.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(true);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 4)
        {
            // PlateColor 4 lights marker 4; because the branch rewrites every marker, switching
            // from another colour needs no separate step to clear the old marker.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(true);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 5)
        {
            // PlateColor 5 lights marker 5 and clears all others, markers 21 to 40 included.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(true);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 6)
        {
            // PlateColor 6 lights marker 6; gameObject.SetActive on an object that is already in
            // that state changes nothing, so repeating this every frame leaves the markers steady.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(true);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 7)
        {
            // PlateColor 7 lights marker 7 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(true);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 8)
        {
            // PlateColor 8 lights marker 8 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(true);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 9)
        {
         // PlateColor 9 lights marker 9 and clears the rest.
         platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(true);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 10)
        {
            // PlateColor 10 lights marker 10 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(true);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 11)
        {
            // PlateColor 11 lights marker 11 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(true);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 12)
        {
            // PlateColor 12 lights marker 12 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(true);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 13)
        {
            // PlateColor 13 lights marker 13 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(true);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 14)
        {
            // PlateColor 14 lights marker 14 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(true);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 15)
        {
            // PlateColor 15 lights marker 15 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(true);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 16)
        {
            // PlateColor 16 lights marker 16 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(true);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 17)
        {
            // PlateColor 17 lights marker 17 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(true);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 18)
        {
            // PlateColor 18 lights marker 18 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(true);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 19)
        {
            // PlateColor 19 lights marker 19 and clears the rest.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(true);
            platEcolor20.gameObject.SetActive(false);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }else if (PlayerPrefs.GetInt("PlateColor") == 20)
        {
            // PlateColor 20 is the highest value this check handles; it lights marker 20 and
            // clears the rest, including markers 21 to 40.
            platEcolor1.gameObject.SetActive(false);
            platEcolor2.gameObject.SetActive(false);
            platEcolor3.gameObject.SetActive(false);
            platEcolor4.gameObject.SetActive(false);
            platEcolor5.gameObject.SetActive(false);
            platEcolor6.gameObject.SetActive(false);
            platEcolor7.gameObject.SetActive(false);
            platEcolor8.gameObject.SetActive(false);
            platEcolor9.gameObject.SetActive(false);
            platEcolor10.gameObject.SetActive(false);
            platEcolor11.gameObject.SetActive(false);
            platEcolor12.gameObject.SetActive(false);
            platEcolor13.gameObject.SetActive(false);
            platEcolor14.gameObject.SetActive(false);
            platEcolor15.gameObject.SetActive(false);
            platEcolor16.gameObject.SetActive(false);
            platEcolor17.gameObject.SetActive(false);
            platEcolor18.gameObject.SetActive(false);
            platEcolor19.gameObject.SetActive(false);
            platEcolor20.gameObject.SetActive(true);
            platEcolor21.gameObject.SetActive(false);
            platEcolor22.gameObject.SetActive(false);
            platEcolor23.gameObject.SetActive(false);
            platEcolor24.gameObject.SetActive(false);
            platEcolor25.gameObject.SetActive(false);
            platEcolor26.gameObject.SetActive(false);
            platEcolor27.gameObject.SetActive(false);
            platEcolor28.gameObject.SetActive(false);
            platEcolor29.gameObject.SetActive(false);
            platEcolor30.gameObject.SetActive(false);
            platEcolor31.gameObject.SetActive(false);
            platEcolor32.gameObject.SetActive(false);
            platEcolor33.gameObject.SetActive(false);
            platEcolor34.gameObject.SetActive(false);
            platEcolor35.gameObject.SetActive(false);
            platEcolor36.gameObject.SetActive(false);
            platEcolor37.gameObject.SetActive(false);
            platEcolor38.gameObject.SetActive(false);
            platEcolor39.gameObject.SetActive(false);
            platEcolor40.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Button handler for watching a rewarded video. When the "rewardedVideo" placement is ready,
    /// the video is shown and its outcome goes to AdResults. Otherwise no video plays, and the
    /// failure banner appears once a connectivity request has finished.
    /// </summary>
    public void PlayAd()
    {
        // Legacy Unity Ads API: IsReady reports whether the named placement has content loaded and
        // can be shown now.
        if (Advertisement.IsReady("rewardedVideo"))
      {
        // AdResults is passed as the result callback, so litres are credited only after the ad
        // reports its outcome, not when it starts.
        Advertisement.Show("rewardedVideo", new ShowOptions {
            resultCallback = AdResults
        });
      }else{
        // The lambda receives the connection result but starts AdFailed in either case, so the
        // request only sets when the failure banner appears.
        StartCoroutine(checkInternetConnection((isConnected) =>{
            StartCoroutine(AdFailed());
        }));
      }
    }

    /// <summary>
    /// Callback given to Advertisement.Show. Only Finished credits litres; Skipped and Failed only
    /// show their banners. Example: a cached balance of 1.5 plus 1.2 gives 2.7, still below the
    /// price of 3, so locked colours stay unaffordable.
    /// </summary>
    void AdResults(ShowResult result)
	{
	    switch (result)
	    {
	        case ShowResult.Finished:
	        // Starts the reward banner, which then stays up for 2.5 s on its own while the credit
	        // below is written straight away.
	        StartCoroutine(AdPlayed());
            // Writes the cached balance plus adPlusLitres rather than rereading PlayerPrefs, so
            // the credit builds on the balance the last Update saw. The label shows the new amount
            // from the next frame.
            PlayerPrefs.SetFloat("LetersWhole", plusLitres5+adPlusLitres);
	        break;
	        // A skipped video only shows its banner; the balance is left unchanged.
	        case ShowResult.Skipped:
	        StartCoroutine(AdSkiped());
	        break;
	        // Uses the same banner as PlayAd's path for when no video is ready, so both failures
	        // look the same to the player.
	        case ShowResult.Failed:
	        StartCoroutine(AdFailed());
	        break;
	    }
	}

    /// <summary>
    /// Selects colour 1 with no price and no ownership key; no other selection handler skips both
    /// checks.
    /// </summary>
    public void defaultcolorN1()
    {
        // Takes effect on the next Update, which lights marker 1 and switches the rest off.
        PlayerPrefs.SetInt("PlateColor" , 1);
    }

    /// <summary>
    /// Button handler for colour 2, with three outcomes checked in order: if already owned, it is
    /// selected; otherwise, if the last Update found at least 3 litres, it is bought; otherwise the
    /// label animation plays. Buying does not select, so an unowned colour takes a second press to
    /// become the chosen plate.
    /// </summary>
    public void defaultGray1defaultcolorN2()
    {
        if(PlayerPrefs.GetInt("n2") == 10)
      {
          // Selection only writes PlateColor; the markers change on the next Update.
          PlayerPrefs.SetInt("PlateColor" , 2);
      }else if(litersCheck1){
          // Marks colour 2 as owned, using the value 10 that Update and the first branch here
          // compare against.
          PlayerPrefs.SetInt("n2", 10);
          // The new balance is the cached balance minus the price. Example: 4.5 litres becomes
          // 1.5, and exactly 3.0 becomes 0.0.
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      // Feedback only: nothing is stored when the balance is too low.
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 3: same select, buy or refuse order as the colour 2 handler, keyed on "n3" and
    /// PlateColor 3. Example: with a cached balance of 7.2, the first press buys it and leaves 4.2,
    /// and the second press selects it.
    /// </summary>
    public void blue3colorN3()
    {
        if(PlayerPrefs.GetInt("n3") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 3);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n3", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 4, keyed on "n4" and PlateColor 4. Example: a balance of 2.5 fails the &gt;= 3 test,
    /// so the label animation plays and no key is written.
    /// </summary>
    public void gray5colorN4()
    {
        if(PlayerPrefs.GetInt("n4") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 4);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n4", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 5, keyed on "n5" and PlateColor 5. Example: a balance of 6.0 buys it and leaves 3.0,
    /// which is still enough for one more colour.
    /// </summary>
    public void defaultGreen1defaultcolorN5()
    {
        if(PlayerPrefs.GetInt("n5") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 5);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n5", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 6, keyed on "n6" and PlateColor 6. Once "n6" is 10, later presses only reselect it
    /// and never charge again.
    /// </summary>
    public void orange4colorN6()
    {
        if(PlayerPrefs.GetInt("n6") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 6);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n6", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 7, keyed on "n7" and PlateColor 7. Example: a balance of 3.7 buys it and leaves 0.7,
    /// so the next locked colour pressed plays the animation instead.
    /// </summary>
    public void violet4colorN7()
    {
        if(PlayerPrefs.GetInt("n7") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 7);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n7", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 8, keyed on "n8" and PlateColor 8; the price is the shared MinusLitres, so changing
    /// that field changes every colour's price together.
    /// </summary>
    public void blueOrange6bluecolorN8()
    {
        if(PlayerPrefs.GetInt("n8") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 8);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n8", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 9, keyed on "n9" and PlateColor 9. Example: a balance of 10 buys it and leaves 7.
    /// </summary>
    public void blackYellow1blackcolorN9()
    {
        if(PlayerPrefs.GetInt("n9") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 9);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n9", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 10, keyed on "n10" and PlateColor 10; the same key value 10 marks it owned, as for
    /// every other colour.
    /// </summary>
    public void green3colorN10()
    {
        if(PlayerPrefs.GetInt("n10") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 10);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n10", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 11, keyed on "n11" and PlateColor 11. Example: a balance of 5.4 buys it and leaves
    /// 2.4, below the next price.
    /// </summary>
    public void blackOrange1blackcolorN11()
    {
        if(PlayerPrefs.GetInt("n11") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 11);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n11", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 12, keyed on "n12" and PlateColor 12; an owned colour is selected even when the
    /// balance is zero, because ownership is checked before the flag.
    /// </summary>
    public void defaultBlue7defaultcolorN12()
    {
        if(PlayerPrefs.GetInt("n12") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 12);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n12", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 13, keyed on "n13" and PlateColor 13, following the same three-way order.
    /// </summary>
    public void orange6Gray1orangecolorN13()
    {
        if(PlayerPrefs.GetInt("n13") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 13);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n13", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 14, keyed on "n14" and PlateColor 14. Example: a balance of exactly 3.0 buys it and
    /// leaves 0.0.
    /// </summary>
    public void blackcolorN14()
    {
        if(PlayerPrefs.GetInt("n14") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 14);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n14", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 15, keyed on "n15" and PlateColor 15, following the same three-way order.
    /// </summary>
    public void yellowBlue6yellowcolorN15()
    {
        if(PlayerPrefs.GetInt("n15") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 15);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n15", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 16, keyed on "n16" and PlateColor 16; its lock child disappears on the Update after
    /// purchase, not during this call.
    /// </summary>
    public void blue6colorN16()
    {
        if(PlayerPrefs.GetInt("n16") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 16);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n16", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 17, keyed on "n17" and PlateColor 17. Example: a balance of 9.5 buys it and leaves
    /// 6.5.
    /// </summary>
    public void gray5Yellowgray5colorN17()
    {
        if(PlayerPrefs.GetInt("n17") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 17);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n17", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 18, keyed on "n18" and PlateColor 18, following the same three-way order.
    /// </summary>
    public void gray5Blue7graycolorN18()
    {
        if(PlayerPrefs.GetInt("n18") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 18);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n18", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 19, keyed on "n19" and PlateColor 19, following the same three-way order.
    /// </summary>
    public void blackPink1blackcolorN19()
    {
        if(PlayerPrefs.GetInt("n19") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 19);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n19", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }

    /// <summary>
    /// Colour 20, keyed on "n20" and PlateColor 20; this is the highest colour with a purchase
    /// handler and a marker branch in Update.
    /// </summary>
    public void blackOrange6blackcolorN20()
    {
        if(PlayerPrefs.GetInt("n20") == 10)
      {
          PlayerPrefs.SetInt("PlateColor" , 20);
      }else if(litersCheck1){
          PlayerPrefs.SetInt("n20", 10);
          PlayerPrefs.SetFloat("LetersWhole", plusLitres5 - MinusLitres);
      }else{
      letersShopMenu.GetComponent<Animation>().Play();
      }
    }



    /// <summary>
    /// Shows the reward banner for 2.5 s and then hides it. Each call runs independently, so two
    /// finished ads within 2.5 s leave the banner to be hidden when the first wait ends.
    /// </summary>
    IEnumerator AdPlayed()
    {
        plusLitresAfterAd.SetActive(true);
        // WaitForSeconds counts scaled game time, so the banner stays up longer, or indefinitely,
        // if the time scale is slowed or set to zero.
        yield return new WaitForSeconds(2.5f);
        plusLitresAfterAd.SetActive(false);

    }

    /// <summary>
    /// Same 2.5 s show-then-hide pattern for the skip banner, started from AdResults when the video
    /// is skipped.
    /// </summary>
    IEnumerator AdSkiped()
    {
        plusLitresAfterAdSkip.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        plusLitresAfterAdSkip.SetActive(false);

    }

    /// <summary>
    /// Same pattern for the failure banner. It is started both by AdResults on a failed video and
    /// by PlayAd when no video was ready.
    /// </summary>
    IEnumerator AdFailed()
    {
        plusLitresAfterAdFailed.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        plusLitresAfterAdFailed.SetActive(false);

    }
    
     /// <summary>
     /// Requests a fixed web address with the legacy WWW class and reports through action whether
     /// the request finished without an error. PlayAd starts it as a coroutine and passes the
     /// callback.
     /// </summary>
     IEnumerator checkInternetConnection(Action<bool> action){
        // The download starts as soon as the WWW object is created.
        WWW www = new WWW("http://google.com");
        // Yielding the WWW object suspends this coroutine until the request has completed or
        // failed.
        yield return www;
        // A non-null error string means the request failed, which is reported as false; anything
        // else reports true.
        if (www.error != null) {
            action(false);
        } else {
            action(true);
        }
        // Releases the request after the callback has run, since nothing further reads it.
        www.Dispose();
    }
}
