/*
 * Static accessors that keep the menu selection in PlayerPrefs: countryunlocked, the selected
 * country, state and auto names, the auto's id and its current node. Each get and set goes
 * straight to PlayerPrefs, and several keys differ from their property names, so other code should
 * go through these properties to share the values.
 */
using UnityEngine;

namespace Scripts.StoreAndRetrive
{
    public class SetAndGetSelected : MonoBehaviour
    {

        public static int countryunlocked
        {
            set { PlayerPrefs.SetInt("countryunlocked", value); }
            get { return PlayerPrefs.GetInt("countryunlocked"); }
        }

        public static string selected_country_name
        {
            set { PlayerPrefs.SetString("selectedcountryname", value); }
            get { return PlayerPrefs.GetString("selectedcountryname"); }
        }

        public static string selected_state_name
        {
            set { PlayerPrefs.SetString("selectedstatename", value); }
            get { return PlayerPrefs.GetString("selectedstatename"); }
        }

        public static string selected_Auto_name
        {
            set { PlayerPrefs.SetString("selectedautoname", value); }
            get { return PlayerPrefs.GetString("selectedautoname"); }
        }

        public static int selected_Auto_id
        {
            set { PlayerPrefs.SetInt("selectedautoid", value); }
            get { return PlayerPrefs.GetInt("selectedautoid"); }
        }

        /// <summary>
        /// Uses the key currentnode, which is separate from the current_node slots kept by
        /// SetAndGetAutoData.
        /// </summary>
        public static int selected_Auto_Current_node
        {
            set { PlayerPrefs.SetInt("currentnode", value); }
            get { return PlayerPrefs.GetInt("currentnode"); }
        }
    }
}
