/*
 * Drives the menu scenes from boot. Each test boots a fresh engine, either with Boot or with
 * ToMainMenu, which adds the 400 frames the logos need. It may preset PlayerPrefs or the Social
 * sign-in answer before those frames. It then clicks buttons with "click Manager.Method" commands
 * and checks scenes, labels, prefs, printed output and the ad stubs. A number after a click gives
 * the scene index to load, as with Location1City 10 or EndlessMarathonButton 9.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void Boot_ShowsBothLogosThreeSecondsEachThenTheMainMenu()
    {
        // The first logo is up after one frame with the banner top-right, is still up after 171
        // frames and is replaced by the second by 191; the main menu follows about 190 frames
        // later, inside ToMainMenu's 400.
        Boot();
        Do("frames 1");
        Assert.Equal("belvilioGameLogo1", Scene);
        Assert.Equal("Banner top-right", admob.Admob.Instance().Banner);
        Do("frames 170");
        Assert.Equal("belvilioGameLogo1", Scene);
        Do("frames 20");
        Assert.Equal("belvilioGameLogo2", Scene);
        Do("frames 1");
        Assert.True(C<Animation>("titleGame").isPlaying);
        Do("frames 190");
        Assert.Equal("MenuMain", Scene);
    }

    [Theory]
    [InlineData(0, "coins:12", "metres:3.5", "litres:1.2", "Score:99", "Start")]
    [InlineData(1, "монети:12", "метри:3.5", "лiтри:1.2", "Рахунок:99", "Почати")]
    [InlineData(2, "монеты:12", "метры:3.5", "литры:1.2", "Счет:99", "Начать")]
    public void MainMenu_ShowsTheSavedTotalsInTheSavedLanguage(int language, string coins, string metres, string litres, string score, string start)
    {
        // Language and totals are set after Boot but before the logo frames, so the main menu
        // reads them when it opens: 3.45 shows as 3.5, 1.25 as 1.2, and a score of 99.9 as 99.
        Boot();
        PlayerPrefs.SetInt("Translation", language);
        PlayerPrefs.SetInt("CoinsWhole", 12);
        PlayerPrefs.SetFloat("MetersWhole", 3.45f);
        PlayerPrefs.SetFloat("LetersWhole", 1.25f);
        PlayerPrefs.SetFloat("Score", 99.9f);
        Do("frames 400");
        Assert.Equal(coins, C<Text>("coinsMainMenu").text);
        Assert.Equal(metres, C<Text>("metersMainMenu").text);
        Assert.Equal(litres, C<Text>("letersMainMenu").text);
        Assert.Equal(score, C<Text>("scoreMainMenu").text);
        Assert.Equal(start, C<Text>("start").text);
    }

    [Fact]
    public void PlayGames_SignsInAtTheFirstMenu_AndConnectAndSignOutSwap()
    {
        ToMainMenu();
        // Sign-in succeeds by default at the first menu, saving gpgInOut 1 and showing the
        // sign-out button.
        Assert.Equal(1, PlayerPrefs.GetInt("gpgInOut"));
        Assert.True(O("gpgOut").activeSelf);
        Do("click MenuManager.ToGAchievementsM", "click MenuManager.ToGLeaderboardM");
        Assert.True(Printed("achievements screen opened") && Printed("leaderboard opened"));

        // Signing out saves 2 and swaps the buttons. While signed out, asking for achievements
        // shows gpgConnectCheck instead, and it hides again within 90 frames.
        Do("click MenuManager.DisConnectToGoogleServ", "frames 1");
        Assert.Equal(2, PlayerPrefs.GetInt("gpgInOut"));
        Assert.True(O("gpgIn").activeSelf);
        Assert.False(O("gpgOut").activeSelf);
        Do("click MenuManager.ToGAchievementsM", "frames 1");
        Assert.True(O("gpgConnectCheck").activeSelf);
        Do("frames 90");
        Assert.False(O("gpgConnectCheck").activeSelf);

        Do("click MenuManager.ConnectToGoogleServices", "frames 1");
        Assert.True(O("gpgOut").activeSelf);
        Assert.True(Social.localUser.authenticated);
    }

    [Fact]
    public void PlayGames_FailedSignIn_SavesTwoAndShowsTheNoticeOnConnect()
    {
        Boot();
        // Set before the logo frames, so the sign-in at the first menu fails: gpgInOut becomes 2,
        // Connect only shows the notice, and the leaderboard never opens.
        Social.SignInAnswer = false;
        Do("frames 400");
        Assert.Equal(2, PlayerPrefs.GetInt("gpgInOut"));
        Assert.True(O("gpgIn").activeSelf);
        Do("click MenuManager.ConnectToGoogleServices", "frames 1");
        Assert.True(O("gpgConnectCheck").activeSelf);
        Do("click MenuManager.ToGLeaderboardM");
        Assert.False(Printed("leaderboard opened"));
    }

    [Fact]
    public void SocialLinks_ToggleShowsAndHidesTheButtons_AndTheLinksOpen()
    {
        ToMainMenu();
        Assert.False(O("socialnetworksBvk").activeSelf);
        // snButton shows or hides both link buttons together and plays the socialnetworksB
        // animation when showing them.
        Do("click MenuManager.snButton");
        Assert.True(O("socialnetworksBvk").activeSelf && O("socialnetworksBfb").activeSelf);
        Assert.True(C<Animation>("socialnetworksB").isPlaying);
        Do("click MenuManager.snButton");
        Assert.False(O("socialnetworksBvk").activeSelf || O("socialnetworksBfb").activeSelf);
        // Each of the three link buttons opens one URL, and the store rating opens the market page
        // for the game's package.
        Do("click MenuManager.fbLike", "click MenuManager.vkLike", "click MenuManager.storeRate");
        Assert.Equal(3, Engine.Output.Count(l => l.StartsWith("URL opened: ")));
        Assert.True(Printed("URL opened: market://details?id=com.example.game"));
    }

    [Fact]
    public void MenuMusic_OneCopyPlaysAcrossMenus_FollowsMusicSetting_EndsAtLoading()
    {
        ToMainMenu();
        // After moving through settings, back to the main menu and on to the start menu there is
        // still a single MenuMusic. Its AudioSource follows the music buttons and is destroyed
        // once the loading scene opens.
        Do("click TransitionManager.SettingsButtton", "frames 2");
        var music = Object.FindObjectsOfType(typeof(MenuMusic));
        Assert.Single(music);
        var source = ((MenuMusic)music[0]).GetComponent<AudioSource>();
        Assert.True(source.isPlaying);
        Do("click SettingsManager.MusicOffB", "frames 1");
        Assert.False(source.isPlaying);
        Do("click SettingsManager.MusicOnB", "frames 1");
        Assert.True(source.isPlaying);
        Do("click TransitionManager.BackButton", "frames 2", "click TransitionManager.StarButton", "frames 2");
        Assert.Single(Object.FindObjectsOfType(typeof(MenuMusic)));
        Do("click TransitionManager.EndlessMarathonButton 9", "frames 2");
        Assert.Equal("LoadingScene", Scene);
        Assert.True(source == null);
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(1, true)]
    public void Locations_ShowRecords_AndForestOpensOnlyWithACityStar(int cityStars, bool opens)
    {
        // A city star unlocks the forest: its button alpha becomes 65/255 and the click loads the
        // forest scene. With no star, the click stays in MenuStart and shows NeedPrvStar, which
        // hides again within 180 frames.
        Boot();
        PlayerPrefs.SetFloat("MaxMetersE1", 123.44f);
        PlayerPrefs.SetInt("CheckPoint", 5);
        PlayerPrefs.SetInt("CheckPcity", cityStars);
        PlayerPrefs.SetInt("eeForest", 1);
        PlayerPrefs.SetInt("Translation", 2);
        Do("frames 400", "click TransitionManager.StarButton", "frames 2");
        Assert.Equal("MenuStart", Scene);
        // Records are formatted as 123.44 → "123.4m", and the checkpoint record as "5 " with a
        // trailing space; easter-egg and star marks use alpha 255 when earned and 1 when not.
        Assert.Equal("123.4m", C<Text>("MaxMendless1").text);
        Assert.Equal("5 ", C<Text>("chkptStartMenu").text);
        Assert.Equal(255f, C<Image>("EasterEggForest").color.a);
        Assert.Equal(1f, C<Image>("EasterEggCity").color.a);
        Assert.Equal(cityStars == 1 ? 255f : 1f, C<Image>("Star1City").color.a);
        Assert.Equal(1f, C<Image>("Star2City").color.a);
        Assert.Equal("город", C<Text>("city").text);
        Assert.Equal(opens ? 65 / 255f : 1f, C<Image>("JungleBtn").color.a, 3);

        Do("click TransitionManager.Location2ForestJungle 11", "frames 1");
        if (opens)
        {
            Do("frames 2");
            Assert.Equal("location2-forestjungle", Scene);
            return;
        }
        Assert.Equal("MenuStart", Scene);
        Assert.True(C<Text>("NeedPrvStar").enabled);
        Do("frames 180");
        Assert.False(C<Text>("NeedPrvStar").enabled);
    }

    [Fact]
    public void StartingALevel_ShowsOneTipThenLoadsIt_AndEveryThirdStartShowsTheInterstitial()
    {
        ToMainMenu();
        PlayerPrefs.SetInt("Translation", 1);
        // Three starts in a row: each loading screen shows exactly one active tip, in the
        // Translation 1 language, and the level loads on the next frame. The interstitial count,
        // kept since boot, reaches 1 only on the third start.
        for (int start = 1; start <= 3; start++)
        {
            Do("click TransitionManager.StarButton", "frames 2", "click TransitionManager.Location1City 10", "frames 2");
            Assert.Equal("LoadingScene", Scene);
            var tips = Engine.Objects.Where(o => o.name.StartsWith("text") && o.activeSelf).ToList();
            Assert.Single(tips);
            Assert.Contains("Ви", C<Text>("text1").text);
            Do("frames 1");
            Assert.Equal("location1-city", Scene);
            Assert.Equal(start == 3 ? 1 : 0, admob.Admob.Instance().InterstitialsShown);
            // Goes straight back to the main menu so the next start takes the same path.
            UnityEngine.SceneManagement.SceneManager.LoadScene("MenuMain");
            Do("frames 1");
        }
    }

    [Fact]
    public void MenuNavigation_EachButtonLoadsItsScene_AndExitQuits()
    {
        ToMainMenu();
        foreach (var (button, scene) in new[] { ("StarButton", "MenuStart"), ("BackButton", "MenuMain"), ("ShopButton", "MenuShop"),
            ("AchmntsDqfc", "MenuAchievementsdqfc"), ("SettingsButtton", "MenuSettings"), ("TutorialButton", "MenuTutor-pics") })
        {
            Do("click TransitionManager." + button, "frames 1");
            Assert.Equal(scene, Scene);
        }
        // The exit click makes Commands.Run return false and prints "quit".
        Assert.False(Commands.Run("click TransitionManager.ExitButton"));
        Assert.True(Printed("quit"));
    }

    [Fact]
    public void Shop_BuysThenSelectsASkin_TooFewLitresAnimate_AndTheVideoPays()
    {
        ToMainMenu();
        // Set before the shop opens, which reads the total for its label.
        PlayerPrefs.SetFloat("LetersWhole", 7.5f);
        Do("click TransitionManager.ShopButton", "frames 2");
        Assert.Equal("litres:7.5", C<Text>("letersShopMenu").text);
        // The first click on an unowned skin buys it for 3 litres (7.5 → 4.5), saves n3 as 10 and
        // removes its lock without selecting it; the second click selects it as PlateColor 3 at no
        // cost.
        Do("click ShopManager.blue3colorN3", "frames 1");
        Assert.Equal(10, PlayerPrefs.GetInt("n3"));
        Assert.Equal(4.5f, PlayerPrefs.GetFloat("LetersWhole"));
        Assert.False(O("lock3").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("PlateColor"));
        Do("click ShopManager.blue3colorN3", "frames 1");
        Assert.Equal(3, PlayerPrefs.GetInt("PlateColor"));
        Assert.Equal(4.5f, PlayerPrefs.GetFloat("LetersWhole"));
        Assert.True(O("platEcolor3").activeSelf);
        Assert.False(O("platEcolor1").activeSelf);

        // With 2.9 litres the gray skin is not bought, and the litres label animates instead.
        PlayerPrefs.SetFloat("LetersWhole", 2.9f);
        Do("frames 1", "click ShopManager.gray5colorN4");
        Assert.Equal(0, PlayerPrefs.GetInt("n4"));
        Assert.True(C<Animation>("letersShopMenu").isPlaying);

        // An ad that is not ready shows the failed notice, which hides within 160 frames, and pays
        // nothing.
        Do("click ShopManager.PlayAd", "frames 1");
        Assert.True(O("plusLitresAfterAdFailed").activeSelf);
        Assert.Equal(2.9f, PlayerPrefs.GetFloat("LetersWhole"));
        Do("frames 160");
        Assert.False(O("plusLitresAfterAdFailed").activeSelf);

        // A finished ad pays 1.2 litres (2.9 → 4.1) and shows its notice; a skipped one shows the
        // skip notice and pays nothing.
        Advertisement.MakeReadyForTest(ShowResult.Finished);
        Do("click ShopManager.PlayAd");
        Assert.Equal(4.1f, PlayerPrefs.GetFloat("LetersWhole"), 3);
        Assert.True(O("plusLitresAfterAd").activeSelf);
        Advertisement.MakeReadyForTest(ShowResult.Skipped);
        Do("click ShopManager.PlayAd");
        Assert.True(O("plusLitresAfterAdSkip").activeSelf);
        Assert.Equal(4.1f, PlayerPrefs.GetFloat("LetersWhole"), 3);
    }

    [Fact]
    public void Settings_SaveEachChoice_HighlightsAndLabelsFollow_AndResetsClearTheTotals()
    {
        ToMainMenu();
        PlayerPrefs.SetInt("CoinsWhole", 5);
        PlayerPrefs.SetFloat("MetersWhole", 5);
        PlayerPrefs.SetFloat("LetersWhole", 5);
        PlayerPrefs.SetFloat("Score", 5);
        PlayerPrefs.SetInt("TempForBigAd2", 3);
        PlayerPrefs.SetFloat("Tilt", 15);
        // Settings reads the saved Tilt of 15 into the slider when it opens.
        Do("click TransitionManager.SettingsButtton", "frames 2");
        Assert.Equal(15f, C<Slider>("slider2").value);
        // High quality saves level 2, highlights its button and dims the low one to 0.45. Touch
        // controls save Controls 1 and hide the tilt slider, yet the following SliderTilt 20 click
        // still saves 20.
        Do("click SettingsManager.GraphicsSetHight", "click SettingsManager.ChangeToUkrainian", "click SettingsManager.SoundOffB",
            "click SettingsManager.ControlbyTouch", "click SettingsManager.SliderTilt 20", "frames 1");
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.Equal(1f, C<Image>("buttonHight").color.a);
        Assert.Equal(0.45f, C<Image>("buttonLow").color.a);
        Assert.Equal("Мова:", C<Text>("language").text);
        Assert.Equal(1f, C<Image>("SoundOff").color.a);
        Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
        Assert.False(O("Slider").activeSelf);
        Assert.Equal(20f, PlayerPrefs.GetFloat("Tilt"));

        // The four resets zero the totals, which the main menu then shows in the chosen language,
        // and they leave the ad counter TempForBigAd2 at 3.
        Do("click SettingsManager.setToZeroCoins", "click SettingsManager.setToZeroMeters", "click SettingsManager.setToZeroLeters",
            "click SettingsManager.setToZeroScore", "click TransitionManager.BackButton", "frames 2");
        Assert.Equal("монети:0", C<Text>("coinsMainMenu").text);
        Assert.Equal("метри:0.0", C<Text>("metersMainMenu").text);
        Assert.Equal("лiтри:0.0", C<Text>("letersMainMenu").text);
        Assert.Equal("Рахунок:0", C<Text>("scoreMainMenu").text);
        Assert.Equal(3, PlayerPrefs.GetInt("TempForBigAd2"));
    }

    [Fact]
    public void AchievementsScreen_ShowsTheCoinsTotal()
    {
        // The achievements screen reads CoinsWhole when it opens, so the 42 set before the click
        // appears.
        ToMainMenu();
        PlayerPrefs.SetInt("CoinsWhole", 42);
        Do("click TransitionManager.AchmntsDqfc", "frames 2");
        Assert.Equal("coins:42", C<Text>("coinsAchivedqfcMenu").text);
    }
}
