/*
 * xUnit tests run the menu scene through Game's helpers and check what the menu shows and stores.
 * Each test opens with Start, which restores every static field to its startup value and resets
 * Player and the log. Start then applies the optional stored-data action before Menu loads. Play
 * feeds input lines to the player loop in order. Assertions then read objects, texts, animator
 * states, stored flags, the log and the purchase and Play Games stubs.
 */
using System.Linq;
using Scripts.StoreAndRetrive;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>
/// All tests share the static state of Player and the game scripts, which is why Game.cs turns off
/// parallel test runs.
/// </summary>
public class MenuTests
{
    [Fact]
    public void FirstLaunchSelectsUsaAndATouchOpensTheTrackOrTheLock()
    {
        Start();
        Play("wait 3");
        Assert.Equal("USA", SetAndGetSelected.selected_country_name);
        Assert.True(SetAndGetAutoData.getBoolean("NewYork"));
        Assert.Equal("<<   USA   >>", Text("Country_name_txt"));

        // A touch away from 640 360 brings up the lock message with its 400 price instead of the
        // track panel. After Ok, a touch at 640 360 opens the NewYork track panel.
        Play("touch 890 360");
        Assert.Equal("unlock_msg", Anim("lock_ani"));
        Assert.Equal("400", Text("unlock_amount"));
        Assert.True(Obj("button_lock").activeSelf);
        Assert.False(Obj("Trackselectionpanel").activeSelf);

        Play("click Ok CountrySelect Ok_lock", "touch 640 360");
        Assert.True(Obj("Trackselectionpanel").activeSelf);
        Assert.Equal("NewYork", Text("state_name_txt"));
        Assert.Equal("3", Text("lap_text"));
        Assert.Equal("2 miles", Text("miles_text"));
        Assert.Equal("NewYork", SetAndGetSelected.selected_state_name);

        // One step back from USA shows India at 9000, and one step forward returns to USA, by
        // which time the lock animator is at unlock_msg_out.
        Play("click Previous CountrySelect Privous_country");
        Assert.Equal("<<   India   >>", Text("Country_name_txt"));
        Assert.Equal("9000", Text("unlock_amount"));
        Play("click Next CountrySelect NextCountry");
        Assert.Equal("<<   USA   >>", Text("Country_name_txt"));
        Assert.Equal("unlock_msg_out", Anim("lock_ani"));

        // Yes must end in a quit request, which shows as Player.QuitRequested.
        Play("key Escape");
        Assert.True(Obj("ExitPanel").activeSelf);
        Play("click Yes CountrySelect ExitYes");
        Assert.True(Player.QuitRequested);
    }

    /// <summary>
    /// This gives the material name on the first child's Renderer, which is how a trophy's colour
    /// is read.
    /// </summary>
    private static string Cup(string state) => GameObject.Find(state).transform.GetChild(0).GetComponent<Renderer>().material.name;

    [Fact]
    public void TrophiesTakeTheColourOfThePlaceOrTheLock()
    {
        Start();
        Assert.Equal("cup_mat3", Cup("NewYork"));
        Assert.Equal("cup_mat4", Cup("California"));
        Assert.Equal(new Vector3(0, 1, 0.56f).ToString(), Obj("click_here").transform.position.ToString());

        // Start clears the prefs, then stores these values before Menu loads, so the trophies are
        // built from them. Places 2 and 1 give cup_mat1 and cup_mat0, one below the place.
        Start(() => { PlayerPrefs.SetInt("pos_newyork", 2); SetAndGetAutoData.setBoolean("California", true); PlayerPrefs.SetInt("pos_california", 1); });
        Assert.Equal("cup_mat1", Cup("NewYork"));
        Assert.Equal("cup_mat0", Cup("California"));
    }

    [Fact]
    public void GarageShowsTheNextAutoAndSavesOnlyAnUnlockedOne()
    {
        Start();
        // One step on from the first auto reaches a locked one. Its price shows, and
        // selected_Auto_id stays 0.
        Play("wait 1", "click Next Garage nextAuto");
        Assert.Equal("Valtteri Bottas (Finland)", Text("Autoname_txt"));
        Assert.Equal("105 km/h", Text("Top_speed_txt"));
        Assert.Equal(0.35f, Get<Image>("Auto_red_percent0").fillAmount, 3);
        Assert.Equal("Auto_mat1", Get<Renderer>("Auto_body").material.name);
        Assert.True(Obj("lock_img").activeSelf && Obj("Buy_btn").activeSelf);
        Assert.Equal("1.99", Text("doller_amount"));
        Assert.Equal(0, SetAndGetSelected.selected_Auto_id);

        Play("click Previous Garage previousAuto");
        Assert.Equal("Lewis Hamilton (British)", Text("Autoname_txt"));
        Assert.False(Obj("lock_img").activeSelf);
    }

