/*
 * Sets up the player's auto and the race's shared flags. Awake paints the body and handlebar with
 * the material at the selected auto id. Start gathers the AI controllers under AIAutoGroup and
 * clears the static start and acceleration flags. AcceleratioALLAI then tells every gathered AI to
 * accelerate.
 */
using UnityEngine;
using Scripts.EnvironmentScripts;
using Scripts.AutoControlScripts;
using Scripts.StoreAndRetrive;
using Scripts.UI_Scripts;

namespace Scripts.LevelScripts
{
    public class RaceStart : MonoBehaviour
    {
        public GameObject AIAutoGroup;
        public static bool GameScored= false;
        
        
        public static bool pauseEnabled;
        public static bool AutoAccelerationEnable = false;
        public static bool gamestart = false;
        

        public AIInputController[] AiinCall;
    
    
        public Renderer Auto_body;
        public Renderer Auto_hand_bar;
        
        public Material[] Auto_mat;
        
        
        
      


        // Use this for initialization
        void Awake() {

            // selected_Auto_id must be a valid index into Auto_mat.
            Auto_body.material = Auto_mat[SetAndGetSelected.selected_Auto_id];
            Auto_hand_bar.material = Auto_mat[SetAndGetSelected.selected_Auto_id];

        }
        void Start()
        {
            AiinCall = AIAutoGroup.GetComponentsInChildren<AIInputController>();
            // Static flags keep their values from the previous scene, so they are reset whenever a
            // race scene starts.
            gamestart = false;
            AutoAccelerationEnable = false;
            

        }
        public void AcceleratioALLAI()
        {
            for (int i=0;i<AiinCall.Length;i++)
            {
                AiinCall[i].AccelerationUP();
            }
        }

    }
}
