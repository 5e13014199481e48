/*
 * Drives a wheel-collider car from input flags that public methods set for accelerate, brake,
 * reverse, turn and turbo. Update turns those flags into motor and brake torque, direct velocity
 * nudges, a speed-dependent steering angle and wheel mesh rotation. Start leaves the car idle with
 * the default centre of mass. Turn methods can start braking above a speed, and braking also
 * drives skid smoke and the brake light. When Speed falls below 1, braking is released on every
 * frame.
 */
namespace Scripts.AutoControlScripts
{
    using UnityEngine;
    using UnityEngine.UI;

    public class AIInputController : MonoBehaviour
    {
        [SerializeField]
        private WheelCollider FrontwheelCol;

        [SerializeField]
        private WheelCollider FrontwheelCol1;

        [SerializeField]
        private WheelCollider FrontwheelCol2;

        [SerializeField]
        private WheelCollider BackwheelCol_L;

        [SerializeField]
        private WheelCollider BackwheelCol_R;

        public Text SpeedTxt;

        /// <summary>
        /// This car's own steering and throttle value, set by its turn and throttle methods.
        /// </summary>
        private float HorizontalAxis;

        /// <summary>
        /// Throttle sign. AccelerationUP sets it to 1 and ReverseUP to -1, and releasing either
        /// sets 0. It scales the rear motor torque in Update.
        /// </summary>
        private float VerticalAxis;

        private bool AccelerationIn;

        private bool braking;

        private bool ReverseIn;

        private bool TurnLeft;

        private bool TurnRight;

        private bool Turbo;

        public Transform frontMesh;

        public Transform frontMesh1;

        public Transform BackMesh_L;

        public Transform BackMesh_R;

        /// <summary>
        /// Recomputed in each Update as rigidbody velocity magnitude times speedmagnitude. Every
        /// speed threshold here (MaxSpeed, TurningBrake, 60, 70 and 1) is compared against this
        /// scaled value.
        /// </summary>
        public float Speed;

        public float Torque;

        public float MaxSpeed;

        public int Brake;

        public float CofeAcceleration;

        public float maxsteeringAngle;

        /// <summary>
        /// Current steering limit in degrees. Each Update interpolates it from DAmax at zero Speed
        /// to maxsteeringAngle at MaxSpeed.
        /// </summary>
        public float DA;

        public float DAmax = 40;

        public GameObject backlight;

        public GameObject R_skid_mark;

        public GameObject L_skid_mark;

        [SerializeField]
        private ParticleSystem smokeEffectL;

        [SerializeField]
        private ParticleSystem smokeEffectR;

        public bool leftskidoff;

        public bool rightskidoff;

        public Transform handbar;

        [SerializeField]
        private ParticleSystem turbo_Silencer_effect;

        [Header("Auto Speed and Brake System")]
        [SerializeField]
        private float speedmagnitude;

        [Header("Auto Speed and Brake System")]
        [SerializeField]
        private float speedIncrease;

        /// <summary>
        /// Forward velocity removed from the rigidbody on each frame while turning with Speed above
        /// TurningBrake.
        /// </summary>
        [SerializeField]
        private float brakemagnitude;

        [SerializeField]
        private float TurningBrake;

        public bool crashed;

        private void Start()
        {
            crashed = false;

            VerticalAxis = 0;
            HorizontalAxis = 0;

            AccelerationIn = true;

            Invoke("SkidMarkOff", 0);
            Invoke("OffAllEffects", 0);

            // Default lowered centre of mass. The turn branches move it further down and sideways,
            // and TurnLRDown restores this same value.
            GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -0.25f, 0.05f);

            // Resets AccelerationIn, set true just above, to false and VerticalAxis to 0. The car
            // therefore starts under the coasting brake in Update until AccelerationUP is called.
            AccelerationDown();
        }

