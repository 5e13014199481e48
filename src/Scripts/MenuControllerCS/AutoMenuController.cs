using System.Collections;
using System.Collections.Generic;
using Scripts.AutoControlScripts;
using Scripts.Commonscripts;
using UnityEngine;
using Scripts.StoreAndRetrive;
using UnityEngine.UI;
using Scripts.LevelScripts;

namespace Scripts.MenuControllerCS
{
	/// <summary>   An auto menu controller. </summary>
	public class AutoMenuController : MonoBehaviour
	{
		[SerializeField]
		private Text minTxt;									// The minutes text
		[SerializeField]
		private Text secTxt;									// The sec text
		[SerializeField]
		private Text msecTxt;									// The msec text
		private float RaceStartTime;							// The race start time
		private float t;										// The race time
		private string min;										// The minutes
		private string seconds;									// The seconds
		private string mileseconds = "00";						// The mileseconds
		public GameObject MainPausePanel;						// The main pause panel
		public GameObject[] VJ_GamePad;							// The joystick game pad
		public GameObject[] PauseMenusSet;						// The pause menus set
		public bool startCountDown;								// true to start the count down
		public bool tiltMove;									// true to tilt move
		public InputController InputC_call;						// The input logic controller call

		public AudioManager_Car AMCcall;                        // The audio manager car call

		private RaceStart rscall;								// Race start call
		public Animator c_w_ani;								// The countdown animation script

		public GameObject aniobj;                               // The animation screen


		public Sprite[] countsprite;                            // The countdown sprite


		public bool gamestartcount;                             // true to gamestartcount

		// Start is called before the first frame update
		void Start()
		{
			AMCcall = GameObject.Find("AudiomanagerController").GetComponent<AudioManager_Car>();
			rscall = GameObject.Find("RaceStartController").GetComponent<RaceStart>();

			InputC_call = GameObject.Find("MainAuto").GetComponent<InputController>();

			startCountDown = true;
			gamestartcount = true;
			aniobj.SetActive(false);
			// ControllerSet runs 3 seconds after Start, so the on-screen pad only appears then.
			// Releasing the throttle here keeps the vehicle from moving before the countdown.
			Invoke("ControllerSet", 3f);
			InputC_call.AccelerationDown();

			Debug.Log("hai" + LockUnlockCountry.lu_China);
		}

		/// <summary>   Controller set. </summary>
		private void ControllerSet()
		{
			VJ_GamePad[0].SetActive(false);
			VJ_GamePad[1].SetActive(false);
			VJ_GamePad[2].SetActive(false);
			VJ_GamePad[3].SetActive(false);

			// Scheme 0 is the only one with manual throttle; schemes 1 to 3 store AutoAccel as
			// true, and 3 also turns on tilt steering. Any other value leaves every pad hidden and
			// AutoAccel unchanged.
			if (SetAndGetAutoData.gamepadtype == 0)
			{
				VJ_GamePad[0].SetActive(true);
				SetAndGetAutoData.setBoolean("AutoAccel", false);
			}
			else if (SetAndGetAutoData.gamepadtype == 1)
			{
				VJ_GamePad[1].SetActive(true);
				SetAndGetAutoData.setBoolean("AutoAccel", true);
			}
			else if (SetAndGetAutoData.gamepadtype == 2)
			{
				VJ_GamePad[2].SetActive(true);
				SetAndGetAutoData.setBoolean("AutoAccel", true);
			}
			else if (SetAndGetAutoData.gamepadtype == 3)
			{
				VJ_GamePad[3].SetActive(true);
				tiltMove = true;
				SetAndGetAutoData.setBoolean("AutoAccel", true);
			}
		}

		// Update is called once per frame

		/// <summary>   Updates this object. </summary>
		private void Update()
		{
			if (Input.GetKey(KeyCode.Escape))
			{
				PauseBtnProcess();
			}


			// This is a one-shot flag, so the countdown coroutine starts once per request.
			// SwitchThePanelsView case 3 sets it again to rerun the countdown after resuming from
			// pause.
			if (startCountDown)
			{
				StartCoroutine(countdownwait());
				startCountDown = false;
			}


			// Tilt below -0.25 or above 0.25 on the x axis steers; anything in between is a dead
			// zone that centres the steering.
			if (tiltMove)
			{
				// IF TILT USER MODE

				// Left direction

				if (Input.acceleration.x < -0.25)
				{
					InputC_call.TurnLeftUP();
				}

				// Right direction  
				else if (Input.acceleration.x > 0.25)
				{
					InputC_call.TurnRightUp();
				}

				// No tilt        
				else
				{
					InputC_call.TurnLRDown();
				}
			}

			if (RaceStart.gamestart)
			{
				// Example: t = 75.4 gives min "1", seconds "15", and 75400 % 1000 = 400, formatted
				// "400" and cut to "40"; 40 ms is formatted "040" and shows "04". Minutes and seconds
				// are not zero-padded.
				t = Time.time - RaceStartTime;
				min = ((int)t / 60).ToString();
				seconds = ((int)t % 60).ToString();
				mileseconds = ((t * 1000.0f) % 1000).ToString("000").Substring(0, 2);

				minTxt.text = min;
				secTxt.text = seconds;
				msecTxt.text = mileseconds;
				Wallet.current_Time = t;
			}
		}