    /// <summary>
    /// This gives each auto's ring slot, in Scenes.Autos order.
    /// </summary>
    private static int[] Slots() =>
        Scenes.Autos.Select(a => GameObject.Find(a).GetComponent<AutoDetails>().current_index()).ToArray();

    [Fact]
    public void GarageRingKeepsItsOrderWhenTheMenuIsLoadedAgain()
    {
        Start();
        Assert.Equal(new[] { 0, 9, 8, 7, 6, 5, 4, 3, 2, 1 }, Slots());
        Play("wait 1", "click Previous Garage previousAuto");
        Assert.Equal("Fernando Alonso (Spain)", Text("Autoname_txt"));
        Play("click Next Garage nextAuto", "click Next Garage nextAuto", "click Next Garage nextAuto");
        // Player.Load, unlike Start, keeps static fields and prefs. After one step back and three
        // forward, the reloaded ring must keep the same slots.
        int[] before = Slots();
        Player.Load("Menu");
        Assert.Equal(before, Slots());
        Play("wait 1", "click Next Garage nextAuto");
        Assert.Equal("Max Verstappen (Netherland)", Text("Autoname_txt"));
    }

    [Fact]
    public void BuyingThroughTheStoreUnlocksOnlyWhenPaidAndTheRaceButtonOffersProFuel()
    {
        Start();
        Play("wait 1", "click Next Garage nextAuto", "click Buy Garage Buy_this_Auto");
        Assert.False(SetAndGetAutoData.getBoolean("Valtteri Bottas (Finland)"));
        // Player.Reset clears UnityPurchasing.Pays on every Start, so this buy is declined and
        // logged, and the auto stays locked.
        Assert.Contains("Purchase failed: Valtteri Bottas (Finland) PaymentDeclined", Log);

        // Without pro fuel, the Race button opens the fuel offer and the scene stays Menu.
        Play("click Race ProPurchase show_the_pro_fuel_purchase", "click Pro ProPurchase Show_the_pro_purchase_Game", "wait 0.1");
        Assert.True(Obj("fuel_purchase_panel").activeSelf);
        Assert.True(Obj("Pro_Purchased_Panel").activeSelf);
        Assert.Equal("Menu", Player.Scene);

        UnityPurchasing.Pays = true;
        // Once paid, the buy unlocks the auto, and stepping away and back selects it as id 1.
        Play("click Buy Garage Buy_this_Auto", "click Next Garage nextAuto", "click Previous Garage previousAuto");
        Assert.True(SetAndGetAutoData.getBoolean("Valtteri Bottas (Finland)"));
        Assert.Equal(1, SetAndGetSelected.selected_Auto_id);

        SetAndGetAutoData.setBoolean(Purchase.pro_fuel_ID, true);
        // The wait gives the frame end at which Player loads a scene asked for with
        // SceneManager.LoadScene.
        Play("click Race ProPurchase show_the_pro_fuel_purchase", "wait 0.1");
        Assert.Equal("Race", Player.Scene);
    }

    [Fact]
    public void TheMenuSetsAutoAccelFromTheStoredScheme()
    {
        // Player calls Start on the first frame, not at load. The wait therefore lets the scripts'
        // Start run before AutoAccel is read.
        Start(() => SetAndGetAutoData.gamepadtype = 2);
        Play("wait 0.1");
        Assert.True(SetAndGetAutoData.getBoolean("AutoAccel"));

        Play("click Pads ControlSettings ChangeTheController 0");
        Assert.False(SetAndGetAutoData.getBoolean("AutoAccel"));
        Assert.Equal(0, SetAndGetAutoData.gamepadtype);
    }

