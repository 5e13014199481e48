/*
 * Keeps a game's saved progress in PlayerPrefs. For each of 21 locations it stores a coin count, a
 * finishing position and a best time, and it holds the coin thresholds that gate locations and
 * countries. SetScoreAndTimePosition is the single write path: it adds coins for a location, may
 * set the next location's unlock flag through SetAndGetAutoData.setBoolean, stores the time and
 * position, then calls AchiveUpdate and Country_unlock_code. The get_ methods map a location name
 * string to a stored or derived value and return 0 for any name they do not match. Every check
 * reads the shared Wallet.totlal_coins, and the country check also reads
 * SetAndGetSelected.selected_country_name.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

namespace Scripts.StoreAndRetrive
{
	/// <summary>
	/// All members are static, so nothing depends on an instance being in a scene. Start and Update
	/// are empty.
	/// </summary>
	public class LockUnlockCountry: MonoBehaviour
	{
		/// <summary>
		/// Per-country coin thresholds, returned by GetcountryCoin and compared with
		/// Wallet.totlal_coins in Country_unlock_code. They are plain static fields and are not
		/// saved, so changing them at run time lasts only for the session.
		/// </summary>
		public static int lu_India = 9000;
		public static int lu_China = 7000;
		public static int lu_Japan = 6000;
		public static int lu_Indonesia = 5000;
		public static int lu_Thailand = 4000;
		public static int lu_Malaysia = 3300;
		public static int lu_France = 2700;
		public static int lu_UK = 1800;
		public static int lu_Colombia = 900;
		/// <summary>
		/// GetcountryCoin returns lu_USA for "USA". No comparison in this file reads it; the USA
		/// case in Country_unlock_code compares against lu_Colombia instead.
		/// </summary>
		public static int lu_USA = 0;

		/// <summary>
		/// Cumulative wallet thresholds, one per location in unlock order: 0 NewYork, 1 California,
		/// 2 Cucuta, 3 Cano_Cristales, 4 London, 5 Wiltshire, 6 Paris, 7 Versailes, 8 Kuala_Lumpur,
		/// 9 Selangor, 10 Bangkok, 11 Pattaya, 12 Jakarta, 13 Bandung, 14 Tokyo, 15 Kyoto, 16
		/// Beijing, 17 Jingzhou, 18 Chennai, 19 Bangalore, 20 Delhi. The values must stay ascending
		/// for get_state_Coin_amount to give positive steps.
		/// </summary>
		public static int[] loc_unlock = {400,900,1400,1800,2300,2700,3000,3300,3700,4100,4500,5000,5500,6000,6500,7000,7500,8000,8500,9000,10000};


		// Use this for initialization
		void Start ()
		{
			
		}


		// Update is called once per frame
		void Update ()
		{
		
		}

		/// <summary>
		/// Coins earned at a location, saved under a "state_" key. PlayerPrefs.GetInt returns 0 for
		/// a key that has never been written, so a fresh install reads 0 for every location.
		/// </summary>
		public static int lu_Chennai {
			get{ return PlayerPrefs.GetInt ("state_chennai");}
			set{
				// SetInt only changes the PlayerPrefs entry. Unity writes it to disk on
				// PlayerPrefs.Save or a normal application quit.
				PlayerPrefs.SetInt ("state_chennai", value);
			}
		}

		//State list

		//--------India
		public static int lu_Delhi {
			// Every location below follows the lu_Chennai pattern. The getter and setter must use
			// the identical key string, or reads and writes go to different entries.
			get{ return PlayerPrefs.GetInt ("state_delhi");}
			set{
				PlayerPrefs.SetInt ("state_delhi", value);
			}
		}

		public static int lu_Bangalore {
			get{ return PlayerPrefs.GetInt ("state_bangalore");}
			set{
				PlayerPrefs.SetInt ("state_bangalore", value);
			}
		}

		//--------China
		public static int lu_Beijing {
			get{ return PlayerPrefs.GetInt ("state_beijing");}
			set{
				PlayerPrefs.SetInt ("state_beijing", value);
			}
		}

		public static int lu_Jingzhou {
			get{ return PlayerPrefs.GetInt ("state_jingzhou");}
			set{
				PlayerPrefs.SetInt ("state_jingzhou", value);
			}
		}

		//--------Japan
		public static int lu_Tokyo {
			get{ return PlayerPrefs.GetInt ("state_tokyo");}
			set{
				PlayerPrefs.SetInt ("state_tokyo", value);
			}
		}

		public static int lu_Kyoto {
			get{ return PlayerPrefs.GetInt ("state_kyoto");}
			set{
				PlayerPrefs.SetInt ("state_kyoto", value);
			}
		}
		//--------Malaysia
		public static int lu_Kuala_Lumpur {
			get{ return PlayerPrefs.GetInt ("state_kualalumpur");}
			set{
				PlayerPrefs.SetInt ("state_kualalumpur", value);
			}
		}
		public static int lu_Selangor {
			get{ return PlayerPrefs.GetInt ("state_selangor");}
			set{
				PlayerPrefs.SetInt ("state_selangor", value);
			}
		}
		//--------Indonesia
		public static int lu_Jakarta {
			get{ return PlayerPrefs.GetInt ("state_jakarta");}
			set{
				PlayerPrefs.SetInt ("state_jakarta", value);
			}
		}

		public static int lu_Bandung {
			get{ return PlayerPrefs.GetInt ("state_bandung");}
			set{
				PlayerPrefs.SetInt ("state_bandung", value);
			}
		}
		//--------Thailand
		public static int lu_Bangkok {
			get{ return PlayerPrefs.GetInt ("state_bangkok");}
			set{
				PlayerPrefs.SetInt ("state_bangkok", value);
			}
		}

		public static int lu_Pattaya {
			get{ return PlayerPrefs.GetInt ("state_pattaya");}
			set{
				PlayerPrefs.SetInt ("state_pattaya", value);
			}
		}
		//--------France
		public static int lu_Paris {
			get{ return PlayerPrefs.GetInt ("state_paris");}
			set{
				PlayerPrefs.SetInt ("state_paris", value);
			}
		}

		/// <summary>
		/// Unlike the other keys, this one is not all lower case ("state_Versailes"). Changing its
		/// spelling would leave values already saved under this key unread.
		/// </summary>
		public static int lu_Versailes {
			get{ return PlayerPrefs.GetInt ("state_Versailes");}
			set{
				PlayerPrefs.SetInt ("state_Versailes", value);
			}
		}
		//------UK
		public static int lu_London {
			get{ return PlayerPrefs.GetInt ("state_london");}
			set{
				PlayerPrefs.SetInt ("state_london", value);
			}
		}

		public static int lu_Wiltshire {
			get{ return PlayerPrefs.GetInt ("state_wiltshire");}
			set{
				PlayerPrefs.SetInt ("state_wiltshire", value);
			}
		}
		//------USA
		public static int lu_NewYork {
			get{ return PlayerPrefs.GetInt ("state_newyork");}
			set{
				PlayerPrefs.SetInt ("state_newyork", value);
			}
		}

		public static int lu_California {
			get{ return PlayerPrefs.GetInt ("state_california");}
			set{
				PlayerPrefs.SetInt ("state_california", value);
			}
		}
		//------Colombia
		public static int lu_Cucuta {
			get{ return PlayerPrefs.GetInt ("state_cucuta");}
			set{
				PlayerPrefs.SetInt ("state_cucuta", value);
			}
		}

		public static int lu_Cano_Cristales {
			get{ return PlayerPrefs.GetInt ("state_cano_cristales");}
			set{
				PlayerPrefs.SetInt ("state_cano_cristales", value);
			}
		}

		//-------------------positio

		public static int pos_Chennai {
			// Last finishing position at a location, saved under a "pos_" key, where 0 means
			// nothing is stored. SetScoreAndTimePosition counts 1 to 3 as qualifying to unlock the
			// next location; Country_unlock_code needs exactly 1.
			get{ return PlayerPrefs.GetInt ("pos_chennai");}
			set{
				PlayerPrefs.SetInt ("pos_chennai", value);
			}
		}

		//Position
		//--------India
		public static int pos_Delhi {
			get{ return PlayerPrefs.GetInt ("pos_delhi");}
			set{
				PlayerPrefs.SetInt ("pos_delhi", value);
			}
		}

		public static int pos_Bangalore {
			get{ return PlayerPrefs.GetInt ("pos_bangalore");}
			set{
				PlayerPrefs.SetInt ("pos_bangalore", value);
			}
		}

		//--------China
		public static int pos_Beijing {
			get{ return PlayerPrefs.GetInt ("pos_beijing");}
			set{
				PlayerPrefs.SetInt ("pos_beijing", value);
			}
		}

		public static int pos_Jingzhou {
			get{ return PlayerPrefs.GetInt ("pos_jingzhou");}
			set{
				PlayerPrefs.SetInt ("pos_jingzhou", value);
			}
		}

		//--------Japan
		public static int pos_Tokyo {
			get{ return PlayerPrefs.GetInt ("pos_tokyo");}
			set{
				PlayerPrefs.SetInt ("pos_tokyo", value);
			}
		}

		public static int pos_Kyoto {
			get{ return PlayerPrefs.GetInt ("pos_kyoto");}
			set{
				PlayerPrefs.SetInt ("pos_kyoto", value);
			}
		}
		//--------Malaysia
		public static int pos_Kuala_Lumpur {
			get{ return PlayerPrefs.GetInt ("pos_kualalumpur");}
			set{
				PlayerPrefs.SetInt ("pos_kualalumpur", value);
			}
		}
		public static int pos_Selangor {
			get{ return PlayerPrefs.GetInt ("pos_selangor");}
			set{
				PlayerPrefs.SetInt ("pos_selangor", value);
			}
		}
		//--------Indonesia
		public static int pos_Jakarta {
			get{ return PlayerPrefs.GetInt ("pos_jakarta");}
			set{
				PlayerPrefs.SetInt ("pos_jakarta", value);
			}
		}

		public static int pos_Bandung {
			get{ return PlayerPrefs.GetInt ("pos_bandung");}
			set{
				PlayerPrefs.SetInt ("pos_bandung", value);
			}
		}
		//--------Thailand
		public static int pos_Bangkok {
			get{ return PlayerPrefs.GetInt ("pos_bangkok");}
			set{
				PlayerPrefs.SetInt ("pos_bangkok", value);
			}
		}

		public static int pos_Pattaya {
			get{ return PlayerPrefs.GetInt ("pos_pattaya");}
			set{
				PlayerPrefs.SetInt ("pos_pattaya", value);
			}
		}
		//--------France
		public static int pos_Paris {
			get{ return PlayerPrefs.GetInt ("pos_paris");}
			set{
				PlayerPrefs.SetInt ("pos_paris", value);
			}
		}

		public static int pos_Versailes {
			// Uses the same capital-V spelling as the Versailes coin key; keep it as it is so
			// existing saved positions stay readable.
			get{ return PlayerPrefs.GetInt ("pos_Versailes");}
			set{
				PlayerPrefs.SetInt ("pos_Versailes", value);
			}
		}
		//------UK
		public static int pos_London {
			get{ return PlayerPrefs.GetInt ("pos_london");}
			set{
				PlayerPrefs.SetInt ("pos_london", value);
			}
		}

		public static int pos_Wiltshire {
			get{ return PlayerPrefs.GetInt ("pos_wiltshire");}
			set{
				PlayerPrefs.SetInt ("pos_wiltshire", value);
			}
		}
		//------USA
		public static int pos_NewYork {
			get{ return PlayerPrefs.GetInt ("pos_newyork");}
			set{
				PlayerPrefs.SetInt ("pos_newyork", value);
			}
		}

		public static int pos_California {
			get{ return PlayerPrefs.GetInt ("pos_california");}
			set{
				PlayerPrefs.SetInt ("pos_california", value);
			}
		}
		//------Colombia
		public static int pos_Cucuta {
			get{ return PlayerPrefs.GetInt ("pos_cucuta");}
			set{
				PlayerPrefs.SetInt ("pos_cucuta", value);
			}
		}

		public static int pos_Cano_Cristales {
			get{ return PlayerPrefs.GetInt ("pos_cano_cristales");}
			set{
				PlayerPrefs.SetInt ("pos_cano_cristales", value);
			}
		}

		//------------------------------Time
		//--------India
		public static float time_Chennai {
			// Best time for a location, stored as a float under a "time_" key and 0 when unset.
			// SetScoreAndTimePosition overwrites it with whatever besttime it receives and never
			// compares it with the stored value.
			get{ return PlayerPrefs.GetFloat ("time_chennai");}
			set{
				PlayerPrefs.SetFloat ("time_chennai", value);
			}
		}

		//Time
		//--------India
		public static float time_Delhi {
			get{ return PlayerPrefs.GetFloat ("time_delhi");}
			set{
				PlayerPrefs.SetFloat ("time_delhi", value);
			}
		}

		public static float time_Bangalore {
			get{ return PlayerPrefs.GetFloat ("time_bangalore");}
			set{
				PlayerPrefs.SetFloat ("time_bangalore", value);
			}
		}

		//--------China
		public static float time_Beijing {
			get{ return PlayerPrefs.GetFloat ("time_beijing");}
			set{
				PlayerPrefs.SetFloat ("time_beijing", value);
			}
		}

		public static float time_Jingzhou {
			get{ return PlayerPrefs.GetFloat ("time_jingzhou");}
			set{
				PlayerPrefs.SetFloat ("time_jingzhou", value);
			}
		}

		//--------Japan
		public static float time_Tokyo {
			get{ return PlayerPrefs.GetFloat ("time_tokyo");}
			set{
				PlayerPrefs.SetFloat ("time_tokyo", value);
			}
		}

		public static float time_Kyoto {
			get{ return PlayerPrefs.GetFloat ("time_kyoto");}
			set{
				PlayerPrefs.SetFloat ("time_kyoto", value);
			}
		}
		//--------Malaysia
		public static float time_Kuala_Lumpur {
			get{ return PlayerPrefs.GetFloat ("time_kualalumpur");}
			set{
				PlayerPrefs.SetFloat ("time_kualalumpur", value);
			}
		}
		public static float time_Selangor {
			get{ return PlayerPrefs.GetFloat ("time_selangor");}
			set{
				PlayerPrefs.SetFloat ("time_selangor", value);
			}
		}
		//--------Indonesia
		public static float time_Jakarta {
			get{ return PlayerPrefs.GetFloat ("time_jakarta");}
			set{
				PlayerPrefs.SetFloat ("time_jakarta", value);
			}
		}

		public static float time_Bandung {
			get{ return PlayerPrefs.GetFloat ("time_bandung");}
			set{
				PlayerPrefs.SetFloat ("time_bandung", value);
			}
		}
		//--------Thailand
		public static float time_Bangkok {
			get{ return PlayerPrefs.GetFloat ("time_bangkok");}
			set{
				PlayerPrefs.SetFloat ("time_bangkok", value);
			}
		}

		public static float time_Pattaya {
			get{ return PlayerPrefs.GetFloat ("time_pattaya");}
			set{
				PlayerPrefs.SetFloat ("time_pattaya", value);
			}
		}
		//--------France
		public static float time_Paris {
			get{ return PlayerPrefs.GetFloat ("time_paris");}
			set{
				PlayerPrefs.SetFloat ("time_paris", value);
			}
		}

		public static float time_Versailes {
			// Uses the same capital-V key spelling as the other Versailes entries.
			get{ return PlayerPrefs.GetFloat ("time_Versailes");}
			set{
				PlayerPrefs.SetFloat ("time_Versailes", value);
			}
		}
		//------UK
		public static float time_London {
			get{ return PlayerPrefs.GetFloat ("time_london");}
			set{
				PlayerPrefs.SetFloat ("time_london", value);
			}
		}

		public static float time_Wiltshire {
			get{ return PlayerPrefs.GetFloat ("time_wiltshire");}
			set{
				PlayerPrefs.SetFloat ("time_wiltshire", value);
			}
		}
		//------USA
		public static float time_NewYork {
			get{ return PlayerPrefs.GetFloat ("time_newyork");}
			set{
				PlayerPrefs.SetFloat ("time_newyork", value);
			}
		}

		public static float time_California {
			get{ return PlayerPrefs.GetFloat ("time_california");}
			set{
				PlayerPrefs.SetFloat ("time_california", value);
			}
		}
		//------Colombia
		public static float time_Cucuta {
			get{ return PlayerPrefs.GetFloat ("time_cucuta");}
			set{
				PlayerPrefs.SetFloat ("time_cucuta", value);
			}
		}

		public static float time_Cano_Cristales {
			get{ return PlayerPrefs.GetFloat ("time_cano_cristales");}
			set{
				PlayerPrefs.SetFloat ("time_cano_cristales", value);
			}
		}


		//function to Get country coins
		public static int GetcountryCoin(string countryname)
		{

			// A string switch is exact and case-sensitive. "India", "France", "UK" and "USA" are
			// capitalised and the other names are lower case, and Country_unlock_code and the
			// setBoolean flag names use these same spellings.
			switch (countryname) {
				case "India":
				{
					return lu_India;
				}
				case "china":
				{
					return lu_China;
				}
				case "thailand":
				{
					return lu_Thailand;
				}
				case "japan":
				{
					return lu_Japan;
				}
				case "indonesia":
				{
					return lu_Indonesia;
				}
				case "malaysia":
				{
					return lu_Malaysia;
				}
				case "France":
				{
					return lu_France;
				}
				case "UK":
				{
					return lu_UK;
				}
				case "colombia":
				{
					return lu_Colombia;
				}
				case "USA":
				{
					return lu_USA;
				}
			}

			// Any other name, null included, reaches this return and gets 0, the same value as
			// lu_USA.
			return 0;
		}

		/// <summary>
		/// Only via this fucntion we can change and update any state value
		/// </summary>
		/// <param name="statename"></param>
		/// <param name="coincount"></param>
		/// <param name="besttime"></param>
		/// <param name="position"></param>

		public static void SetScoreAndTimePosition(string statename,int coincount,float besttime,int position)
		{

			// Each case runs the same steps in order: add coins, test the unlock of the next
			// location, then store time and position. get_position reads the saved pos_ value, and
			// the new position is written only afterwards, so the 1-to-3 test uses the position
			// saved by the previous call for this location, not the position argument.
			switch (statename) {

				// Example: stored pos_NewYork is 2 and Wallet.totlal_coins is 450. Since 450 >=
				// loc_unlock[0] (400) and 2 is within 1..3, the "California" flag is set true.
				// With 350 coins nothing unlocks, but coins, time and position are still saved.
				case "NewYork":
				{
					//Coins count
					lu_NewYork += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[0]) {
						// Each get_position call reads PlayerPrefs again. A stored 0, meaning no
						// earlier position, fails the test and blocks the unlock.
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("California", true);
						}
					}
					//Time update
					time_NewYork = besttime;
					//Position update
					pos_NewYork = position;
					// break skips the remaining cases; control then continues to AchiveUpdate and
					// Country_unlock_code after the switch.
					break;

				}

				// Each case at chain index N tests loc_unlock[N] and unlocks the location at N+1.
				// For example, California needs 900 wallet coins and unlocks Cucuta.
				case "California":
				{
					//Coins count
					lu_California += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[1]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Cucuta", true);
						}
					}
					//Time update
					time_California = besttime;
					//Position update
					pos_California = position;
					break;

				}

				case "Cucuta":
				{
					//Coins count
					lu_Cucuta += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[2]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Cano_Cristales", true);
						}
					}
					//Time update
					time_Cucuta = besttime;
					//Position update
					pos_Cucuta = position;
					break;

				}

				// Cano_Cristales is one of the two locations Country_unlock_code reads for
				// "colombia", and here it unlocks London, one of the two it reads for "UK".
				case "Cano_Cristales":
				{
					//Coins count
					lu_Cano_Cristales += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[3]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("London", true);
						}
					}
					//Time update
					time_Cano_Cristales = besttime;
					//Position update
					pos_Cano_Cristales = position;
					break;

				}

				case "London":
				{
					//Coins count
					lu_London += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[4]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Wiltshire", true);
						}
					}
					//Time update
					time_London = besttime;
					//Position update
					pos_London = position;
					break;

				}

				case "Wiltshire":
				{
					//Coins count
					lu_Wiltshire += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[5]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Paris", true);
						}
					}
					//Time update
					time_Wiltshire = besttime;
					//Position update
					pos_Wiltshire = position;
					break;

				}

				case "Paris":
				{
					//Coins count
					lu_Paris += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[6]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Versailes", true);
						}
					}
					//Time update
					time_Paris = besttime;
					//Position update
					pos_Paris = position;
					break;

				}

				// Versailes (index 7, 3300 coins) unlocks Kuala_Lumpur, moving the location chain
				// from the France group to the Malaysia group.
				case "Versailes":
				{
					//Coins count
					lu_Versailes += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[7]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Kuala_Lumpur", true);
						}
					}
					//Time update
					time_Versailes = besttime;
					//Position update
					pos_Versailes = position;
					break;

				}

				case "Kuala_Lumpur":
				{
					//Coins count
					lu_Kuala_Lumpur += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[8]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Selangor", true);
						}
					}
					//Time update
					time_Kuala_Lumpur = besttime;
					//Position update
					pos_Kuala_Lumpur = position;
					break;

				}

				case "Selangor":
				{
					//Coins count
					lu_Selangor += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[9]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Bangkok", true);
						}
					}
					//Time update
					time_Selangor = besttime;
					//Position update
					pos_Selangor = position;
					break;

				}

				case "Bangkok":
				{
					//Coins count
					lu_Bangkok += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[10]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Pattaya", true);
						}
					}
					//Time update
					time_Bangkok = besttime;
					//Position update
					pos_Bangkok = position;
					break;

				}

				case "Pattaya":
				{
					//Coins count
					lu_Pattaya += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[11]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Jakarta", true);
						}
					}
					//Time update
					time_Pattaya = besttime;
					//Position update
					pos_Pattaya = position;
					break;

				}


				case "Jakarta":
				{
					//Coins count
					lu_Jakarta += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[12]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Bandung", true);
						}
					}
					//Time update
					time_Jakarta = besttime;
					//Position update
					pos_Jakarta = position;
					break;

				}

				case "Bandung":
				{
					//Coins count
					lu_Bandung += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[13]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Tokyo", true);
						}
					}
					//Time update
					time_Bandung = besttime;
					//Position update
					pos_Bandung = position;
					break;

				}

				case "Tokyo":
				{
					//Coins count
					lu_Tokyo += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[14]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Kyoto", true);
						}
					}
					//Time update
					time_Tokyo = besttime;
					//Position update
					pos_Tokyo = position;
					break;

				}

				case "Kyoto":
				{
					//Coins count
					lu_Kyoto += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[15]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Beijing", true);
						}
					}
					//Time update
					time_Kyoto = besttime;
					//Position update
					pos_Kyoto = position;
					break;

				}

				case "Beijing":
				{
					//Coins count
					lu_Beijing += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[16]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Jingzhou", true);
						}
					}
					//Time update
					time_Beijing = besttime;
					//Position update
					pos_Beijing = position;
					break;

				}

				// Jingzhou (index 17, 8000 coins) unlocks Chennai. The Chennai, Bangalore and
				// Delhi cases come later in the switch but take indexes 18, 19 and 20.
				case "Jingzhou":
				{
					//Coins count
					lu_Jingzhou += coincount;
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[17]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Chennai", true);
						}
					}
					//Time update
					time_Jingzhou = besttime;
					//Position update
					pos_Jingzhou = position;
					break;

				}

				// Delhi tests loc_unlock[20] (10000 coins), the last threshold, and passes its own
				// name, not a following location, to setBoolean.
				case "Delhi":
				{
					//Coins count
					lu_Delhi += coincount;
					// Only the Delhi and Bangalore cases log. These messages trace the running
					// coin total and which checks passed; string concatenation formats the int, so
					// 120 coins logs "Enter120".
					Debug.Log ("Enter"+lu_Delhi);
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[20]) {
						Debug.Log ("Try Unlocked");
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							Debug.Log ("Unlocked");
							SetAndGetAutoData.setBoolean (statename, true);
						}
					}
					//Time update
					time_Delhi = besttime;
					//Position update
					pos_Delhi = position;
					break;

				}
				// Bangalore tests loc_unlock[19] (9000 coins) and unlocks Delhi.
				case "Bangalore":
				{
					//Coins count
					lu_Bangalore += coincount;
					Debug.Log ("EnterBan"+lu_Bangalore);
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[19]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							Debug.Log ("Correct chennai");
							SetAndGetAutoData.setBoolean ("Delhi", true);
						}
					}
					//Time update
					time_Bangalore = besttime;
					//Position update
					pos_Bangalore = position;
					break;

				}

				// Chennai tests loc_unlock[18] (8500 coins) and unlocks Bangalore.
				case "Chennai":
				{
					//Coins count
					lu_Chennai += coincount;
			
					//Unlocking
					if (Wallet.totlal_coins >= loc_unlock[18]) {
						if ((get_position (statename) <= 3) && (get_position (statename) != 0)) {
							SetAndGetAutoData.setBoolean ("Bangalore", true);
						}
					}

					//Time update
					time_Chennai = besttime;
					//Position update
					pos_Chennai = position;
					break;

				}

			}

            // Both follow-up calls run on every call, even when statename matched no case and
            // nothing was written. Country_unlock_code runs after the pos_ write above, so unlike
            // the location test it sees the position just passed in.
            AchiveUpdate();


            //For unlocking the country
            Country_unlock_code ();

		}

		//Only for getting score
		/// <summary>
		/// Get the bestTime provided by the user.
		/// </summary>
		/// <returns>The besttime.</returns>
		/// <param name="statename">Statename.</param>
		public static float get_Besttime(string statename)
		{
			// Stays 0.0f when statename matches no case. That is also what PlayerPrefs returns for
			// an unset time, so callers cannot tell an unknown name from a location never played.
			float temp = 0.0f;

			// Case labels use the same names as SetScoreAndTimePosition (such as "Kuala_Lumpur"
			// and "Cano_Cristales"), not the lower-case PlayerPrefs keys.
			switch (statename) {



				case "Delhi":
				{
					temp = time_Delhi;
					break;

				}
				case "Bangalore":
				{
					temp = time_Bangalore;
					break;

				}

				case "Chennai":
				{
					temp = time_Chennai;
					break;

				}

				case "Beijing":
				{
					temp = time_Beijing;
					break;

				}

				case "Jingzhou":
				{
					temp = time_Jingzhou;
					break;

				}

				case "Tokyo":
				{
					temp = time_Tokyo;
					break;

				}

				case "Kyoto":
				{
					temp = time_Kyoto;
					break;

				}

				case "Jakarta":
				{
					temp = time_Jakarta;
					break;

				}

				case "Bandung":
				{
					temp = time_Bandung;
					break;

				}

				case "Bangkok":
				{
					temp = time_Bangkok;
					break;

				}

				case "Pattaya":
				{
					temp = time_Pattaya;
					break;

				}


				case "Kuala_Lumpur":
				{
					temp = time_Kuala_Lumpur;
					break;

				}

				case "Selangor":
				{
					temp = time_Selangor;
					break;

				}

				case "Paris":
				{
					temp = time_Paris;
					break;

				}

				case "Versailes":
				{
					temp = time_Versailes;
					break;

				}


				case "London":
				{
					temp = time_London;
					break;

				}

				case "Wiltshire":
				{
					temp = time_Wiltshire;
					break;

				}

				case "NewYork":
				{
					temp = time_NewYork;
					break;

				}

				case "California":
				{
					temp = time_California;
					break;

				}

				case "Cucuta":
				{
					temp = time_Cucuta;
					break;

				}

				case "Cano_Cristales":
				{
					temp = time_Cano_Cristales;
					break;

				}

			}
			return temp;
		}

		/// <summary>
		/// Returns the stored pos_ value, or 0 for an unknown name or a location with no saved
		/// position. SetScoreAndTimePosition calls this for its unlock test and treats 0 as not
		/// qualifying.
		/// </summary>
		public static int get_position(string statename)
		{
			int temp = 0;

			switch (statename) {

				case "Delhi":
				{
					temp = pos_Delhi;
					break;

				}
				case "Bangalore":
				{
					temp = pos_Bangalore;
					break;

				}

				case "Chennai":
				{
					temp = pos_Chennai;
					break;

				}

				case "Beijing":
				{
					temp = pos_Beijing;
					break;

				}

				case "Jingzhou":
				{
					temp = pos_Jingzhou;
					break;

				}

				case "Tokyo":
				{
					temp = pos_Tokyo;
					break;

				}

				case "Kyoto":
				{
					temp = pos_Kyoto;
					break;

				}

				case "Jakarta":
				{
					temp = pos_Jakarta;
					break;

				}

				case "Bandung":
				{
					temp = pos_Bandung;
					break;

				}

				case "Bangkok":
				{
					temp = pos_Bangkok;
					break;

				}

				case "Pattaya":
				{
					temp = pos_Pattaya;
					break;

				}


				case "Kuala_Lumpur":
				{
					temp = pos_Kuala_Lumpur;
					break;

				}

				case "Selangor":
				{
					temp = pos_Selangor;
					break;

				}

				case "Paris":
				{
					temp = pos_Paris;
					break;

				}

				case "Versailes":
				{
					temp = pos_Versailes;
					break;

				}


				case "London":
				{
					temp = pos_London;
					break;

				}

				case "Wiltshire":
				{
					temp = pos_Wiltshire;
					break;

				}

				case "NewYork":
				{
					temp = pos_NewYork;
					break;

				}

				case "California":
				{
					temp = pos_California;
					break;

				}

				case "Cucuta":
				{
					temp = pos_Cucuta;
					break;

				}

				case "Cano_Cristales":
				{
					temp = pos_Cano_Cristales;
					break;

				}

			}
			return temp;
		}

		/// <summary>
		/// Returns the coins earned at the location, the running total that SetScoreAndTimePosition
		/// adds to, not its unlock threshold. Unknown names give 0.
		/// </summary>
		public static int get_Coin_amount(string statename)
		{
			int temp = 0;

			switch (statename) {

				case "Delhi":
				{
					temp = lu_Delhi;
					break;

				}
				case "Bangalore":
				{
					temp = lu_Bangalore;
					break;

				}

				case "Chennai":
				{
					temp = lu_Chennai;
					break;

				}

				case "Beijing":
				{
					temp = lu_Beijing;
					break;

				}

				case "Jingzhou":
				{
					temp = lu_Jingzhou;
					break;

				}

				case "Tokyo":
				{
					temp = lu_Tokyo;
					break;

				}

				case "Kyoto":
				{
					temp = lu_Kyoto;
					break;

				}

				case "Jakarta":
				{
					temp = lu_Jakarta;
					break;

				}

				case "Bandung":
				{
					temp = lu_Bandung;
					break;

				}

				case "Bangkok":
				{
					temp = lu_Bangkok;
					break;

				}

				case "Pattaya":
				{
					temp = lu_Pattaya;
					break;

				}
		

				case "Kuala_Lumpur":
				{
					temp = lu_Kuala_Lumpur;
					break;

				}

				case "Selangor":
				{
					temp = lu_Selangor;
					break;

				}

				case "Paris":
				{
					temp = lu_Paris;
					break;

				}

				case "Versailes":
				{
					temp = lu_Versailes;
					break;

				}


				case "London":
				{
					temp = lu_London;
					break;

				}

				case "Wiltshire":
				{
					temp = lu_Wiltshire;
					break;

				}

				case "NewYork":
				{
					temp = lu_NewYork;
					break;

				}

				case "California":
				{
					temp = lu_California;
					break;

				}

				case "Cucuta":
				{
					temp = lu_Cucuta;
					break;

				}

				case "Cano_Cristales":
				{
					temp = lu_Cano_Cristales;
					break;

				}

			}

			return temp;
		}

		/// <summary>
		/// Maps a location to its cumulative wallet threshold, using the same loc_unlock index that
		/// SetScoreAndTimePosition tests for that location. "Paris" gives loc_unlock[6] = 3000,
		/// "Delhi" gives 10000, and unknown names give 0.
		/// </summary>
		public static int get_Coin_amount_check(string statename)
		{
			int temp = 0;

			switch (statename) {

				case "NewYork":
				{
					temp = loc_unlock[0];
					break;

				}

				case "California":
				{
						temp = loc_unlock[1];
						break;
				}

				case "Cucuta":
				{
					temp = loc_unlock[2];
					break;

				}

				case "Cano_Cristales":
				{
					temp = loc_unlock[3];
					break;

				}

				case "London":
				{
					temp = loc_unlock[4];
					break;

				}

				case "Wiltshire":
				{
					temp = loc_unlock[5];
					break;

				}

				case "Paris":
				{
					temp = loc_unlock[6];
					break;

				}

				case "Versailes":
				{
					temp = loc_unlock[7];
					break;

				}

				case "Kuala_Lumpur":
				{
					temp = loc_unlock[8];
					break;

				}

				case "Selangor":
				{
					temp = loc_unlock[9];
					break;

				}
				case "Bangkok":
				{
					temp = loc_unlock[10];
					break;

				}

				case "Pattaya":
				{
					temp = loc_unlock[11];
					break;

				}

				case "Jakarta":
				{
					temp = loc_unlock[12];
					break;

				}

				case "Bandung":
				{
					temp = loc_unlock[13];
					break;

				}

				case "Tokyo":
				{
					temp = loc_unlock[14];
					break;

				}

				case "Kyoto":
				{
					temp = loc_unlock[15];
					break;

				}

				case "Beijing":
				{
					temp = loc_unlock[16];
					break;

				}

				case "Jingzhou":
				{
					temp = loc_unlock[17];
					break;

				}
				case "Chennai":
				{
					temp = loc_unlock[18];
					break;

				}
				case "Bangalore":
				{
					temp = loc_unlock[19];
					break;

				}
				case "Delhi":
				{
					temp = loc_unlock[20];
					break;

				}

			}

			return temp;
		}

		/// <summary>
		/// Gives the step from the previous location's threshold to this one, so all 21 results add
		/// up to loc_unlock[20] = 10000. "California" is 900 - 400 = 500, "Kyoto" is 7000 - 6500 =
		/// 500 and "Delhi" is 10000 - 9000 = 1000. NewYork, first in the chain, returns the full
		/// 400.
		/// </summary>
		public static int get_state_Coin_amount(string statename)
		{
			int temp = 0;

			switch (statename) {

				case "NewYork":
				{
					temp = loc_unlock[0];
					break;
				}

				case "California":
				{
						temp = loc_unlock[1] - loc_unlock[0];
						break;
				}

				case "Cucuta":
				{
					temp = loc_unlock[2] - loc_unlock[1];
					break;

				}

				case "Cano_Cristales":
				{
					temp = loc_unlock[3] - loc_unlock[2];
					break;

				}

				case "London":
				{
					temp = loc_unlock[4] - loc_unlock[3];
					break;

				}

				case "Wiltshire":
				{
					temp = loc_unlock[5] - loc_unlock[4];
					break;

				}

				case "Paris":
				{
					temp = loc_unlock[6] - loc_unlock[5];
					break;

				}

				case "Versailes":
				{
					temp = loc_unlock[7] - loc_unlock[6];
					break;

				}

				case "Kuala_Lumpur":
				{
					temp = loc_unlock[8] - loc_unlock[7];
					break;

				}

				case "Selangor":
				{
					temp = loc_unlock[9] - loc_unlock[8];
					break;

				}
				case "Bangkok":
				{
					temp = loc_unlock[10] - loc_unlock[9];
					break;

				}

				case "Pattaya":
				{
					temp = loc_unlock[11] - loc_unlock[10];
					break;

				}

				case "Jakarta":
				{
					temp = loc_unlock[12] - loc_unlock[11];
					break;

				}

				case "Bandung":
				{
					temp = loc_unlock[13] - loc_unlock[12];
					break;

				}

				case "Tokyo":
				{
					temp = loc_unlock[14] - loc_unlock[13];
					break;

				}

				case "Kyoto":
				{
					temp = loc_unlock[15] - loc_unlock[14];
					break;

				}

				case "Beijing":
				{
					temp = loc_unlock[16] - loc_unlock[15];
					break;

				}

				case "Jingzhou":
				{
					temp = loc_unlock[17] - loc_unlock[16];
					break;

				}
				case "Chennai":
				{
					temp = loc_unlock[18] - loc_unlock[17];
					break;

				}
				case "Bangalore":
				{
					temp = loc_unlock[19] - loc_unlock[18];
					break;

				}
				case "Delhi":
				{
					temp = loc_unlock[20] - loc_unlock[19];
					break;

				}

			}
			return temp;
		}


		/// <summary>
		/// Country_unlock_code.
		/// </summary>
		public static void Country_unlock_code()
		{
            // Keys on SetAndGetSelected.selected_country_name rather than on the location just
            // scored, and reads saved pos_ values, so positions from any earlier call count. Each
            // case needs enough wallet coins plus a position of exactly 1 at one of that country's
            // locations, then sets the next country's flag: USA, colombia, UK, France, malaysia,
            // thailand, indonesia, japan, china, India.
            switch (SetAndGetSelected.selected_country_name)
            {
                // India ends the chain. With at least lu_China (7000) coins and a first place in
                // Delhi, Bangalore or Chennai, it only logs and sets no flag.
                case "India":
                    {
                        if (Wallet.totlal_coins >= lu_China)
                        {
                            if (pos_Delhi == 1 || pos_Bangalore == 1 || pos_Chennai == 1)
                            {
                                Debug.Log("Complete the Game");
                            }
                        }
                        break;
                    }
                // Example: "china" is selected, with 6500 coins and pos_Jingzhou 1. Since 6500 >=
                // lu_Japan (6000), the "India" flag is set true.
                case "china":
                    {
                        if (Wallet.totlal_coins >= lu_Japan)
                        {
                            if (pos_Beijing == 1 || pos_Jingzhou == 1)
                            {
                                SetAndGetAutoData.setBoolean("India", true);
                            }
                        }
                        break;
                    }

                // Compares against lu_Malaysia (3300) and unlocks "indonesia". Most cases gate on
                // another country's lu_ field, so changing one field moves the gate of a different
                // case.
                case "thailand":
                    {
                        if (Wallet.totlal_coins >= lu_Malaysia)
                        {
                            if (pos_Bangkok == 1 || pos_Pattaya == 1)
                            {
                                SetAndGetAutoData.setBoolean("indonesia", true);
                            }
                        }
                        break;
                    }
                case "japan":
                    {
                        if (Wallet.totlal_coins >= lu_Indonesia)
                        {
                            if (pos_Tokyo == 1 || pos_Kyoto == 1)
                            {
                                SetAndGetAutoData.setBoolean("china", true);
                            }
                        }
                        break;
                    }

                case "indonesia":
                    {
                        if (Wallet.totlal_coins >= lu_Thailand)
                        {
                            if (pos_Jakarta == 1 || pos_Bandung == 1)
                            {
                                SetAndGetAutoData.setBoolean("japan", true);
                            }
                        }
                        break;
                    }

                // Gates on lu_France (2700) and needs a first place in Kuala_Lumpur or Selangor to
                // unlock "thailand".
                case "malaysia":
                    {
                        if (Wallet.totlal_coins >= lu_France)
                        {

                            if (pos_Kuala_Lumpur == 1 || pos_Selangor == 1)
                            {
                                SetAndGetAutoData.setBoolean("thailand", true);
                            }
                        }
                        break;
                    }

                case "France":
                    {
                        if (Wallet.totlal_coins >= lu_UK)
                        {
                            if (pos_Paris == 1 || pos_Versailes == 1)
                            {
                                SetAndGetAutoData.setBoolean("malaysia", true);
                            }
                        }
                        break;
                    }
                case "UK":
                    {
                        if (Wallet.totlal_coins >= lu_Colombia)
                        {
                            if (pos_London == 1 || pos_Wiltshire == 1)
                            {
                                SetAndGetAutoData.setBoolean("France", true);
                            }
                        }
                        break;
                    }

                // "colombia" gates on lu_Colombia (900), the same field used by the UK and USA
                // cases.
                case "colombia":
                    {
                        if (Wallet.totlal_coins >= lu_Colombia)
                        {
                            if (pos_Cucuta == 1 || pos_Cano_Cristales == 1)
                            {
                                SetAndGetAutoData.setBoolean("UK", true);
                            }
                        }
                        break;
                    }
				// USA starts the chain. A first place in NewYork or California with at least 900
				// coins unlocks "colombia".
				case "USA":
					{
						if (Wallet.totlal_coins >= lu_Colombia)
						{
							if (pos_NewYork == 1 || pos_California == 1)
							{
								SetAndGetAutoData.setBoolean("colombia", true);
							}
						}
						break;
					}
                    
            }
        
		}


        //For achive
        public static void AchiveUpdate()
        {

            // Reports 21 fixed coin thresholds (1, 400, 900, 1500, 1800, ... 9000) as 100%
            // complete through Unity's Social API. Nothing records what was already sent, so every
            // reached threshold is reported again on each call; 2000 coins reports IDs 01 to 05
            // each time a score is saved.
            if (Wallet.totlal_coins >= 1)
            {
                // ReportProgress completes asynchronously and the callback runs later. It only
                // logs on success; a failed report gets no other handling, and the next call
                // reports the threshold again if it is still met.
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_01", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("Delhi completed Chennai Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 400)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_02", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("bangalore Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 900)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_03", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log(" china beijing Unlocked");
                    }
                });
            }
            // This table of thresholds is separate from loc_unlock (1500 here, 1400 there), so
            // editing one does not change the other.
            if (Wallet.totlal_coins >= 1500)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_04", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("china jingzhou Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 1800)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_05", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("china jingzhou Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 2300)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_06", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("japan tokyo Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 2700)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_07", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("japan tokyo Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 3000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_08", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("indonesia jakrata Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 3300)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_09", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("indonesia bandung Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 3700)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_10", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("thailabnd bangkok Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 4100)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_11", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("thailand pattya Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 4500)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_12", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("malaysia kualalumpur Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 5000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_13", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("malaysia selangor Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 5500)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_14", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("france paris Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 6000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_15", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("france versaliis Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 6500)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_16", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("uk london Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 7000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_17", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("uk wiltshire Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 7500)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_18", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("usa newyork Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 8000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_19", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("usa california Unlocked");
                    }
                });
            }
            if (Wallet.totlal_coins >= 8500)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_20", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("colombia cucuta Unlocked");
                    }
                });
            }
            // 9000 is the highest threshold; coins above it trigger no further reports.
            if (Wallet.totlal_coins >= 9000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_21", 100.0f, (bool success) => {
                    if (success)
                    {
                        Debug.Log("colombia canocristales Unlocked");
                    }
                });
            }


        }


	}
}
