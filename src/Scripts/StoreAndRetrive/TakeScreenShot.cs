using UnityEngine;

namespace Scripts.StoreAndRetrive
{
    /// <summary>
    /// Saves a picture of the screen when the race ends, named after the track.
    /// </summary>
    public class TakeScreenShot : MonoBehaviour
    {
        public void Take_Race_Finish_shot()
        {
            ScreenCapture.CaptureScreenshot(Application.persistentDataPath + "/" + SetAndGetSelected.selected_state_name + "_finish.png");
        }
    }
}
