/*
 * Holds one track's details and images in Inspector-set fields and exposes them through getters.
 * These cover the country and state names, the Track_mils text, day_or_night, the lap count, the
 * unlock point, the minimap, two backgrounds and two icons. Nothing in the class writes the
 * fields, so each instance returns exactly what was set on it in the scene or prefab.
 */
using UnityEngine;
using Scripts.StoreAndRetrive;

namespace Scripts.UI_Scripts
{
    public class StateDetails : MonoBehaviour
    {

        /// <summary>
        /// The Header attributes only group these fields in the Inspector; they do not affect the
        /// values.
        /// </summary>
        [Header("Details About Country and State")]
        [SerializeField]
        private string Country_name;
        [SerializeField]
        private string State_name;
        [SerializeField]
        private string Track_mils;
        [SerializeField]
        private string day_or_night;
        [SerializeField]
        private int how_many_lap;
        [SerializeField]
        private int unlockpoint;

        [Header("Assets Images and Minimap")]
        [SerializeField]
        private Sprite mini_map;
        [SerializeField]
        private Sprite bg1;
        [SerializeField]
        private Sprite bg2;
        [SerializeField]
        private Sprite day_or_night_icon;
        [SerializeField]
        private Sprite winning_position_img;

        public string get_Country_name()
        {
            return Country_name;
        }

        public string get_state_name()
        {
            return State_name;
        }

        public string get_track_mils()
        {
            return Track_mils;
        }

        public string get_day_or_night()
        {
            return day_or_night;
        }

        public int get_how_many_lap()
        {
            return how_many_lap;
        }

        public Sprite get_mini_map()
        {
            return mini_map;
        }

        public Sprite get_bg1()
        {
            return bg1;
        }

        public Sprite get_bg2()
        {
            return bg2;
        }

        public Sprite get_day_or_night_icon()
        {
            return day_or_night_icon;
        }

        public Sprite get_winning_position_img()
        {
            return winning_position_img;
        }

        /// <summary>
        /// Returns unlockpoint; this is the one getter whose name does not follow its field's name.
        /// </summary>
        public int get_unlock_amount()
        {
            return unlockpoint;
        }
    }
}
