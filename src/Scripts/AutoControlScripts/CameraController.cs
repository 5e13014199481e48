/*
 * Swaps between an outside and an inside camera object and moves a fuel UI element to suit each
 * view. Start shows the outside view and records the element's position. Each toggle moves the
 * element to MoveFuleLoc for the inside view or back to the recorded position.
 */
namespace Scripts.AutoControlScripts
{
    using UnityEngine;

    public class CameraController : MonoBehaviour
    {
        public GameObject CameraOut;
        public GameObject CameraIn;
        public Transform UILocFuel;
        public Transform MoveFuleLoc;

        /// <summary>
        /// Vector2 keeps only x and y, so restoring it sets z to 0.
        /// </summary>
        public Vector2 UILocStart;


        private void Start()
        {
            UILocStart = UILocFuel.position;
            CameraIn.SetActive(false);
            CameraOut.SetActive(true);
        }

        public void Change_Camera_view()
        {
            CameraIn.SetActive(!CameraIn.activeSelf);
            CameraOut.SetActive(!CameraOut.activeSelf);

            if (!CameraOut.activeSelf)
            {
                UILocFuel.position = MoveFuleLoc.position;
            }
            else
            {
                UILocFuel.position = UILocStart;
            }
        }
    }
}