        private void Update()
        {
            Speed = GetComponent<Rigidbody>().velocity.magnitude * speedmagnitude;

            // Drive branch. It releases all brakes and applies rear motor torque, and it also adds
            // speedIncrease along forward straight to the velocity. Example: Torque 500,
            // CofeAcceleration 2, deltaTime 0.02 and VerticalAxis 1 give 20 torque per rear wheel.
            if (AccelerationIn && Speed < MaxSpeed && !braking)
            {
                FrontwheelCol.brakeTorque = 0;
                FrontwheelCol1.brakeTorque = 0;
                FrontwheelCol2.brakeTorque = 0;
                BackwheelCol_R.brakeTorque = 0;
                BackwheelCol_L.brakeTorque = 0;

                BackwheelCol_R.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
                BackwheelCol_L.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;

                GetComponent<Rigidbody>().velocity += transform.forward * speedIncrease;
            }

            // Because && binds tighter than ||, this runs when neither accelerating nor braking,
            // or whenever Speed exceeds MaxSpeed. FrontwheelCol gets brake torque only in the full
            // braking branch below.
            if (!AccelerationIn && !braking || Speed > MaxSpeed)
            {
                FrontwheelCol1.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                FrontwheelCol2.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                BackwheelCol_R.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                BackwheelCol_L.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
            }

            if (braking)
            {
                FrontwheelCol.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                FrontwheelCol1.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                FrontwheelCol2.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                BackwheelCol_R.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;
                BackwheelCol_L.brakeTorque = Brake * CofeAcceleration * Time.deltaTime;

                BackwheelCol_L.motorTorque = 0;
                BackwheelCol_R.motorTorque = 0;
            }

            // Runs after the braking branch, so while ReverseIn is set it clears any brake torque
            // applied above. It then drives the rear wheels with VerticalAxis, which ReverseUP
            // makes -1.
            if (ReverseIn)
            {
                FrontwheelCol.brakeTorque = 0;
                FrontwheelCol1.brakeTorque = 0;
                FrontwheelCol2.brakeTorque = 0;
                BackwheelCol_R.brakeTorque = 0;
                BackwheelCol_L.brakeTorque = 0;

                BackwheelCol_R.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
                BackwheelCol_L.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
            }

            // Besides the wheel steer angle, turning shifts velocity sideways in proportion to
            // Speed and smoothDeltaTime. Above TurningBrake it also drops and offsets the centre
            // of mass and bleeds forward speed.
            if (TurnLeft)
            {
                GetComponent<Rigidbody>().velocity -= transform.right * Time.smoothDeltaTime * Speed;

                if (Speed > TurningBrake)
                {
                    GetComponent<Rigidbody>().centerOfMass = new Vector3(0.05f, -0.95f, 0.05f);
                    GetComponent<Rigidbody>().velocity -= transform.forward * brakemagnitude;
                }
            }

            if (TurnRight)
            {
                GetComponent<Rigidbody>().velocity += transform.right * Time.smoothDeltaTime * Speed;

                if (Speed > TurningBrake)
                {
                    GetComponent<Rigidbody>().centerOfMass = new Vector3(-0.05f, -0.95f, 0.05f);
                    GetComponent<Rigidbody>().velocity -= transform.forward * brakemagnitude;
                }
            }

            // Linear in Speed. With DAmax 40, maxsteeringAngle 10 and MaxSpeed 100, a Speed of 50
            // gives (10-40)/100*50+40 = 25 degrees. Above MaxSpeed the line keeps going past
            // maxsteeringAngle.
            DA = ((maxsteeringAngle - DAmax) / MaxSpeed) * Speed + DAmax;

            FrontwheelCol.steerAngle = HorizontalAxis * DA;
            FrontwheelCol1.steerAngle = HorizontalAxis * DA;
            FrontwheelCol2.steerAngle = HorizontalAxis * DA;

            // All four meshes spin at FrontwheelCol's rpm, converted to degrees per frame as
            // rpm/60*360*deltaTime. For example, 120 rpm at deltaTime 0.02 turns each mesh 14.4
            // degrees.
            frontMesh.Rotate((FrontwheelCol.rpm / 60) * 360 * Time.deltaTime, 0, 0);
            frontMesh1.Rotate((FrontwheelCol.rpm / 60) * 360 * Time.deltaTime, 0, 0);
            BackMesh_L.Rotate((FrontwheelCol.rpm / 60) * 360 * Time.deltaTime, 0, 0);
            BackMesh_R.Rotate((FrontwheelCol.rpm / 60) * 360 * Time.deltaTime, 0, 0);

            // Sets each front mesh's yaw to the collider steer angle minus its current z angle,
            // and keeps its spin angle on x.
            frontMesh.localEulerAngles = new Vector3(frontMesh.localEulerAngles.x, FrontwheelCol.steerAngle - frontMesh.localEulerAngles.z, frontMesh.localEulerAngles.z);
            frontMesh1.localEulerAngles = new Vector3(frontMesh1.localEulerAngles.x, FrontwheelCol.steerAngle - frontMesh1.localEulerAngles.z, frontMesh1.localEulerAngles.z);

            handbar.localEulerAngles = new Vector3(handbar.localEulerAngles.x, FrontwheelCol.steerAngle - handbar.localEulerAngles.z * 15 + Time.deltaTime, handbar.localEulerAngles.z);
           
            if (Turbo)
            {
                // Adds 2 units of forward velocity per frame with no Speed check in this branch.
                // Once Speed passes MaxSpeed, the coasting brake branch engages on the following
                // frames.
                GetComponent<Rigidbody>().velocity += transform.forward * 2;
            }

            // Near standstill, braking is released every frame, which also stops skid smoke and
            // hides the brake light.
            if (Speed < 1)
            {
                BrakingDown();
            }
        }

