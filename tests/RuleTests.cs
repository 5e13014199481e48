/*
 * Checks the game's rules against stored data: how city and country unlocks depend on coins and
 * stored places, how the result pays out and keeps records and best times, how timers and place
 * suffixes are shown, and when the out-of-fuel panel opens. Most tests set static state such as
 * Wallet and LockUnlockCountry before or instead of a race and then read it back. The Result
 * helper runs a race and waits through the second result panel so payout values can be checked.
 */
using System.Linq;
using Scripts.MenuControlerCS;
using Scripts.StoreAndRetrive;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class RuleTests
{
    /// <summary>
    /// Lists every city in play order, skipping the first entry of each country list, so index k
    /// lines up with LockUnlockCountry.loc_unlock[k].
    /// </summary>
    private static readonly string[] chain = Scenes.Countries.SelectMany(c => c.Skip(1)).ToArray();

    [Fact]
    public void EachCityUnlocksTheNextWithItsCoinsAndAStoredTopThreePlace()
    {
        Start();
        for (int k = 0; k < chain.Length; k++)
        {
            // The last city has no successor, so it checks itself.
            string next = k + 1 < chain.Length ? chain[k + 1] : chain[k];
            SetAndGetAutoData.setBoolean(next, false);
            Wallet.totlal_coins = LockUnlockCountry.loc_unlock[k];
            // Makes three calls per city with place 2. The first, with exactly the required coins,
            // still leaves the next city locked because no place is stored yet. The second, one
            // coin short, also leaves it locked. The third, with the exact amount, unlocks it.
            LockUnlockCountry.SetScoreAndTimePosition(chain[k], 0, 60, 2);
            Assert.False(SetAndGetAutoData.getBoolean(next), chain[k] + " with no stored place");
            Wallet.totlal_coins--;
            LockUnlockCountry.SetScoreAndTimePosition(chain[k], 0, 60, 2);
            Assert.False(SetAndGetAutoData.getBoolean(next), chain[k] + " short of coins");
            Wallet.totlal_coins++;
            LockUnlockCountry.SetScoreAndTimePosition(chain[k], 0, 60, 2);
            Assert.True(SetAndGetAutoData.getBoolean(next), chain[k]);
        }
        // A fourth place does not unlock California again after it has been relocked, even across
        // two calls.
        LockUnlockCountry.SetScoreAndTimePosition("NewYork", 0, 60, 4);
        SetAndGetAutoData.setBoolean("California", false);
        LockUnlockCountry.SetScoreAndTimePosition("NewYork", 0, 60, 4);
        Assert.False(SetAndGetAutoData.getBoolean("California"));
    }

    [Theory]
    [InlineData("USA", "California", 900, "colombia")]
    [InlineData("colombia", "Cano_Cristales", 900, "UK")]
    [InlineData("UK", "London", 900, "France")]
    [InlineData("France", "Versailes", 1800, "malaysia")]
    [InlineData("malaysia", "Kuala_Lumpur", 2700, "thailand")]
    [InlineData("thailand", "Pattaya", 3300, "indonesia")]
    [InlineData("indonesia", "Jakarta", 4000, "japan")]
    [InlineData("japan", "Kyoto", 5000, "china")]
    [InlineData("china", "Beijing", 6000, "India")]
    [InlineData("India", "Delhi", 7000, null)]
    public void ACountryUnlocksTheNextWithItsCoinsAndAFirstPlace(string country, string city, int coins, string next)
    {
        Start();
        SetAndGetSelected.selected_country_name = country;
        // Each city's stored place is a static pos_ property, set here by reflection.
        var place = typeof(LockUnlockCountry).GetProperty("pos_" + city);
        Wallet.totlal_coins = coins;
        // Second place with enough coins, and first place one coin short, both leave the next
        // country locked. First place with the full amount unlocks it, and India, which has no
        // next country, logs Complete the Game exactly once.
        place.SetValue(null, 2);
        LockUnlockCountry.Country_unlock_code();
        Wallet.totlal_coins = coins - 1;
        place.SetValue(null, 1);
        LockUnlockCountry.Country_unlock_code();
        Assert.False(next != null && SetAndGetAutoData.getBoolean(next));
        Wallet.totlal_coins = coins;
        LockUnlockCountry.Country_unlock_code();
        if (next == null) Assert.Equal(new[] { "Complete the Game" }, Log.ToArray().Where(l => l.StartsWith("Complete")));
        else Assert.True(SetAndGetAutoData.getBoolean(next));
    }

    /// <summary>The result's second panel paid out in a race on NewYork, the player fourth, a few seconds in.</summary>
    private static void Result(System.Action stored)
    {
        Race(stored);
        // The seven-second wait lets the second panel finish paying out.
        Play("click Next PanelAnimationController secondwinning_panel_In", "wait 7");
    }

    [Theory]
    [InlineData(0, 0, 30)]
    [InlineData(500, 300, 100)]
    [InlineData(500, 450, 0)]
    public void PayoutIsCappedAtTheCityCoinGoalOnceItsCoinsPassTheirShare(int cityCoins, int total, int paid)
    {
        // The race earns 30. With no city coins all 30 are paid; with 500 city coins, a total of
        // 300 receives 100 and a total of 450 receives nothing.
        Result(() => { LockUnlockCountry.lu_NewYork = cityCoins; Wallet.totlal_coins = total; });
        Assert.Equal("30", Text("TotalMatchCoin"));
        Assert.Equal("+" + paid, Text("add_coin_to_main"));
        Assert.Equal(total + paid, Wallet.totlal_coins);
    }

    [Theory]
    [InlineData(0, false, 30)]
    [InlineData(10, true, 30)]
    [InlineData(1000, false, 1000)]
    public void ANewRecordIsShownOnlyOverAnEarlierOne(int record, bool shown, int kept)
    {
        // A zero record is replaced by 30 without the panel, a record of 10 is beaten with the
        // panel shown, and a record of 1000 is kept.
        Result(() => PlayerPrefs.SetInt("New_RecNewYork", record));
        Assert.Equal(shown, Obj("NewRecord_panel").activeSelf);
        Assert.Equal(kept, PlayerPrefs.GetInt("New_RecNewYork"));
    }

    [Theory]
    [InlineData(0f, 0, false, 4)]
    [InlineData(1f, 2, true, 2)]
    [InlineData(999f, 5, false, 4)]
    public void TheBestTimeAndPlaceKeepTheBetterOrTheFirst(float time, int place, bool timeKept, int bestPlace)
    {
        // A stored time of 0 or 999 is replaced by the race time, between 1.5 and 10 seconds, and
        // places 0 and 5 become the race's 4. A time of 1 with place 2 is kept as it is.
        Result(() => { LockUnlockCountry.time_NewYork = time; LockUnlockCountry.pos_NewYork = place; });
        if (timeKept) Assert.Equal(time, LockUnlockCountry.get_Besttime("NewYork"));
        else Assert.InRange(LockUnlockCountry.get_Besttime("NewYork"), 1.5f, 10f);
        Assert.Equal(bestPlace, LockUnlockCountry.get_position("NewYork"));
    }

    [Fact]
    public void RaceTimerAndBestTimesShowMinutesSecondsAndHundredths()
    {
        Start(() => { LockUnlockCountry.time_NewYork = 83.456f; LockUnlockCountry.pos_NewYork = 2; });
        Play("wait 3", "touch 640 360");
        // Best times show two-digit minutes, seconds and truncated hundredths: 83.456 becomes
        // 01"23"45, and 83.05 keeps its leading zero as 05. Place 2 shows cup_image1.
        Assert.Equal("01\"23\"45", Text("besttime_text"));
        Assert.Equal("2", Text("pos_text"));
        Assert.Equal("cup_image1", Get<Image>("winning_img").sprite.name);
        LockUnlockCountry.time_NewYork = 83.05f;
        Play("touch 640 360");
        Assert.Equal("01\"23\"05", Text("besttime_text"));

        Play("click Play SceneManageControl LoadRaceScense", "wait 6");
        // The win panel leaves minutes unpadded, so 75.25 shows as 1"15"25.
        Get<WinandOvermenu>("PanelAnimationController").first_win_panel(1, 75.25f, "USA-NewYork");
        Assert.Equal("1\"15\"25", Text("best_time_txt"));
        Get<WinandOvermenu>("PanelAnimationController").first_win_panel(1, 75.05f, "USA-NewYork");
        Assert.Equal("1\"15\"05", Text("best_time_txt"));
        Play("wait 61");
        float t = Wallet.current_Time;
        // After 61 seconds the race timer shows minute 1, whole seconds mod 60, and the first two
        // digits of the three-digit milliseconds.
        Assert.Equal(("1", ((int)t % 60).ToString(), ((t * 1000) % 1000).ToString("000").Substring(0, 2)), (Text("minTxt"), Text("secTxt"), Text("msecTxt")));
    }

    [Fact]
    public void PlaceSuffixesAreStNdRdAndTh()
    {
        Race();
        Play("wait 0.1");
        Assert.Equal("4th", Text("LapPositionText") + Text("postionTxtPower"));
        string[] expected = { "3rd", "2nd", "1st" };
        for (int i = 1; i <= 3; i++)
        {
            Transform main = Obj("MainAuto").transform;
            // Putting the player 3 units ahead of Rival1, then Rival2, then Rival3 ranks it third,
            // second and then first, with current_pos equal to 4 minus i.
            main.position = new Vector3(0, 0, Obj("Rival" + i).transform.position.z + 3);
            Play("wait 0.05");
            Assert.Equal(expected[i - 1], Text("LapPositionText") + Text("postionTxtPower"));
            Assert.Equal(4 - i, Wallet.current_pos);
        }
    }

    [Fact]
    public void TheOutOfFuelPanelOpensOnlyWithNoTurboLeftAndTheAutoStopped()
    {
        Race();
        Play("enter MainAuto Turbo1", "click Accelerate MainAuto AccelerationUP", "wait 1");
        // Near-empty fuel shows Out of fuel. The panel stays shut while the collected turbo fires,
        // and it opens with its animation four seconds later.
        Get<Image>("fuel_fill_Img").fillAmount = 0.01f;
        Play("wait 0.5");
        Assert.Equal("Out of fuel", Text("fuel_msg"));
        Play("click Turbo MainAuto TurboUp", "wait 0.1");
        Assert.False(Obj("Out_fuel_panel").activeSelf);
        Play("wait 4");
        Assert.True(Obj("Out_fuel_panel").activeSelf);
        Assert.Equal("out_fuel_tank_ani_in", Anim("out_of_fuel_ani"));
    }
}
