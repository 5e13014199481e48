/*
 * Drives a wheeled vehicle from on-screen button handlers, which set shared static flags and axes
 * that Update reads the next frame. While RaceStart.gamestart is set, Update turns rigidbody speed
 * into a scaled Speed value. That value drives the speedometer needle, the text and the engine
 * pitch. Update also sets motor and brake torque on the wheel colliders and pushes the rigidbody's
 * velocity directly for acceleration, braking, turning, turbo and road-edge correction. Without a
 * fuel purchase it drains fuel and shows the low-fuel and out-of-fuel UI. TurboUp spends a Wallet
 * charge and a coroutine clears Turbo two seconds later.
 */
using System;
using UnityEngine;
using Scripts.StoreAndRetrive;
using Scripts.LevelScripts;
using UnityEngine.UI;
using System.Collections;

namespace Scripts.AutoControlScripts

{
	public class InputController: MonoBehaviour

	{public Text SpeedTxt;
		/// <summary>
		/// These statics are shared by every instance and survive scene loads. Start resets only
		/// the two axes and the turbo, whose clearing coroutine stops with the old scene.
		/// </summary>
		public static float VerticalAxis = 0;
		public static float HorizontalAxis = 0;
		public static bool AccelerationIn = false;
		public static bool braking = false;
		public static bool ReverseIn = false;
		public static bool TurnLeft = false;
		public static bool TurnRight = false;
		public static bool Turbo = false;
		public static bool rightside = false;
		public static bool leftside = false;

		public WheelCollider FrontwheelCol;
		public WheelCollider FrontwheelCol1;
		public WheelCollider FrontwheelCol2;
		public WheelCollider BackwheelCol_L; 
		public WheelCollider BackwheelCol_R;
		public Transform frontMesh;
		public Transform frontMesh1;
		public Transform BackMesh_L;
		public Transform BackMesh_R;
		public float Speed = 0;
		public float Torque;
		public float MaxSpeed;
		public int Brake;
		public float CofeAcceleration;
		public float maxsteeringAngle;
		public float DA;
		public float DAmax = 40f;
		public GameObject backlight;
		public GameObject R_skid_mark;
		public GameObject L_skid_mark;
		public SkidMark SMLCall; 
		public SkidMark SMRCall;
		public EffectParticles epcall;
		public bool leftskidoff = false;
		public bool rightskidoff = false;
		public Transform handbar;
		public Transform meter_needle;
		public Transform turboUI_ani;
		[Header("Fuel Fields")]
		public Image fuellevel;
		public Image fuel_Tank_img;
		public Text fuel_message;
		public bool fuel_ani_flag = false;
		public bool out_of_fuel_flag = false;
		bool fuel_tank_flag = false;
		public Animator out_of_fuel_ani;
		public Animator out_of_fuel_button_ani;
		public Image out_of_fuel_panel;
		public GameObject Out_fuel_panel;
		public AudioSource Engine_sound;

		[Header ("Auto Speed and Brake System")]
		[SerializeField]
		private float speedmagnitude = 0f;

		[Header ("Auto Speed and Brake System")]
		[SerializeField]
		private float speedIncrease;

		[SerializeField]
		private float brakemagnitude;

		[SerializeField]
		private float TurningBrake;

		[Header("Auto Special power Hit")]
		[SerializeField]
		private ParticleSystem PowerHit1;
		/// <summary>
		/// Overwrites the serialized speedIncrease and speedmagnitude, so values set in the
		/// inspector for these two are replaced. Stopping PowerHit1 here means it plays only
		/// through Power_Hit.
		/// </summary>
		void Awake()
		{
			speedIncrease = 2.7f;
			speedmagnitude = 0.7f;
			PowerHit1.Stop();
		}

