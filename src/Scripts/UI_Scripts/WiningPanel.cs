/*
 * Turns panelbg1 at 10 degrees per second every frame, and activates winpan when wininingState is
 * called. Nothing here deactivates winpan.
 */
using UnityEngine;
using Scripts.MenuControlerCS;

namespace Scripts.UI_Scripts
{
    public class WiningPanel : MonoBehaviour
    {
        public GameObject panelbg1;
        public GameObject winpan;

        public GameObject winImg;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            panelbg1.transform.Rotate(Vector3.forward * Time.deltaTime * 10, Space.Self);
        }

        public void wininingState()
        {
            winpan.SetActive(true);
        }
    }
}