        /// <summary>
        /// Smoke on both sides. BrakingUP picks the one-sided variants below during fast turns.
        /// </summary>
        private void SkidMarkOn()
        {
            ParticleSystem.EmissionModule EMIssion = smokeEffectL.emission;
            EMIssion.enabled = true;

            ParticleSystem.EmissionModule EMIssion1 = smokeEffectR.emission;
            EMIssion1.enabled = true;
        }

        private void SkidMarkOff()
        {
            ParticleSystem.EmissionModule EMIssion = smokeEffectL.emission;
            EMIssion.enabled = false;

            ParticleSystem.EmissionModule EMIssion1 = smokeEffectR.emission;
            EMIssion1.enabled = false;
        }

        private void SkidMarkOnL()
        {
            ParticleSystem.EmissionModule EMIssion = smokeEffectL.emission;
            EMIssion.enabled = true;
        }

        private void SkidMarkOnR()
        {
            ParticleSystem.EmissionModule EMIssion = smokeEffectR.emission;
            EMIssion.enabled = true;
        }

        public void OffAllEffects()
        {
            turboeffectOn(false);
        }

        /// <summary>
        /// Controls only the silencer effect. TurboUp and TurboDown call it alongside setting the
        /// Turbo flag.
        /// </summary>
        public void turboeffectOn(bool OnOff)
        {
            ParticleSystem.EmissionModule EMIssion = turbo_Silencer_effect.emission;

            if (OnOff == true)
            {
                EMIssion.enabled = true;
            }
            else
            {
                EMIssion.enabled = false;
            }
        }

        public void AccelerationUP()
        {
            AccelerationIn = true;

            VerticalAxis = 1;
        }

        public void AccelerationDown()
        {
            AccelerationIn = false;

            VerticalAxis = 0;
        }

        public void TurboUp()
        {
            Turbo = true;

            turboeffectOn(true);
        }

        public void TurboDown()
        {
            Turbo = false;

            turboeffectOn(false);
        }

        /// <summary>
        /// At Speed 70 or more while turning, smoke starts on one side only: the left emitter for a
        /// right turn and the right emitter for a left turn. Otherwise both sides smoke. Setting
        /// braking makes Update apply brake torque to all five wheel colliders.
        /// </summary>
        public void BrakingUP()
        {
            if (TurnRight == true && Speed >= 70)
            {
                rightskidoff = true;
                SkidMarkOnL();
            }
            else if (TurnLeft == true && Speed >= 70)
            {
                leftskidoff = true;
                SkidMarkOnR();
            }
            else
            {
                SkidMarkOn();
            }

            braking = true;

            backlight.SetActive(true);
        }

        public void BrakingDown()
        {
            SkidMarkOff();
            braking = false;

            backlight.SetActive(false);
        }

        /// <summary>
        /// VerticalAxis -1 reverses the rear motor torque, and the reverse branch in Update clears
        /// brake torque while ReverseIn holds.
        /// </summary>
        public void ReverseUP()
        {
            ReverseIn = true;
            VerticalAxis = -1;
        }

        public void ReverseDown()
        {
            ReverseIn = false;
            VerticalAxis = 0;
        }

        /// <summary>
        /// Above Speed 60 a turn also brakes. BrakingUP only uses one-sided smoke from 70, so turns
        /// between 60 and 70 smoke on both sides.
        /// </summary>
        public void TurnLeftUP()
        {
            TurnLeft = true;

            HorizontalAxis = -1;

            if (Speed > 60)
            {
                BrakingUP();
            }
        }

        public void TurnRightUp()
        {
            TurnRight = true;

            HorizontalAxis = 1;

            if (Speed > 60)
            {
                BrakingUP();
            }
        }

        /// <summary>
        /// Clears both turn flags together and releases braking, whoever started it. It also
        /// restores the default centre of mass that the turn branches lowered.
        /// </summary>
        public void TurnLRDown()
        {
            TurnRight = false;
            TurnLeft = false;

            HorizontalAxis = 0;

            BrakingDown();

            GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -0.25f, 0.05f);
        }
    }
}
