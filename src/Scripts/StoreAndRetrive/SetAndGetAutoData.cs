/*
 * Static accessors over PlayerPrefs. They cover flags stored as 1 or 0 under a key with a Data_
 * prefix, a gamepad type number, and eleven integer node slots, each under its own key. Every
 * access reads from or writes to PlayerPrefs, so the values persist across sessions and the class
 * itself holds no state.
 */
using UnityEngine;

namespace Scripts.StoreAndRetrive
{
    public class SetAndGetAutoData : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {

        }
        /// <summary>
        /// True is stored as 1 and false as 0 under "Data_" + key, so setBoolean("AutoAccel", true)
        /// writes 1 to Data_AutoAccel.
        /// </summary>
        public static void setBoolean(string key, bool v)
        {
            PlayerPrefs.SetInt("Data_" + key, v ? 1 : 0);

        }
        /// <summary>
        /// Only a stored 1 reads as true; a key that was never set reads 0 through
        /// PlayerPrefs.GetInt, so it returns false.
        /// </summary>
        public static bool getBoolean(string name)
        {

            return PlayerPrefs.GetInt("Data_" + name) == 1;
        }


        /// <summary>
        /// Stored under GPtype; it reads 0 until a value has been set.
        /// </summary>
        public static int gamepadtype
        {
            set { PlayerPrefs.SetInt("GPtype", value); }
            get { return PlayerPrefs.GetInt("GPtype"); }
        }

        /// <summary>
        /// Each node slot maps to a key of the same name and, like the others, reads 0 before its
        /// first write.
        /// </summary>
        public static int current_node0
        {
            set { PlayerPrefs.SetInt("current_node0", value); }
            get { return PlayerPrefs.GetInt("current_node0"); }
        }

        public static int current_node1
        {
            set { PlayerPrefs.SetInt("current_node1", value); }
            get { return PlayerPrefs.GetInt("current_node1"); }
        }

        public static int current_node2
        {
            set { PlayerPrefs.SetInt("current_node2", value); }
            get { return PlayerPrefs.GetInt("current_node2"); }
        }

        public static int current_node3
        {
            set { PlayerPrefs.SetInt("current_node3", value); }
            get { return PlayerPrefs.GetInt("current_node3"); }
        }

        public static int current_node4
        {
            set { PlayerPrefs.SetInt("current_node4", value); }
            get { return PlayerPrefs.GetInt("current_node4"); }
        }

        public static int current_node5
        {
            set { PlayerPrefs.SetInt("current_node5", value); }
            get { return PlayerPrefs.GetInt("current_node5"); }
        }

        public static int current_node6
        {
            set { PlayerPrefs.SetInt("current_node6", value); }
            get { return PlayerPrefs.GetInt("current_node6"); }
        }

        public static int current_node7
        {
            set { PlayerPrefs.SetInt("current_node7", value); }
            get { return PlayerPrefs.GetInt("current_node7"); }
        }

        public static int current_node8
        {
            set { PlayerPrefs.SetInt("current_node8", value); }
            get { return PlayerPrefs.GetInt("current_node8"); }
        }

        public static int current_node9
        {
            set { PlayerPrefs.SetInt("current_node9", value); }
            get { return PlayerPrefs.GetInt("current_node9"); }
        }

        public static int current_node10
        {
            set { PlayerPrefs.SetInt("current_node10", value); }
            get { return PlayerPrefs.GetInt("current_node10"); }
        }
    }
}