		void Start()
		{
			fuel_tank_flag = false;
			Out_fuel_panel.SetActive (false);
			// Arms the one-shot out-of-fuel panel sequence in Update, which clears this flag after
			// the first showing.
			out_of_fuel_flag = true;
			VerticalAxis = 0;
			HorizontalAxis = 0;
			Turbo = false;
			SMLCall = GameObject.Find ("tireSkidMarkL").GetComponent<SkidMark> ();
			SMRCall = GameObject.Find ("tireSkidMarkR").GetComponent<SkidMark> ();
			epcall = GameObject.Find ("effectController").GetComponent<EffectParticles> ();
			// Start uses this lower centre of mass as the resting value. Turns above speed 40 drop
			// it to -0.95 on y, and TurnLRDown puts this value back.
			GetComponent<Rigidbody> ().centerOfMass = new Vector3 (0f, -0.25f, 0.05f);
			turboUI_ani = GameObject.Find ("TurboProgress").GetComponent<Transform> ();
		}

		void Update()
		{    
			if (RaceStart.gamestart)
			{  
				turboUI_ani = GameObject.Find ("TurboProgress").GetComponent<Transform> ();
				// Speed is the velocity magnitude times speedmagnitude (0.7 after Awake), so 50
				// units per second reads as 35. The needle angle, the text, the pitch, MaxSpeed
				// and every threshold below compare against this scaled value.
				Speed = GetComponent<Rigidbody> ().velocity.magnitude*speedmagnitude;
				Quaternion meter_rotate = Quaternion.Euler (0, 0, -Speed);
				meter_needle.rotation = Quaternion.Slerp (meter_needle.rotation, meter_rotate, Time.deltaTime * 10);
				// The turbo UI is looked up by name every frame and spun by deltaTime × 50000
				// degrees.
				turboUI_ani.transform.rotation = Quaternion.Euler (0, 0, turboUI_ani.eulerAngles.z + Time.deltaTime * 50000);

				SpeedTxt.text = ((int)Speed).ToString();
				// Pitch runs linearly from 0.8 at rest to 1.8 at MaxSpeed.
				Engine_sound.pitch = (float)((Speed / MaxSpeed)+0.8);
				// These blocks are not exclusive and run in order, so a later block overwrites
				// brakeTorque set by an earlier one. While accelerating, speedIncrease (2.7 after
				// Awake) is added to velocity once per frame, not scaled by time.
				if (AccelerationIn && Speed < MaxSpeed && !braking) //Moving forward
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

				// Covers coasting, and overspeed in any state. Over MaxSpeed the accelerate block
				// above is skipped because its Speed < MaxSpeed test fails, so only this brake
				// torque applies.
				if ((AccelerationIn==false && !braking) || Speed > MaxSpeed)
				{
					FrontwheelCol.brakeTorque = (Brake * CofeAcceleration) * Time.deltaTime;
					FrontwheelCol1.brakeTorque = (Brake * CofeAcceleration) * Time.deltaTime;
					FrontwheelCol2.brakeTorque = (Brake * CofeAcceleration) * Time.deltaTime;
					BackwheelCol_R.brakeTorque = (Brake * CofeAcceleration) * Time.deltaTime;
					BackwheelCol_L.brakeTorque = (Brake * CofeAcceleration) * Time.deltaTime;
				}

				// Braking clears wheel brake torque and instead takes speedIncrease off forward
				// velocity each frame. Motor torque still follows VerticalAxis, which stays 1 if
				// accelerate is held.
				if (braking)
				{
					FrontwheelCol.brakeTorque = 0;
					FrontwheelCol1.brakeTorque = 0;
					FrontwheelCol2.brakeTorque = 0;
					BackwheelCol_R.brakeTorque = 0;
					BackwheelCol_L.brakeTorque = 0;

					BackwheelCol_R.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
					BackwheelCol_L.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
					GetComponent<Rigidbody> ().velocity -= transform.forward * speedIncrease;
				}

				// VerticalAxis is -1 from ReverseUP, so motor torque goes negative. No velocity
				// push is added here.
				if (ReverseIn) //Reverse the car
				{
					FrontwheelCol.brakeTorque = 0;
					FrontwheelCol1.brakeTorque = 0;
					FrontwheelCol2.brakeTorque = 0;
					BackwheelCol_R.brakeTorque = 0;
					BackwheelCol_L.brakeTorque = 0;

					BackwheelCol_R.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
					BackwheelCol_L.motorTorque = VerticalAxis * Torque * CofeAcceleration * Time.deltaTime;
				}

				// The sideways push grows with Speed. Above 40 the centre of mass drops further
				// and TurningBrake is taken off forward velocity every frame of the turn.
				if (TurnLeft)
				{
					GetComponent<Rigidbody>().velocity -= transform.right * Time.smoothDeltaTime * Speed; //Turning Left
					if (Speed > 40)
					{
						GetComponent<Rigidbody>().centerOfMass = new Vector3(0.0f, -0.95f, 0.05f);
						GetComponent<Rigidbody>().velocity -= transform.forward * TurningBrake;
					}
					
				}

				if (TurnRight)
				{
					GetComponent<Rigidbody>().velocity += transform.right * Time.smoothDeltaTime * Speed; //Turning Right
						if (Speed > 40)
					{
						GetComponent<Rigidbody>().centerOfMass = new Vector3(-0.0f, -0.95f, 0.05f);
						GetComponent<Rigidbody>().velocity -= transform.forward * TurningBrake;
					}
					
				}

				// Steering limit runs linearly from DAmax at rest to maxsteeringAngle at MaxSpeed.
				// For example, with DAmax 40, maxsteeringAngle 10, MaxSpeed 100 and Speed 50:
				// (10-40)/100×50+40 = 25 degrees. Above MaxSpeed the line keeps going past
				// maxsteeringAngle.
				DA = ((maxsteeringAngle - DAmax) / MaxSpeed) * Speed + DAmax;

				FrontwheelCol.steerAngle = HorizontalAxis * DA;
				FrontwheelCol1.steerAngle = HorizontalAxis * DA;
				FrontwheelCol2.steerAngle = HorizontalAxis * DA;



				// All four meshes spin from the first front collider's rpm, turned into degrees
				// per second (rpm/60×360). So 120 rpm gives 720 degrees per second, times
				// deltaTime.
				frontMesh.Rotate (FrontwheelCol.rpm / 60 * 360 * Time.deltaTime, 0, 0);
				frontMesh1.Rotate (FrontwheelCol.rpm / 60 * 360 * Time.deltaTime, 0, 0);
				BackMesh_L.Rotate (FrontwheelCol.rpm / 60 * 360 * Time.deltaTime, 0, 0);
				BackMesh_R.Rotate (FrontwheelCol.rpm / 60 * 360 * Time.deltaTime, 0, 0);

				frontMesh.localEulerAngles = new Vector3 (frontMesh.localEulerAngles.x, FrontwheelCol.steerAngle - frontMesh.localEulerAngles.z, frontMesh.localEulerAngles.z);
				frontMesh1.localEulerAngles = new Vector3 (frontMesh1.localEulerAngles.x, FrontwheelCol.steerAngle - frontMesh1.localEulerAngles.z, frontMesh1.localEulerAngles.z);
                handbar.localEulerAngles = new Vector3(handbar.localEulerAngles.x, FrontwheelCol.steerAngle - handbar.localEulerAngles.z*15f + Time.deltaTime, handbar.localEulerAngles.z);

				if (Turbo)
				{
					// Adds a fixed 0.55 per frame for as long as Turbo stays set.
					GetComponent<Rigidbody>().velocity += transform.forward * 0.55f; //Turbo
				}

				WheelHit hit;
				// Only the first front wheel's ground contact is tested. On "bg_roadCollider" the
				// car loses 1 unit of forward velocity per frame above speed 20 and is pushed
				// sideways by rightside or leftside, with rightside taking precedence.
				if (FrontwheelCol.GetGroundHit(out hit)) //Check the road collider and apply brake to car.
				{

					if (hit.collider.transform.name.Equals ("bg_roadCollider")) {
						if (Speed > 20) {
							GetComponent<Rigidbody> ().velocity -= transform.forward * 1;
						}
						if (rightside) {
							GetComponent<Rigidbody> ().velocity -= transform.right * Time.smoothDeltaTime * Speed * 0.02f; 
							// Near standstill the speed-scaled push is almost zero, so a fixed 0.3
							// push is added instead.
							if (Speed <= 1)
								GetComponent<Rigidbody> ().velocity -= transform.right * 0.3f; //Turning Left 
						} else if (leftside) {
							GetComponent<Rigidbody> ().velocity += transform.right * Time.smoothDeltaTime * Speed * 0.02f; //Turning Right 
							if (Speed <= 1)
							     GetComponent<Rigidbody> ().velocity += transform.right * 0.3f; //Turning Right  
						}
					}
					// Contact with this collider clears both side flags, which ends the sideways
					// correction.
					if (hit.collider.transform.name.Equals ("roadA_bangbgv01")) {
						rightside = false;
						leftside = false;
					}
				}
				if (!RaceStart.pauseEnabled)
				{

					// Drains 0.025 of the fill per second unless the stored boolean for
					// Purchase.pro_fuel_ID is true, so a full tank lasts 40 seconds.
					if(SetAndGetAutoData.getBoolean(Purchase.pro_fuel_ID)==false)
					{
							fuellevel.fillAmount -= Time.deltaTime * 0.025f;
					}
					// Pulses the low-fuel text. fuel_ani_flag flips the direction, growing the
					// text past a 1.15 scale and then shrinking it below 0.95.
					if (fuellevel.fillAmount < 0.2f && fuellevel.fillAmount>0) {
						fuel_message.text = "Fuel Low";
						if (fuel_message.transform.localScale.x < 1.15f && !fuel_ani_flag) {
							fuel_message.transform.localScale = Vector2.Lerp (fuel_message.transform.localScale, new Vector2 (fuel_message.transform.localScale.x + 0.05f, fuel_message.transform.localScale.y + 0.05f), Time.deltaTime * 20f);
							if (fuel_message.transform.localScale.x > 1.15f) {
								fuel_ani_flag = true;
							} 
						} else if (fuel_message.transform.localScale.x > 0.95f && fuel_ani_flag) {
							fuel_message.transform.localScale = Vector2.Lerp (fuel_message.transform.localScale, new Vector2 (fuel_message.transform.localScale.x - 0.05f, fuel_message.transform.localScale.y - 0.05f), Time.deltaTime * 20f);
							if (fuel_message.transform.localScale.x < 0.95f) {
								fuel_ani_flag = false;
							}
						}
					} else {
						fuel_message.text = string.Empty;
					}

					// With turbo charges left, only the message shows. Otherwise, once Speed drops
					// below 1, the panel opens once and the tank image starts draining 0.02 per
					// frame after the coroutine's 0.9 s delay. AccelerationDown runs every frame
					// while empty, which cancels any accelerate press.
					if (fuellevel.fillAmount <= 0f) {
						if (Wallet.match_turbo > 0) {
							fuel_message.text = "Out of fuel";

						} else if(Speed<1) {
							if (out_of_fuel_flag) {
								Out_fuel_panel.SetActive (true);
								out_of_fuel_flag = false;
								out_of_fuel_ani.Play ("out_fuel_tank_ani_in");
								out_of_fuel_button_ani.Play ("out_fuel_ani_in");
								StartCoroutine (fuel_Tank_ani ());
							}
							out_of_fuel_panel.fillAmount += 5f * Time.deltaTime;
							if (fuel_tank_flag) {
								fuel_Tank_img.fillAmount -= 0.02f;
							}


						}

						AccelerationDown ();
					}
				}	
			}
			// Checked outside the gamestart and pause tests, so L fires the power hit at any time.
			if (Input.GetKeyDown (KeyCode.L)) 
			{
				Power_Hit ();
			}

		}
		public void Power_Hit()
		{
			PowerHit1.Play();

		}
		IEnumerator fuel_Tank_ani(){

			yield return new WaitForSeconds(0.9f);
			fuel_tank_flag = true;
		}
		/// <summary>
		/// Button handlers write the shared statics, so Update on every instance sees them.
		/// </summary>
		public void AccelerationUP()
		{
			AccelerationIn = true;
			VerticalAxis = 1.0f;
		}

