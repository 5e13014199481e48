using UnityEngine;

namespace Scripts.Commonscripts
{
    /// <summary>
    /// Loads the race scene for the selected track.
    /// </summary>
    public class SceneManagement : MonoBehaviour
    {
        public void LoadRaceScense()
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Race");
        }
    }
}
