/*
 * Runs the end-of-race screens: a first win panel whose parts animate in one after another, a
 * second panel that counts up the coin rewards, and the turbo button tint, which is refreshed
 * every frame. first_win_panel fills the texts and starts firstwiniing_panel, which then starts
 * firstwiniing_content_panel_In. A button calls secondwinning_panel_In, and when
 * RaceStart.GameScored is set it runs ScoreCount_enum. That coroutine works out the reward, saves
 * record, best time and place through LockUnlockCountry, and adds the coins to
 * Wallet.totlal_coins. Clip names are taken from string arrays by index, so the order of entries
 * matters.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using Scripts.LevelScripts;
using Scripts.StoreAndRetrive;

namespace Scripts.MenuControlerCS
{
	public class WinandOvermenu : MonoBehaviour {		
        #region animations_-_1stWin_panel
        [Header("Winning Panel Variables")]
        [SerializeField]
        Animator cup_ani;
		[SerializeField]
		Animator pos_ani;
		[SerializeField]
		Animator besttime_ani;
		[SerializeField]
		Animator countryname_ani;
		[SerializeField]
		Animator pos_panel_ani;
		[SerializeField]
		Animator content_panel_ani;
		[SerializeField]
		Animator button_panel_ani;
		[SerializeField]
		Animator Main_score_add_ani;
		/// <summary>
		/// Played in this order by firstwiniing_panel: index 0 on cup_ani through index 3 on
		/// countryname_ani.
		/// </summary>
		string[] ani_name_winpanel1 = { "cup_out","user_pos_ani","bestime_ani","country_name_ani"};
		/// <summary>
		/// Indices as used below: 0 in, 1 out and 2 in-again on pos_panel_ani; 3 in and 4 out on
		/// content_panel_ani; 5 in and 6 out on button_panel_ani.
		/// </summary>
		string[] ani_name_winpanel2 = { "win_panel_in","win_panel_out","win_panel_in_again",
			"win_panel_content_ani_in","win_panel_content_ani_out","win_panel_button_ani_in","win_panel_button_ani_out"};
        #endregion

        #region animations_-_2ndWin_panel
        [Header("Second winning Panel Variables")]
        [SerializeField]
        Animator ScoreDetails_ani;
        [SerializeField]
        Animator score_ani;
        [SerializeField]
        Animator button_ani;
        /// <summary>
        /// Even indices slide in and odd ones slide out; Top pairs with ScoreDetails_ani, Middle
        /// with score_ani and Bottom with button_ani.
        /// </summary>
        string[] ani_anme_scondwinpanel = { "TopIn", "TopOut", "MiddleIn", "MiddleOut", "BottomIn", "BottomOut"};
		#endregion

		#region animations_-_out_of_fuel
		[Header("Out of fuel")]
		[SerializeField]
		Animator out_fuel_image;
		[SerializeField]
		Animator out_of_fuel_button;
		public Text out_of_fuel_msg;
		#endregion

		#region panel_gameobjects
		[Header("Panel GameObjects")]
        public GameObject firstWinpanel_main;
		public GameObject firstWinpanel_child;
        public GameObject outfuelpanel;

		//turbo
		[Header("Animation Turbo button")]
		public Image[] turbo_btn;
		public Image[] turbo_progress;
		public Text[] turbo_text;
		#endregion

		#region Variables
		[Header("first winning panel text")]
		public Image pos_img;
        public Text pos_txt;
		public Text best_time_txt;
		public Text Track_name_txt;
		/// <summary>
		/// Static, so every instance shares it; Start clears it and firstwiniing_panel sets it when
		/// the first panel opens.
		/// </summary>
		public static bool backgoudhide;

		[Header("content panel text")]
		public Text Place_txt;
		public Text pos_cont_txt;
		public Text best_conntent_txt;
		public Text Raceer_name;

		[Header("content of the Second panel")]
		public Image pos_Image;
		/// <summary>
		/// Needs four sprites: first, second and third place, then one for any other place.
		/// </summary>
		public Sprite[] pos_imagess;
		/// <summary>
		/// ScoreCount_enum indexes entries 0 to 3 directly, so at least four frames are required.
		/// </summary>
		public GameObject[] bg_frame;
		public Text[] Coins;
		public Text TotalMatchCoin;
		public Text TotalCoins;
		public Text track_name_txt;
		public Text add_coin_to_main;
		public GameObject NewRecord_panel;
		/// <summary>
		/// The first three entries are hidden once scoring finishes.
		/// </summary>
		public GameObject[] duplic_Buttons;
		#endregion

		#region Unitycallbacks
		/// <summary>
		/// Hides the record banner and shows the current coin total and a "country-state" track
		/// label.
		/// </summary>
		void Start () 
		{
			backgoudhide = false;
			NewRecord_panel.SetActive(false);
			TotalCoins.text=""+Wallet.totlal_coins;
			track_name_txt.text=SetAndGetSelected.selected_country_name+"-"+SetAndGetSelected.selected_state_name;
		}

        // Update is called once per frame
        void Update()
        {
			// With no turbo left, the button, bar and count fade to alpha 30; otherwise they
			// brighten. The count text updates in both cases.
			if(Wallet.match_turbo<=0)
			{
				for(int i=0;i< turbo_btn.Length ;i++)
				{
	                turbo_btn[i].color = new Color32(255, 255, 255, 30);
					turbo_progress[i].color =new Color32(8, 7, 7, 30);
                    turbo_text[i].color = new Color32(8, 7, 7, 30);
					turbo_text[i].text=Wallet.match_turbo+"";
				}
            }
			else
			{   
			  for(int i=0;i< turbo_btn.Length ;i++)
				{
					turbo_btn[i].color = new Color32(255, 255, 255, 100);
					turbo_progress[i].color =new Color32(255, 255, 255, 138);
					turbo_text[i].color = new Color32(255, 255, 255, 130);
					turbo_text[i].text=Wallet.match_turbo+"";
				}
			}
        }
		#endregion
		#region functions

		/// <summary>
		/// Writes the same place, position and time to the first panel and to its content panel
		/// before any animation runs.
		/// </summary>
		public void first_win_panel(int pos, float besttime, string place)
		{
			out_of_fuel_msg.text="";
			pos_txt.text = "" + pos;
			// Minutes, then seconds padded to two digits, then the first two digits of the
			// milliseconds padded to three; e.g. 75.25 gives 1"15"25 and 75.05 gives 1"15"05.
			best_time_txt.text = "" + (int)besttime / 60 + "\"" + ((int)besttime % 60).ToString("00") + "\"" +((besttime*1000) % 1000).ToString("000").Substring(0,2);
			Track_name_txt.text = place;
			//content panel
			Place_txt.text = place;
			pos_cont_txt.text = "" + pos;
			// Same minutes"seconds"hundredths format as best_time_txt.
			best_conntent_txt.text = "" + (int)besttime / 60 + "\"" + ((int)besttime % 60).ToString("00") + "\"" +((besttime*1000) % 1000).ToString("000").Substring(0,2);
			Raceer_name.text = Wallet.Raceer_name;
            StartCoroutine(firstwiniing_panel());
		}
		public void first_win_panel_content_In()  //second part of the first win-panel
		{
			StartCoroutine(firstwiniing_content_panel_In());
			Debug.Log("2");
		}
		#endregion
		#region coroutine
		/// <summary>
		/// Timeline from the start: cup at 0s, position at 0.3s, best time at 0.5s, track name at
		/// 0.8s, content panel at 2.3s.
		/// </summary>
		IEnumerator firstwiniing_panel()
		{
			firstWinpanel_main.SetActive(true);
			backgoudhide = true;
			cup_ani.Play(ani_name_winpanel1[0]);
			yield return new WaitForSeconds(0.3f);
			pos_ani.Play(ani_name_winpanel1[1]);
			yield return new WaitForSeconds(0.2f);
			besttime_ani.Play(ani_name_winpanel1[2]);
			yield return new WaitForSeconds(0.3f);
			countryname_ani.Play(ani_name_winpanel1[3]);
			yield return new WaitForSeconds(1.5f);
			StartCoroutine(firstwiniing_content_panel_In());
		}
		/// <summary>
		/// The position panel enters first; content and buttons follow 0.2s later, together.
		/// </summary>
		IEnumerator firstwiniing_content_panel_In()
		{
			pos_panel_ani.Play(ani_name_winpanel2[0]);
			yield return new WaitForSeconds(0.2f);
			content_panel_ani.Play(ani_name_winpanel2[3]);
			button_panel_ani.Play(ani_name_winpanel2[5]);
		}

		/// <summary>
		/// Only plays the exit clips; no object is deactivated here.
		/// </summary>
		public void firstwiniing_content_panel_Out()
		{
			pos_panel_ani.Play(ani_name_winpanel2[1]);
			content_panel_ani.Play(ani_name_winpanel2[4]);
			button_panel_ani.Play(ani_name_winpanel2[6]);
		}
		/// <summary>
		/// Brings the first panel's content back and sends the second panel out, swapping which
		/// panel is shown.
		/// </summary>
		public void firstwiniing_content_panel_In_again()
		{
			pos_panel_ani.Play(ani_name_winpanel2[2]);
			content_panel_ani.Play(ani_name_winpanel2[3]);
			button_panel_ani.Play(ani_name_winpanel2[5]);
			secondwinning_panel_Out();
		}
		public void secondwinning_panel_In()  //Play by the button of the first panel
		{
			ScoreDetails_ani.Play(ani_anme_scondwinpanel[0]);
            // Both branches play the same button clip, so only the scoring depends on GameScored.
            // ScoreCount_enum clears the flag when it finishes, so a later call only animates.
            if (RaceStart.GameScored)
            {
                StartCoroutine(ScoreCount_enum());
                button_ani.Play(ani_anme_scondwinpanel[4]);
            }
            else
            {
                button_ani.Play(ani_anme_scondwinpanel[4]);
            }
            score_ani.Play(ani_anme_scondwinpanel[2]);
		}
		public void secondwinning_panel_Out()
		{
			ScoreDetails_ani.Play(ani_anme_scondwinpanel[1]);
            score_ani.Play(ani_anme_scondwinpanel[3]);
			button_ani.Play(ani_anme_scondwinpanel[5]);
		}
		/// <summary>
		/// Goes through four steps, j = 0 to 3. Each step shows only its own frame, works out
		/// Temp_v, waits 0.2s and then counts a label up to Temp_v. After that it saves results and
		/// pays out.
		/// </summary>
		IEnumerator ScoreCount_enum()
		{

			yield return new WaitForSeconds(1);       //1 sec delay for animation enter
			for (int j = 0; j < bg_frame.Length; j++)
			{
				bg_frame[0].SetActive(false);
				bg_frame[1].SetActive(false);
				bg_frame[2].SetActive(false);
				bg_frame[3].SetActive(false);
				int Temp_v = 0;
				if (j == 0)
				{
					bg_frame[j].SetActive(true);
					// Place reward: 1st gets 150, 2nd 100, 3rd 70 and any other place 30. It is
					// stored so step 3 can add it up.
					if (Wallet.current_pos == 1)
					{
						Temp_v = 150;
						pos_Image.sprite = pos_imagess[0];
					}
					else if (Wallet.current_pos == 2)
					{
						Temp_v = 100;
						pos_Image.sprite = pos_imagess[1];
					}
					else if (Wallet.current_pos == 3)
					{
						Temp_v = 70;
						pos_Image.sprite = pos_imagess[2];
					}
					else
					{
						Temp_v = 30;
						pos_Image.sprite = pos_imagess[3];
					}
					Wallet.current_match_win_coin = Temp_v;
				}
				else if (j == 1)
				{
					bg_frame[j].SetActive(true);
					Temp_v = Wallet.match_coins;
				}
				else if (j == 2)
				{
					bg_frame[j].SetActive(true);
					// The tank count is doubled and written back, so step 3 adds the doubled
					// value; 5 tanks become 10.
					Temp_v = Wallet.match_fueltank * 2;
					Wallet.match_fueltank = Temp_v;
				}
				else if (j == 3)
				{
					bg_frame[j].SetActive(true);
					// Match total is place reward + match coins + doubled tanks; e.g. 2nd place,
					// 40 coins and 5 tanks give 100 + 40 + 10 = 150.
					Temp_v = Wallet.current_match_win_coin + Wallet.match_coins + Wallet.match_fueltank;
                    Debug.Log(bg_frame.Length + "temp" + Temp_v);
					Wallet.current_match_win_coin =  Temp_v;
				}
				yield return new WaitForSeconds(0.2f);  //animation in ui time
				// Only steps 1 and 2 yield inside this loop, about 0.01s per count, so 40 coins
				// take at least 0.4s. Steps 0 and 3 finish the loop in one frame and show only the
				// final number.
				for (int i = 1; i <= Temp_v; i++)
				{
					if (j == 0)
					{
						// Shown against 150, the largest place reward.
						Coins[j].text = "" + i + "/150";
					}
					if (j == 1)
					{
						yield return new WaitForSeconds(0.01f); //short delay for animation counter
						Coins[j].text = "" + i;
					}
					if (j == 2)
					{
						yield return new WaitForSeconds(0.01f); //short delay for animation counter
						Coins[j].text = "" + i;
					}
					if (j == 3)
					{
						TotalMatchCoin.text = "" + i;
					}
				}
              
			}

            //update score , time and rank
            float best_t = 0;
            int best_pos=0;

            yield return new WaitForSeconds(0.5f); //half sec delay after animation counter
            bg_frame[0].SetActive(false);
            bg_frame[1].SetActive(false);
            bg_frame[2].SetActive(false);
            bg_frame[3].SetActive(false);
            // PlayerPrefs.GetInt returns 0 for a missing key. A first finish on a state saves its
            // record without showing the banner, because the stored value is still 0.
            if (Wallet.current_match_win_coin > PlayerPrefs.GetInt("New_Rec" + SetAndGetSelected.selected_state_name))
            {
				if(PlayerPrefs.GetInt("New_Rec" + SetAndGetSelected.selected_state_name)!=0)
				{
	                NewRecord_panel.SetActive(true);
				}
                PlayerPrefs.SetInt("New_Rec" + SetAndGetSelected.selected_state_name, Wallet.current_match_win_coin);
            }
            // Lower time wins, and a stored 0 counts as no time yet; e.g. stored 80 and current 75
            // keep 75, while stored 70 keeps 70.
            if(Wallet.current_Time<= LockUnlockCountry.get_Besttime(SetAndGetSelected.selected_state_name))
            {
                best_t = Wallet.current_Time;
                
            }
            else if (LockUnlockCountry.get_Besttime(SetAndGetSelected.selected_state_name)==0)
            {
                best_t = Wallet.current_Time;
            }
            else
            {
                best_t = LockUnlockCountry.get_Besttime(SetAndGetSelected.selected_state_name);
            }
            // Same rule for place: the lower number wins, and a stored 0 means no place yet.
            if (Wallet.current_pos <= LockUnlockCountry.get_position(SetAndGetSelected.selected_state_name))
            {

                best_pos = Wallet.current_pos;
            }
            else if (LockUnlockCountry.get_position(SetAndGetSelected.selected_state_name) == 0)
            {
                best_pos = Wallet.current_pos;

            }
            else
            {

                best_pos = LockUnlockCountry.get_position(SetAndGetSelected.selected_state_name);
            }

            Debug.Log("cooooooo343434->" + Wallet.current_Time);
            LockUnlockCountry.SetScoreAndTimePosition(SetAndGetSelected.selected_state_name, Wallet.current_match_win_coin,best_t,best_pos);

            // Under this condition the payout is replaced. It becomes 0 if the wallet already
            // exceeds get_Coin_amount_check, or else that amount minus the wallet; e.g. 500 and
            // 420 give 80.
            if(LockUnlockCountry.get_state_Coin_amount(SetAndGetSelected.selected_state_name) < LockUnlockCountry.get_Coin_amount(SetAndGetSelected.selected_state_name))
            {
                 if(Wallet.totlal_coins > LockUnlockCountry.get_Coin_amount_check(SetAndGetSelected.selected_state_name))
                {
                    Wallet.current_match_win_coin=0;
                }
                else
                {
                   Wallet.current_match_win_coin = LockUnlockCountry.get_Coin_amount_check(SetAndGetSelected.selected_state_name) - Wallet.totlal_coins;
                }
            }

            //Animation to add the scores to the main score board
            add_coin_to_main.text="+"+Wallet.current_match_win_coin;
            // The "+reward" animation plays first, and coins reach the wallet 0.5s later.
            Main_score_add_ani.Play("Coin_Score_add_ani");   //add coin animation r main score board
            yield return new WaitForSeconds(0.5f);               
            Wallet.totlal_coins+= Wallet.current_match_win_coin; 

            // Stores the times and place again with a score of 0, after the first call above
            // saved the match total.
            LockUnlockCountry.SetScoreAndTimePosition(SetAndGetSelected.selected_state_name, 0, best_t, best_pos);

			// Shows the new total, clears GameScored so this payout does not repeat, and hides the
			// three buttons.
			TotalCoins.text = "" + Wallet.totlal_coins;
            RaceStart.GameScored = false;
			duplic_Buttons[0].SetActive(false);
			duplic_Buttons[1].SetActive(false);
			duplic_Buttons[2].SetActive(false);
		}
		#endregion

		/// <summary>
		/// Opens the platform's achievements screen through Unity's Social API.
		/// </summary>
		public void achieve()
		{
			Debug.Log ("All Achivement finished");
				Social.ShowAchievementsUI ();
		}
	}
}
