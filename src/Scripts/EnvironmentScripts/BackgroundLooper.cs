/*
 * Scrolls a background camera sideways each frame based on the difference between the auto's
 * heading and the main camera's heading, unless the race is paused. Speed comes from the
 * InputController on MainAuto, divided by 150. In a critical turn that speed times
 * AutoCam.cam_speed sets the shift and the static LeftOrRightTurn flag picks its direction.
 * Otherwise a fixed 0.03 times cam_speed is used, with direction set by the heading difference.
 */
using System;
using UnityEngine;
using Scripts.AutoControlScripts;
using UnityStandardAssets.Cameras;
using Scripts.LevelScripts;
namespace Scripts.EnvironmentScripts
{
    public class BackgroundLooper : MonoBehaviour
    {
        public Transform Auto_obj;
        public Transform Main_cam_obj;
        public Transform BGcamera;
        [Range(0.1f, 0.8f)]
        public float bgspeed;
        float angle;
        private InputController ICcall;
        public static bool LeftOrRightTurn;
        public static bool criticalturn = false;

        // Use this for initialization
        void Start()
        {
            // Needs a scene object named exactly MainAuto. If none exists, Find returns null and
            // this line throws.
            ICcall = GameObject.Find("MainAuto").GetComponent<InputController>();
        }

        // Update is called once per frame
        void Update()
        {
            // Heading difference in degrees, from -180 to 180, so a slight left turn reads as a
            // small negative value rather than near 359.
            float rotationY = Mathf.DeltaAngle(Main_cam_obj.eulerAngles.y, Auto_obj.eulerAngles.y);


            // Overwrites the inspector value every frame, so the Range attribute does not limit
            // it; a speed of 60 gives 0.4.
            bgspeed = ICcall.GetSpeed() / 150f;
            if (!RaceStart.pauseEnabled)
            {
                if (criticalturn)
                {
                    // In a critical turn both branches pick the direction only from
                    // LeftOrRightTurn: true moves +x, false moves -x. A rotationY of exactly 4
                    // moves nothing.
                    if (rotationY < 4f)
                    {
                        if (LeftOrRightTurn)
                        {
                            BGcamera.position = new Vector3(BGcamera.position.x + bgspeed * AutoCam.cam_speed, BGcamera.position.y, BGcamera.position.z);
                            Debug.Log("right move");
                        }
                        else
                        {
                            BGcamera.position = new Vector3(BGcamera.position.x - bgspeed * AutoCam.cam_speed, BGcamera.position.y, BGcamera.position.z);
                            Debug.Log("left move");
                        }
                    }else if (rotationY > 4f)
                    {
                        if (!LeftOrRightTurn)
                        {
                            Debug.Log("left move1");
                            BGcamera.position = new Vector3(BGcamera.position.x - bgspeed * AutoCam.cam_speed, BGcamera.position.y, BGcamera.position.z);
                        }
                        else
                        {
                            BGcamera.position = new Vector3(BGcamera.position.x + bgspeed * AutoCam.cam_speed, BGcamera.position.y, BGcamera.position.z);
                            Debug.Log("right move1");
                        }
                    }

                }else
                {
                    // Outside critical turns, a heading difference below 0.9 degrees moves +x and
                    // one above it moves -x, each by 0.03 times cam_speed.
                    if (rotationY < .9)
                    {
                        BGcamera.position = new Vector3(BGcamera.position.x + .03f * AutoCam.cam_speed, BGcamera.position.y, BGcamera.position.z);
                    }
                    else if (rotationY > .9)
                    {
                        BGcamera.position = new Vector3(BGcamera.position.x - .03f * AutoCam.cam_speed, BGcamera.position.y, BGcamera.position.z);
                    }
                }
                
            }

        }
    }

}
