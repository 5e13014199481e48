/*
 * Drives whole races through the scripted player and checks what can be seen afterwards: countdown
 * and pause timing, the player auto's controls, pickups and fuel, rival AI behaviour, placing and
 * laps, the result payout and unlocks, ads, control schemes and scenery. Each test begins with
 * Start or Race and then feeds command strings to Play. It reads scene objects back by name
 * through Obj, Get, Text and Anim, and also reads the shared Log list and static state such as
 * Wallet and RaceStart. Commands run in order, so each assertion depends on the waits, clicks and
 * pickups before it.
 */
using System.Linq;
using Scripts.AutoControlScripts;
using Scripts.LevelScripts;
using Scripts.StoreAndRetrive;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class RaceTests
{
    /// <summary>
    /// Reads the named object's position along the track; tests compare it before and after a wait
    /// to tell whether an auto moved and in which direction.
    /// </summary>
    private static float Z(string name) => Obj(name).transform.position.z;

    [Fact]
    public void CountdownStartsTheRaceAndPauseFreezesItUntilANewCountdown()
    {
        Start();
        // The menu needs three seconds and a screen touch before the Play button can load the race
        // scene; the one-second wait lands inside the countdown.
        Play("wait 3", "touch 640 360", "click Play SceneManageControl LoadRaceScense", "wait 1");
        // During the countdown time runs at 0.08 of normal and gamestart stays false; four more
        // seconds end it and restore a scale of 1.
        Assert.Equal(0.08f, Time.timeScale);
        Assert.True(Obj("aniobj").activeSelf);
        Assert.Equal("countdown", Anim("c_w_ani"));
        Assert.False(RaceStart.gamestart);
        Play("wait 4");
        Assert.True(RaceStart.gamestart);
        Assert.Equal(1, Time.timeScale);
        Play("wait 1");
        Assert.True(Get<Rigidbody>("Rival1").velocity.z > 0);
        Assert.Equal("1", Text("secTxt"));

        Play("click Pause MenuController PauseBtnProcess");
        // Takes a snapshot of game time, Rival1's position and the race clock at the moment of
        // pausing; one second later the first two must be unchanged.
        float frozen = Time.time, z = Z("Rival1"), raced = Wallet.current_Time;
        Play("wait 1");
        Assert.Equal(frozen, Time.time);
        Assert.Equal(z, Z("Rival1"));
        Assert.True(Obj("MainPausePanel").activeSelf);
        // Back does not resume at full speed: a new countdown runs at 0.2 for about two seconds,
        // then the scale returns to 1 and the race clock moves past its paused value.
        Play("click Back MenuController BackBtn", "wait 0.1");
        Assert.False(Obj("MainPausePanel").activeSelf);
        Assert.Equal(0.2f, Time.timeScale);
        Play("wait 2");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Wallet.current_Time > raced);
    }

    [Fact]
    public void DrivingAcceleratesBrakesSpendsTurboAndDrainsFuel()
    {
        Race();
        // Holding accelerate for one second reaches a displayed 100 and an engine pitch of 1.8.
        Play("click Accelerate MainAuto AccelerationUP", "wait 1");
        Assert.Equal("100", Text("SpeedTxt"));
        Assert.Equal(1.8f, Get<AudioSource>("Enginesound").pitch, 2);
        Play("click Brake MainAuto BrakingUP", "wait 0.1");
        // Braking shows skid trails and the brake light; releasing both pedals coasts to 0 within
        // three seconds and stops the trails.
        Assert.True(Get<TrailRenderer>("tireSkidMarkL").emitting && Obj("backlight").activeSelf);
        Play("click Brake MainAuto BrakingDown", "click Accelerate MainAuto AccelerationDown", "wait 3");
        Assert.Equal("0", Text("SpeedTxt"));
        Assert.False(Get<TrailRenderer>("tireSkidMarkL").emitting);
        float z = Z("MainAuto");
        // Reverse must move the auto more than one unit back along z in half a second.
        Play("click Reverse MainAuto ReverseUP", "wait 0.5");
        Assert.True(Z("MainAuto") < z - 1);

        // With no turbo collected, pressing turbo only logs an empty wallet and leaves the effect
        // off. Picking up Turbo1 first lets the press spend it, so the count drops to 0 and the
        // effect lasts about two seconds.
        Play("click Turbo MainAuto TurboUp");
        Assert.Contains("wallet 0", Log);
        Assert.False(Get<ParticleSystem>("turboeffect").emission.enabled);
        Play("enter MainAuto Turbo1", "click Turbo MainAuto TurboUp");
        Assert.Equal(0, Wallet.match_turbo);
        Assert.True(Get<ParticleSystem>("turboeffect").emission.enabled);
        Play("wait 2.1");
        Assert.False(Get<ParticleSystem>("turboeffect").emission.enabled);

        // Key L plays the hit effect; switching to the inside camera also moves MoveFuleLoc onto
        // UILocFuel's position.
        Play("key L", "click View CameraControl Change_Camera_view");
        Assert.True(Get<ParticleSystem>("PowerHit1").isPlaying);
        Assert.True(Obj("CameraIn").activeSelf && !Obj("CameraOut").activeSelf);
        Assert.Equal(Obj("MoveFuleLoc").transform.position.ToString(), Obj("UILocFuel").transform.position.ToString());

        // Thirty more seconds of driving drain enough fuel for the low-fuel message.
        Play("wait 30");
        Assert.Equal("Fuel Low", Text("fuel_msg"));
    }

    [Fact]
    public void PickupsAreCountedAndHiddenAndTheFuelBarRisesByAFifth()
    {
        Race();
        // Coins spin over time, so the y angle must differ after nine seconds.
        float coinTurn = Obj("Coin1").transform.eulerAngles.y;
        Play("wait 9");
        Assert.NotEqual(coinTurn, Obj("Coin1").transform.eulerAngles.y);
        float fuel = Get<Image>("fuel_fill_Img").fillAmount;
        // Each pickup adds one to its own match counter and hides its object; the fuel tank raises
        // the bar by 0.2, for example from 0.5 to 0.7.
        Play("enter MainAuto Coin1", "enter MainAuto FuelTank1", "enter MainAuto Turbo1");
        Assert.Equal((1, 1, 1), (Wallet.match_coins, Wallet.match_fueltank, Wallet.match_turbo));
        Assert.False(Obj("Coin1").activeSelf || Obj("FuelTank1").activeSelf || Obj("Turbo1").activeSelf);
        Assert.Equal(fuel + 0.2f, Get<Image>("fuel_fill_Img").fillAmount, 4);
        Assert.True(Get<ParticleSystem>("coin_ps").isPlaying);

        // A second tank caps the bar at exactly 1. Crossing the start and finish line shows the
        // collected tanks again for the next lap.
        Play("enter MainAuto FuelTank2");
        Assert.Equal(1, Get<Image>("fuel_fill_Img").fillAmount);
        Play("enter MainAuto StartAndFinishController");
        Assert.True(Obj("FuelTank1").activeSelf && Obj("FuelTank2").activeSelf);

        // playCoin starts the coin trail and the side animations for both coins and fuel.
        Play("click Coin CoinEffects playCoin");
        Assert.True(Get<TrailRenderer>("c_left").enabled);
        Assert.Equal("CoinRightAnim", Anim("coin_right"));
        Assert.Equal("TurboLeft", Anim("fuelleft"));
    }

    [Fact]
    public void AIAutosBrakeAtAnObstacleTurnFromASideHitAndBounceOffWalls()
    {
        Race();
        Assert.True(Get<Rigidbody>("Rival1").velocity.z > 0);
        // Runs at most 600 frames until Rival1 logs its obstacle message. At that point it must
        // have its brake light on, no sideways speed, and a position between z 235 and 250.
        for (int i = 0; i < 600 && !Log.Contains("helloRival1"); i++) Player.Frame();
        Assert.True(Get<AIInputController>("Rival1").backlight.activeSelf);
        Assert.Equal(0, Get<Rigidbody>("Rival1").velocity.x);
        Assert.InRange(Z("Rival1"), 235, 250);
        // Within 0.05 s braking cuts forward speed by more than 2; half a second later Rival1 is
        // past z 260 and back within 1 of cruising speed.
        float cruise = Get<Rigidbody>("Rival1").velocity.z;
        Play("wait 0.05");
        Assert.True(Get<Rigidbody>("Rival1").velocity.z < cruise - 2);
        Play("wait 0.5");
        Assert.True(Z("Rival1") > 260 && Get<Rigidbody>("Rival1").velocity.z > cruise - 1);

        while (!Get<AIInputController>("Rival3").backlight.activeSelf) Player.Frame();
        // One frame after Rival3's brake light comes on, Rival3 must be steering while Rival1
        // still drives straight.
        Player.Frame();
        Assert.NotEqual(0, Obj("Rival3").GetComponentsInChildren<WheelCollider>()[0].steerAngle);
        Assert.Equal(0, Obj("Rival1").GetComponentsInChildren<WheelCollider>()[0].steerAngle);

        while (Z("Rival2") < 410) Player.Frame();
        // Once Rival2 passes z 410 it is pushed toward negative x, while Rival3 has reached path
        // node 2. A second later Rival2's sideways speed has settled between -0.2 and 0 and its
        // forward speed has recovered.
        Assert.True(Get<Rigidbody>("Rival2").velocity.x < 0);
        Assert.Equal(2, Get<AICarEngine>("Rival3").currentNode);
        Play("wait 1");
        Assert.InRange(Get<Rigidbody>("Rival2").velocity.x, -0.2f, 0);
        Assert.True(Get<Rigidbody>("Rival2").velocity.z > cruise - 1);

        // Hitting the inner wall throws Rival3 sideways at 60 and sets its left flag. The flag
        // clears within a second, leaving the auto turned away from zero but still facing mostly
        // forward, with forward z above 0.5.
        Play("hit Rival3 InnerWall");
        Assert.Equal(60, Get<Rigidbody>("Rival3").velocity.x, 3);
        Assert.True(Get<AICarEngine>("Rival3").slerbool_L);
        Play("wait 1");
        Assert.False(Get<AICarEngine>("Rival3").slerbool_L);
        Assert.NotEqual(0, Obj("Rival3").transform.eulerAngles.y);
        Assert.True(Obj("Rival3").transform.forward.z > 0.5f);
        // Hitting the inner barrier sets the shared leftside flag.
        Play("hit Rival3 InnerBarrier");
        Assert.True(InputController.leftside);
    }

    [Fact]
    public void PlaceFollowsProgressAndThreeLapsEndTheRace()
    {
        Race();
        // At the start the player is fourth. Four seconds of accelerating put it first and at the
        // head of Allposition, still on lap 1 of 3.
        Play("wait 0.1");
        Assert.Equal(("4", "th"), (Text("LapPositionText"), Text("postionTxtPower")));
        Play("click Accelerate MainAuto AccelerationUP", "wait 4");
        Assert.Equal(("1", "st"), (Text("LapPositionText"), Text("postionTxtPower")));
        Assert.Equal("MainAuto", Get<PositionAndLap>("StoreandRetriveController").Allposition[0]);
        Assert.Equal("1/3", Text("LapText"));

        // A lap counts only after the N1 to N3 markers and then the start and finish controller.
        // Each pass updates the lap message; the third pass ends the race as a win, clears
        // gamestart and opens the first win panel with place 1.
        Play("enter MainAuto N1", "enter MainAuto N2", "enter MainAuto N3", "wait 0.1", "enter MainAuto StartAndFinishController");
        Assert.Equal("2 Lap left", Text("Lap_message"));
        Play("enter MainAuto N1", "enter MainAuto N2", "enter MainAuto N3", "wait 0.1", "enter MainAuto StartAndFinishController", "wait 0.1");
        Assert.Equal("Final Lap", Text("Lap_message"));
        Assert.Equal("2/3", Text("LapText"));
        Play("enter MainAuto N1", "enter MainAuto N2", "enter MainAuto N3", "wait 0.1", "enter MainAuto StartAndFinishController");
        Assert.Equal("Game Win", Text("Lap_message"));
        Assert.False(RaceStart.gamestart);
        Assert.True(Obj("firstWinpanel_main").activeSelf);
        Assert.Equal("1", Text("pos_txt"));
    }

    [Fact]
    public void ProgressIsMeasuredFromThePathPosMarkers()
    {
        Race();
        // AutoDist must equal the straight distance from the auto to marker P1 after the auto
        // enters N1.
        Play("enter MainAuto N1", "wait 0.1");
        AImapIcons icons = Get<AImapIcons>("MainAuto");
        Assert.Equal(Vector3.Distance(Obj("MainAuto").transform.position, Obj("P1").transform.position), icons.AutoDist, 2);
    }

    [Fact]
    public void ResultPaysThePlacePrizeCoinsAndDoubledTanksAndStoresTheBest()
    {
        // Builds a semicolon-separated list of twelve pickups, Coin1 to Coin12, for the first lap.
        string coins = string.Join(";", Enumerable.Range(1, 12).Select(i => "enter MainAuto Coin" + i));
        Race();
        Play("click Accelerate MainAuto AccelerationUP", "wait 2");
        // Laps takes extra commands for each lap; tanks 1 and 2 can be taken again on lap two
        // because the finish line showed them again, making five tanks in all.
        Laps(coins + ";enter MainAuto FuelTank1;enter MainAuto FuelTank2;enter MainAuto FuelTank3", "enter MainAuto FuelTank1;enter MainAuto FuelTank2");
        Assert.Equal("150/150", Text("Coins0"));
        Assert.Equal(("12", "10"), (Text("Coins1"), Text("Coins2")));
        // The 172 is the 150 first-place prize plus 12 coins plus 10 for five tanks at two each.
        // It is paid into the wallet and stored as the city record, and place 1 and the race time
        // become NewYork's best.
        Assert.Equal("172", Text("TotalMatchCoin"));
        Assert.Equal(172, Wallet.totlal_coins);
        Assert.Equal("172", Text("TotalCoins"));
        Assert.Equal("+172", Text("add_coin_to_main"));
        Assert.Equal(1, LockUnlockCountry.get_position("NewYork"));
        Assert.Equal(Wallet.current_Time, LockUnlockCountry.get_Besttime("NewYork"));
        Assert.Equal(172, PlayerPrefs.GetInt("New_RecNewYork"));
        // The finish screenshot is logged under the city name, the duplicate buttons stay hidden,
        // and GameScored is cleared.
        Assert.Contains(Log, l => l.StartsWith("Screenshot captured: ") && l.EndsWith("NewYork_finish.png"));
        Assert.False(Obj("duplic_Buttons0").activeSelf);
        Assert.False(RaceStart.GameScored);
    }

    [Fact]
    public void WinningUnlocksTheNextCityAndCountryAndReportsAchievements()
    {
        // Starting with 900 coins lets a first place unlock both the next city, California, and
        // the next country, colombia, and report achievement progress.
        Race(() => Wallet.totlal_coins = 900);
        Play("click Accelerate MainAuto AccelerationUP", "wait 2");
        Laps();
        Assert.True(SetAndGetAutoData.getBoolean("California"));
        Assert.True(SetAndGetAutoData.getBoolean("colombia"));
        Assert.Contains("YOUR_ACHIEVEMENT_ID_03", GooglePlayGames.PlayGamesPlatform.Instance.progress.Keys);
    }

    [Fact]
    public void AdsShowABannerUnlessRemovedAndARewardedVideoAfterTheRace()
    {
        // With adds stored as true, the menu logs no banner and adremoveObj stays hidden.
        Start(() => SetAndGetAutoData.setBoolean("adds", true));
        Play("wait 0.1");
        Assert.DoesNotContain("Ads: BannerView shown", Log);
        Assert.False(Obj("adremoveObj").activeSelf);

        // A race shows the banner. After the laps the log shows, in this order, a rewarded video
        // shown, an interstitial shown and a fresh rewarded video loaded.
        Race();
        Assert.Contains("Ads: BannerView shown", Log);
        Laps();
        int shown = Log.IndexOf("Ads: RewardBasedVideoAd shown");
        Assert.True(shown >= 0);
        Assert.True(Log.IndexOf("Ads: InterstitialAd shown", shown) > shown);
        Assert.True(Log.IndexOf("Ads: RewardBasedVideoAd loaded for unexpected_platform", shown) > shown);
    }

    [Fact]
    public void EachControlSchemeStoresAutoAccelAndShowsItsPadAndTiltSteers()
    {
        Race();
        // Each scheme id from 0 to 3 is stored as gamepadtype, turns AutoAccel on for every id
        // except 0, and shows only its own VJ_GamePad.
        for (int id = 0; id < 4; id++)
        {
            Play("click Pads MenuController ChangeTheController " + id);
            Assert.Equal(id != 0, SetAndGetAutoData.getBoolean("AutoAccel"));
            Assert.Equal(id, SetAndGetAutoData.gamepadtype);
            for (int pad = 0; pad < 4; pad++) Assert.Equal(pad == id, Obj("VJ_GamePad" + pad).activeSelf);
        }
        // A tilt of -0.5 steers left, 0.5 steers right and 0 clears both; under scheme 1 tilting
        // no longer steers.
        Play("tilt -0.5", "wait 0.1");
        Assert.True(InputController.TurnLeft);
        Play("tilt 0.5", "wait 0.1");
        Assert.True(InputController.TurnRight);
        Play("tilt 0", "wait 0.1");
        Assert.False(InputController.TurnLeft || InputController.TurnRight);
        Play("click Pads MenuController ChangeTheController 1", "tilt -0.5", "wait 0.1");
        Assert.False(InputController.TurnLeft);
    }

    [Fact]
    public void SceneryMovesLayersSizesTheGridDrawsTheWaypointLoopAndSmokes()
    {
        Start();
        Play("wait 0.1");
        // The country grid cells are sized 200 by 200.
        Assert.Equal(new Vector2(200, 200).ToString(), Get<GridLayoutGroup>("CountryGrid").cellSize.ToString());
        // Moving the camera two units on x moves Layer-1 by 1 and Layer-2 by 1.6, so the two
        // layers follow at 0.5 and 0.8 of the camera's movement.
        Camera.main.transform.position += new Vector3(2, 0, 0);
        Play("wait 0.02");
        Assert.Equal(1, Obj("Layer-1").transform.localPosition.x, 3);
        Assert.Equal(1.6f, Obj("Layer-2").transform.localPosition.x, 3);

        Play("wait 3", "touch 640 360", "click Play SceneManageControl LoadRaceScense", "wait 6");
        // The entry eight from the end of the log must be the gizmo line from (0, 0, 900) back to
        // (0, 0, 0), which closes the waypoint loop.
        Obj("Path").SendMessage("OnDrawGizmos");
        Assert.StartsWith("Gizmos line (0, 0, 900) -> (0, 0, 0)", Log[Log.Count - 8]);
        // Key C spawns exactly one Smoke object, which is gone within 0.6 seconds.
        Play("key C");
        Assert.Single(Player.Objects, o => o.name.StartsWith("Smoke"));
        Play("wait 0.6");
        Assert.DoesNotContain(Player.Objects, o => o.name.StartsWith("Smoke"));

        // The background camera drifts on x while racing; turning the auto to 355 degrees makes it
        // move toward larger x.
        float x = Obj("BGcamera").transform.position.x;
        Play("wait 0.1");
        Assert.NotEqual(x, Obj("BGcamera").transform.position.x);
        Obj("MainAuto").transform.eulerAngles = new Vector3(0, 355, 0);
        x = Obj("BGcamera").transform.position.x;
        Play("wait 0.1");
        Assert.True(Obj("BGcamera").transform.position.x > x);
    }
}