		public void AccelerationDown()
		{
			AccelerationIn = false;
			VerticalAxis = 0f;
		}

		/// <summary>
		/// Works only during a race with at least one charge, spending one per press. Each press
		/// starts its own two-second coroutine, so the earliest pending one clears Turbo.
		/// </summary>
		public void TurboUp()
		{
			if (RaceStart.gamestart) {
				Debug.Log ("wallet "+Wallet.match_turbo);
				if (Wallet.match_turbo > 0) {
					Wallet.match_turbo -= 1;
					Turbo = true;
					epcall.turboeffectOn (true);
					StartCoroutine (turbo_down_process ());
				}
			
			
			}
		}
		IEnumerator turbo_down_process(){
			yield return new WaitForSeconds (2f);
			Turbo = false;
			epcall.turboeffectOn (false);
		}
		public void TurboDown()
		{ 
		}

		/// <summary>
		/// At Speed 70 or more in a turn, only the outer skid mark is switched on. The matching
		/// skidoff flag records this so BrakingDown switches off just that side.
		/// </summary>
		public void BrakingUP()
		{
			if (TurnLeft && Speed >= 70f) {
				rightskidoff = true;
				SMRCall.SkidMarkOn ();
			} else if (TurnRight && Speed >= 70f) {
				leftskidoff = true;
				SMLCall.SkidMarkOn ();
			} else {
				SMLCall.SkidMarkOn ();
				SMRCall.SkidMarkOn ();
			}

			braking = true;
			backlight.SetActive (true);
		}

