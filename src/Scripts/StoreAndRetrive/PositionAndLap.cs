/*
 * Ranks the player's auto and every AI auto under AutosCurrPos by distance on each physics step,
 * and shows the player's lap and place. Start registers each racer by transform name in a distance
 * table and a name list. UpdatePosition runs from FixedUpdate once the race has started: it
 * refreshes the distances, rewrites the list in descending order and reads the player's index from
 * it. The place is also written to Wallet.current_pos.
 */
using UnityEngine;
using UnityEngine.UI;
using Scripts.AutoControlScripts;
using Scripts.LevelScripts;
using System.Collections.Generic;
using System.Linq;

namespace Scripts.StoreAndRetrive
{
    public class PositionAndLap : MonoBehaviour
    {

        /// <summary>
        /// Static, so it is shared by every instance; it is shown as a lap count out of 3.
        /// </summary>
        public static int UserLappos = 1;

        public Text LapText;
        public Text LapPositionText;
        private Text powerpositionText;

        public List<string> Allposition;

        public AImapIcons UserCurrPoscall;
        public Transform AutosCurrPos;
        public AICarEngine[] PlayerCurrPoscall;

        private string pow_txt;

        /// <summary>
        /// Keyed by transform name, so racer names must be unique: Dictionary.Add in Start throws
        /// on a repeated name.
        /// </summary>
        private Dictionary<string, float> allPlayerPos = new Dictionary<string, float>();

        void Awake()
        {
            powerpositionText = GameObject.Find("postionTxtPower").GetComponent<Text>();
        }

        // Use this for initialization
        void Start()
        {
            
            UserCurrPoscall = GameObject.Find("MainAuto").GetComponent<AImapIcons>();
            PlayerCurrPoscall = AutosCurrPos.GetComponentsInChildren<AICarEngine>();
            Allposition = new List<string>();
            allPlayerPos.Add(UserCurrPoscall.transform.name, UserCurrPoscall.GetDistance());
			Allposition.Add(UserCurrPoscall.transform.name);
            foreach (AICarEngine P in PlayerCurrPoscall)
            {
                allPlayerPos.Add(P.transform.name, P.GetDistance());
				Allposition.Add(P.transform.name);
            }
        }

        void FixedUpdate()
        {
            UpdatePosition();
        }

        public void UpdatePosition()
        {
            if (RaceStart.gamestart)
            {
                allPlayerPos[UserCurrPoscall.transform.name] = UserCurrPoscall.GetDistance();
                foreach (AICarEngine P in PlayerCurrPoscall)
                {
                    allPlayerPos[P.transform.name] = P.GetDistance();
                }
                // The racer with the greater distance ranks first. With distances of player 120,
                // AI1 150 and AI2 90, the list becomes AI1, player, AI2, and the player's index is
                // 1.
                var items = from entry in allPlayerPos
                            orderby entry.Value descending
                            select entry;
                int g = 0;

                foreach (var v in items)
                {
                    Allposition[g] = v.Key;
                    g++;
                }

                LapText.text = UserLappos + "/3";
                // The place is the index plus 1. Places 1, 2 and 3 get st, nd and rd, every other
                // place gets th, and the suffix goes to a separate text.
                if ((GetThePlayerPositions(UserCurrPoscall.transform.name) + 1) == 1)
                {
                    pow_txt = "st";
                }
                else if ((GetThePlayerPositions(UserCurrPoscall.transform.name) + 1) == 2)
                {
                    pow_txt = "nd";
                }
                else if ((GetThePlayerPositions(UserCurrPoscall.transform.name) + 1) == 3)
                {
                    pow_txt = "rd";
                }
                else
                {
                    pow_txt = "th";
                }

                LapPositionText.text = ((GetThePlayerPositions(UserCurrPoscall.transform.name) + 1)).ToString();
                powerpositionText.text = pow_txt;

                Wallet.current_pos = GetThePlayerPositions(UserCurrPoscall.transform.name) + 1;

            }
        }
        public int GetThePlayerPositions(string nameofplayer)
        {

            // Returns the zero-based rank, or -1 if the name is not in the list.
            return Allposition.IndexOf(nameofplayer);
        }


    }
}
