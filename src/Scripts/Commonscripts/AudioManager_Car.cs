/*
 * Holds the car game's audio sources and gives UI and game code methods to play, stop, pause and
 * resume them, plus slider handlers that set volumes. Volume levels are kept in static fields on
 * Wallet. Awake copies them back into the sliders and percentage labels, and each slider handler
 * writes its value to Wallet, updates its label and applies it to its sources. A static crash flag
 * is cleared by the stop and pause methods and set again by resume, so AutoCrashSound stays silent
 * in between.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.Commonscripts
{
public class AudioManager_Car : MonoBehaviour {

	public AudioSource Playbackgroundmusic;
	public AudioSource Menubackgroundmusic;
	public AudioSource Enginesound;
	public AudioSource crashesound; 
	public AudioSource ButtonSound;

	public AudioSource coinSound; 
	public AudioSource turboSound;
	public AudioSource fuelSound;

	public Slider volume_range;
	public Slider Engine_range;
	public Slider music_range;
	public Text volume_txt;
	public Text Engine_txt;
	public Text music_txt;
	void Awake()
	{
		// A Game_volume of zero is treated as unset, so the sliders keep their scene values; a
		// saved master volume of exactly 0 is skipped the same way.
		if (Wallet.Game_volume != 0) {
			volume_range.value = Wallet.Game_volume;
			Engine_range.value = Wallet.Game_Engine;
			music_range.value = Wallet.Game_music;
			// Labels show whole percents, truncated rather than rounded: 0.756 shows as 75.
			volume_txt.text = "" + (int)(Wallet.Game_volume * 100);
			Engine_txt.text = "" + (int)(Wallet.Game_Engine * 100);
			music_txt.text = "" + (int)(Wallet.Game_music * 100);
			Debug.Log (Wallet.Game_music + "hai" + Wallet.Game_volume);
		}
	}
	
	void Start () {
		
	}

	public void BackgroundonPlay()
	{
		Playbackgroundmusic.Play ();
	}
	public void BackgroundonStop()
	{
		Playbackgroundmusic.Stop ();
	}
	public void MenuBackgroundPlay()
	{
		Menubackgroundmusic.Play ();
	}
	public void MenuBackgroundstop()
	{
		Menubackgroundmusic.Stop ();
	}
	public void MenuButtonClickPlay()
	{
		ButtonSound.Play ();
	}
	public void AutoEngineSoundPlay()
	{
		Enginesound.Play ();
	}
	public void AutoStartPlay()
	{
	}
	/// <summary>
	/// Being static, the flag is shared by every instance and keeps its value across scene loads.
	/// </summary>
	public static bool crashsounOn_off = true;
	public void AutoCrashSound()
	{
		if (crashsounOn_off == true) {
			crashesound.Play ();
		}
	}
	public void AutoCrashSoundstop()
	{
		crashesound.Stop ();
	}
	public void Button_click()
	{
		ButtonSound.Play ();
	}
	public void Coin_collect()
	{
		coinSound.Play ();
	}
	public void fuel_collect()
	{
		fuelSound.Play ();
	}
	public void turbo_collect()
	{
		turboSound.Play ();
	}
	public void stop_All_sound()
	{
		Playbackgroundmusic.Stop ();
		Enginesound.Stop ();
		Menubackgroundmusic.Stop ();
        // Keeps AutoCrashSound silent until Resume_All_sound sets the flag back to true.
        crashsounOn_off = false;
		crashesound.Stop ();
		fuelSound.Stop ();
		ButtonSound.Stop ();
		coinSound.Stop ();
		turboSound.Stop ();
	}
	public void Pause_All_sound()
	{
		Playbackgroundmusic.Pause ();
		Enginesound.Pause ();
		Menubackgroundmusic.Pause ();
		crashesound.Pause ();
        crashsounOn_off = false;
		fuelSound.Pause ();
		ButtonSound.Pause ();
		coinSound.Pause ();
		turboSound.Pause ();
	} 
	public void Resume_All_sound()
	{
		Playbackgroundmusic.UnPause();
		Enginesound.UnPause ();
		// Menu music is stopped rather than unpaused, so it stays silent after a resume.
		Menubackgroundmusic.Stop();
        crashsounOn_off = true;
		crashesound.UnPause();
		fuelSound.UnPause ();
		ButtonSound.UnPause ();
		coinSound.UnPause ();
		turboSound.UnPause ();
	} 
	public void OnSliderValueChange_Mainmenu_volume()
	{
		// The master slider reaches every source except Enginesound, which only the engine slider
		// sets.
		Wallet.Game_volume = volume_range.value;
		volume_txt.text = ""+((int)(Wallet.Game_volume *100));
		Menubackgroundmusic.volume = Wallet.Game_volume;
		ButtonSound.volume = Wallet.Game_volume;
		Playbackgroundmusic.volume = Wallet.Game_volume;
		crashesound.volume = Wallet.Game_volume;
		coinSound.volume = Wallet.Game_volume;
		fuelSound.volume = Wallet.Game_volume;
		turboSound.volume = Wallet.Game_volume;
	}
	public void OnSliderValueChange_Mainmenu_Engine()
	{
		Wallet.Game_Engine = Engine_range.value; 
		Engine_txt.text = ""+((int)(Wallet.Game_Engine * 100));
		Enginesound.volume = Wallet.Game_Engine;
	}
	public void OnSliderValueChange_Mainmenu_music()
	{
		Wallet.Game_music = music_range.value;
		music_txt.text = ""+((int)(Wallet.Game_music * 100));
		// The music slider overwrites the master value on both music sources until the master
		// slider moves again.
		Menubackgroundmusic.volume = Wallet.Game_music;
		Playbackgroundmusic.volume = Wallet.Game_music;
	}
}
}
