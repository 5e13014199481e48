// Stand-in for the engine's Standard Assets camera rig (UnityStandardAssets.Cameras.AutoCam): the
// rig on the race camera publishes its move speed in cam_speed, which the background reads.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public class AutoCam : MonoBehaviour
    {
        public static float cam_speed;
        public float moveSpeed = 1;

        void Awake()
        {
            cam_speed = moveSpeed;
        }
    }
}
