/*
 * Keeps the player's name, match pickups, coin total, race result and audio levels as static
 * properties backed by PlayerPrefs. Values therefore persist between sessions, and every read or
 * write goes to PlayerPrefs. Start resets the three per-match pickup counters to 0 and stores the
 * racer name; DestroyCoins then raises those counters one pickup at a time.
 */
using UnityEngine;

public class Wallet : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
        Debug.Log(totlal_coins + "wloo");
        match_coins = 0;
        match_fueltank = 0;
        match_turbo = 0;
        Raceer_name = "Tuk Tuk AutoRacer";
	}

	// Update is called once per frame
	void Update ()
	{

	}

    public static string Raceer_name
    {
        set { PlayerPrefs.SetString("player_name", value); }
        get { return PlayerPrefs.GetString("player_name"); }
    }

    /// <summary>
    /// Each counter reads 0 when its key was never saved, so the first increment on an empty store
    /// gives 1.
    /// </summary>
    public static int match_coins
    {
        set { PlayerPrefs.SetInt("Coins", value); }
        get { return PlayerPrefs.GetInt("Coins"); }
    }

    public static int match_fueltank
    {
        set { PlayerPrefs.SetInt("Fuel", value); }
        get { return PlayerPrefs.GetInt("Fuel"); }
    }

    public static int match_turbo
    {
        set { PlayerPrefs.SetInt("Turbo", value); }
        get { return PlayerPrefs.GetInt("Turbo"); }
    }

    public static int totlal_coins
    {
        set { PlayerPrefs.SetInt("Total", value); }
        get { return PlayerPrefs.GetInt("Total"); }
    }

    public static int current_pos
    {
        set { PlayerPrefs.SetInt("current_pos", value); }
        get { return PlayerPrefs.GetInt("current_pos"); }
    }

    /// <summary>
    /// The property name differs from its key: the value is stored under current_best.
    /// </summary>
    public static float current_Time
    {
        set { PlayerPrefs.SetFloat("current_best", value); }
        get { return PlayerPrefs.GetFloat("current_best"); }
    }

    /// <summary>
    /// Stored under the key current_match.
    /// </summary>
    public static int current_match_win_coin
    {
        set { PlayerPrefs.SetInt("current_match", value); }
        get{ return PlayerPrefs.GetInt("current_match"); }
    }

    public static float Game_volume
    {
        set { PlayerPrefs.SetFloat("game_volume", value); }
        get { return PlayerPrefs.GetFloat("game_volume"); }
    }

    public static float Game_music
    {
        set { PlayerPrefs.SetFloat("game_music", value); }
        get { return PlayerPrefs.GetFloat("game_music"); }
    }
    
    public static float Game_Engine
    {
        set { PlayerPrefs.SetFloat("game_engine", value); }
        get { return PlayerPrefs.GetFloat("game_engine"); }
    }
}