    [Fact]
    public void SoundSlidersStoreAndLabelTheVolumeAndALoadRestoresIt()
    {
        Start();
        // A volume of 0.5 gives the label 50, that is, the value × 100. Each value also reaches
        // its AudioSource.
        Play("click volume_range AudiomanagerController OnSliderValueChange_Mainmenu_volume 0.5",
            "click Engine_range AudiomanagerController OnSliderValueChange_Mainmenu_Engine 0.25");
        Assert.Equal(0.5f, Wallet.Game_volume);
        Assert.Equal("50", Text("volume_txt"));
        Assert.Equal(0.5f, Get<AudioSource>("Menubackgroundmusic").volume);
        Assert.Equal(0.25f, Get<AudioSource>("Enginesound").volume);

        // After the reload, the sliders, the engine label and the engine source come back at the
        // stored values with no new move.
        Player.Load("Menu");
        Assert.Equal(0.5f, Get<Slider>("volume_range").value);
        Assert.Equal(0.25f, Get<Slider>("Engine_range").value);
        Assert.Equal("25", Text("Engine_txt"));
        Assert.Equal(0.25f, Get<AudioSource>("Enginesound").volume);

        // While paused, the crash sound does not start. After Resume, the same click plays it.
        Play("click Music AudiomanagerController MenuBackgroundPlay", "click Pause AudiomanagerController Pause_All_sound");
        Assert.False(Get<AudioSource>("Menubackgroundmusic").isPlaying);
        Play("click Crash AudiomanagerController AutoCrashSound");
        Assert.False(Get<AudioSource>("crashesound").isPlaying);
        Play("click Resume AudiomanagerController Resume_All_sound", "click Crash AudiomanagerController AutoCrashSound");
        Assert.True(Get<AudioSource>("crashesound").isPlaying);
    }

    [Fact]
    public void SettingsPanelsSlideOutTheShownPanelAndInTheChosenOne()
    {
        Start();
        // Each panel button slides the shown panel out and the chosen one in, and it changes the
        // status line.
        Play("wait 0.1", "click Settings MenuPanelController selectAnim");
        Assert.Equal("Connect Settings", Text("status"));
        Play("click Sound MenuPanelController animState Sound");
        Assert.Equal("ContentPanelOut", Anim("content"));
        Assert.Equal("SoundPanelIn", Anim("sound"));
        Assert.True(Obj("soundpanel").activeSelf);
        Assert.Equal("Volume Settings", Text("status"));

        Play("click Controll MenuPanelController animState Controll");
        Assert.Equal("SoundPanelOut", Anim("sound"));
        Assert.Equal("ControlIn", Anim("ctr_style"));
        Assert.Equal("Controll Settings", Text("status"));

        Play("click Login MenuPanelController gStatus");
        Assert.Equal("glogin0", Get<Image>("gImg").sprite.name);
    }

    [Fact]
    public void PlayGamesSignsInAndOutAndReportsTheTotalCoins()
    {
        Start(() => Wallet.totlal_coins = 250);
        // After 1.1 s the player shows as signed in, with LogOut and glogin1. Each G_btn_process
        // then toggles that state, and the first one logs the sign-out.
        Play("wait 1.1", "click G MenuPanelController gStatus");
        Assert.Equal("LogOut", Text("G_plusText"));
        Assert.Equal("glogin1", Get<Image>("gImg").sprite.name);
        Play("click G GooglePlay G_btn_process", "click G MenuPanelController gStatus");
        Assert.Equal("LogIn", Text("G_plusText"));
        Assert.Equal("glogin0", Get<Image>("gImg").sprite.name);
        Assert.Contains("Play Games: signed out", Log);
        Play("click G GooglePlay G_btn_process", "click Leaderboard GooglePlay leaderUpdated", "click G MenuPanelController gStatus");
        Assert.Equal("LogOut", Text("G_plusText"));
        Assert.Equal("glogin1", Get<Image>("gImg").sprite.name);
        // The leaderboard receives the 250 stored coins, and showing it is the last log line.
        Assert.Equal(250, GooglePlayGames.PlayGamesPlatform.Instance.scores["YOUR_LEADERBOARD_ID"]);
        Assert.Equal("Play Games: leaderboard screen shown", Log.Last());

        Play("click Achievements GooglePlay AchiveUpdate");
        // AchiveUpdate reports progress for exactly one achievement.
        Assert.Equal(new[] { "YOUR_ACHIEVEMENT_ID_NEW_DELHI" }, GooglePlayGames.PlayGamesPlatform.Instance.progress.Keys);
    }
}