		/// <summary>
		/// Mirrors BrakingUP. A recorded single side is switched off and its flag cleared;
		/// otherwise both marks go off.
		/// </summary>
		public void BrakingDown()
		{
			if (rightskidoff) {
				rightskidoff = false;
				SMRCall.SkidMarkOff ();
			} else if (leftskidoff) {
				leftskidoff = false;
				SMLCall.SkidMarkOff ();
			} else {
				SMLCall.SkidMarkOff ();
				SMRCall.SkidMarkOff ();
			}

			braking = false;
			backlight.SetActive (false);
		}

		public void ReverseUP()
		{
			ReverseIn = true;
			VerticalAxis = -1.0f;
		}

		public void ReverseDown()
		{
			ReverseIn = false;
			VerticalAxis = 0f;
		}

		public void TurnLeftUP()
		{
			TurnLeft = true;
			HorizontalAxis = -1;
		}
		public void TurnRightUp()
		{
			TurnRight = true;
			HorizontalAxis = 1;
		}

		/// <summary>
		/// Releasing either turn clears both directions and restores the centre of mass set in
		/// Start.
		/// </summary>
		public void TurnLRDown()
		{
			TurnRight = false;
			TurnLeft = false;
			HorizontalAxis = 0;
			GetComponent<Rigidbody>().centerOfMass = new Vector3(0.0f,-0.25f,0.05f);
		}

		/// <summary>
		/// Returns the scaled Speed from the last Update, not the raw rigidbody velocity.
		/// </summary>
		public float GetSpeed()
		{
			return Speed;
		}


	}
}