		/// <summary>   Starts the race once the countdown ends. </summary>
		public void gamestart_AutoMenu()
		{
			// The start time is taken when the first countdown finishes, so that countdown is never
			// counted in the race time, and the countdown after a pause goes on from it.
			if (!RaceStart.gamestart) RaceStartTime = Time.time;

			RaceStart.gamestart = true;
			RaceStart.pauseEnabled = false;
			RaceStart.GameScored = true;
			rscall.AcceleratioALLAI();

		}

		/// <summary>   Pause button process. </summary>
		public void PauseBtnProcess()
		{
			RaceStart.pauseEnabled = true;
			MainPausePanel.SetActive(true);
			// A time scale of 0 freezes physics and scaled timers until the countdown coroutine
			// restores it.
			Time.timeScale = 0;
			AMCcall.Pause_All_sound();
		}

		/// <summary>   Count down wait. </summary>
		/// <returns>   . </returns>
		IEnumerator countdownwait()
		{
			aniobj.SetActive(true);

			// WaitForSeconds uses scaled time. At 0.08 the 0.35 s wait lasts about 4.4 real
			// seconds for the first countdown. At 0.2 it lasts about 1.75 s for later resumes.
			if (gamestartcount == true)
			{
				Time.timeScale = 0.08f;
				gamestartcount = false;
			}
			else
			{
				Time.timeScale = 0.2f;
			}

			c_w_ani.Play("countdown");
			yield return new WaitForSeconds(0.35f);

			aniobj.SetActive(false);
			gamestart_AutoMenu();
			// Throttle is applied only after the countdown and only for the auto-accelerate
			// schemes.
			if (SetAndGetAutoData.getBoolean("AutoAccel") == true)
			{
				InputC_call.AccelerationUP();
			}

			// Normal speed is restored only after the race state is set and the throttle is
			// applied.
			Time.timeScale = 1;
		}


		/// <summary>   Sound button. </summary>
		public void SoundBtn()
		{
			SwitchThePanelsView(0);

		}

		/// <summary>   Control button. </summary>
		public void ControlBtn()
		{
			SwitchThePanelsView(1);

		}

		/// <summary>   Back button. </summary>
		public void BackBtn()
		{
			SwitchThePanelsView(3);
			AMCcall.Resume_All_sound();
		}

		/// <summary>   Quit or restart game. </summary>
		public void QuitOrRestartGame()
		{
			SwitchThePanelsView(2);

		}

		/// <summary>   Switch the panels view. </summary>
		/// <param name="IDno"> Identifier number. </param>
		public void SwitchThePanelsView(int IDno)
		{
			// All sub-panels are hidden first, so at most one is visible after the switch.
			PauseMenusSet[0].SetActive(false);
			PauseMenusSet[1].SetActive(false);
			PauseMenusSet[2].SetActive(false);
			switch (IDno)
			{
				case 0:
					PauseMenusSet[0].SetActive(true);
					break;
				case 1:
					PauseMenusSet[1].SetActive(true);
					break;
				case 2:
					PauseMenusSet[2].SetActive(true);
					break;
				// ID 3 closes the pause screen and requests a new countdown instead of resuming
				// instantly. Time stays frozen until that countdown runs.
				case 3:
					MainPausePanel.SetActive(false);
					startCountDown = true;
					break;
				default:
					break;
			}

		}

		/// <summary>   Change the controller. </summary>
		/// <param name="GamePadID">    Identifier for the game pad. </param>
		public void ChangeTheController(int GamePadID)
		{
			Debug.Log("holl");
			// The previous scheme's pad, tilt steering and throttle are cleared before the new one
			// is applied. An unknown ID leaves no pad shown and the stored settings unchanged.
			VJ_GamePad[0].SetActive(false);
			VJ_GamePad[1].SetActive(false);
			VJ_GamePad[2].SetActive(false);
			VJ_GamePad[3].SetActive(false);
			tiltMove = false;
			InputC_call.AccelerationDown();

			switch (GamePadID)
			{
				case 0:
					VJ_GamePad[0].SetActive(true);
					SetAndGetAutoData.setBoolean("AutoAccel", false);
					SetAndGetAutoData.gamepadtype = 0;
					break;
				case 1:
					VJ_GamePad[1].SetActive(true);
					SetAndGetAutoData.setBoolean("AutoAccel", true);
					SetAndGetAutoData.gamepadtype = 1;
					break;
				case 2:
					VJ_GamePad[2].SetActive(true);
					SetAndGetAutoData.setBoolean("AutoAccel", true);
					SetAndGetAutoData.gamepadtype = 2;
					break;
				case 3:
					VJ_GamePad[3].SetActive(true);
					tiltMove = true;
					SetAndGetAutoData.setBoolean("AutoAccel", true);
					SetAndGetAutoData.gamepadtype = 3;
					break;
			}
		}

	}

}
