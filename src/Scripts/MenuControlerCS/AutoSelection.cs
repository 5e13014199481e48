using System.Collections.Generic;
using Scripts.AutoControlScripts;
using UnityEngine;
using UnityEngine.UI;
using Scripts.StoreAndRetrive;
using Scripts.Commonscripts;
using Scripts.MenuControllerCS;

namespace Scripts.MenuControlerCS
{
	/// <summary>   An auto selection. </summary>
	public class AutoSelection : MonoBehaviour
	{
		[Header("UI Auto Details")]
		[Space]
		[SerializeField]
		private Text Autoname_txt;						// The autoname text
		[Header("UI Auto Details")]
		[Space]
		[SerializeField]
		private Text Auto_Desc_txt;						// The auto description text
		[Header("UI Auto Details")]
		[Space]
		[SerializeField]
		private Text Top_speed_txt;						// The top speed text
		[Header("UI Auto Details")]
		[Space]
		[SerializeField]
		private Text Acce_txt;							// The acceleration text
		[Header("UI Auto Details")]
		[Space]
		[SerializeField]
		private Text Handling_txt;						// The handling text
		[Header("UI Auto Details")]
		[Space]
		[SerializeField]
		private Text nitro_txt;							// The nitro text
		[Header("UI Auto Details")]
		[Space]
		[SerializeField]
		private Text fuel_txt;							// The fuel text
		[Header("Auto Configuration Details")]
		[Space]
		[SerializeField]
		private Image[] Auto_red_percent;               // The auto red percent
		[Header("Auto Configuration Details")]
		[Space]
		[SerializeField]
		private Image[] Auto_blue_percent;				// The auto blue percent
		public GameObject Group_Auto_obj;				// The group auto object
		public GameObject selecttion_ground1;			// The selecttion ground 1


		public GameObject selecttion_ground2;           // The selecttion ground 2


		public AutoDetails[] Auto_details_obj;			// Details of each auto




		public Renderer Auto_body;                      // The auto body
		public Renderer Auto_body1;						// The body 1
		public Renderer Auto_hand_bar;                  // The auto hand bar
		public Renderer Auto_hand_bar1;                 // The hand bar 1


		public Material[] Auto_mat;                     // The auto materials



		// To show on purchase
		public GameObject lock_img;                     // The image of the lock
		public GameObject doller_amount;                // Amount of the doller
		public GameObject doller_txt;					// The doller text
		public GameObject Buy_btn;						// The buy button
		private float Buy_amount;                       // Amount of the buy
		public string Buy_Autoname;						// Name of the buy auto

		public Purchase pc;                             // The purchase







		private List<Transform> nodes = new List<Transform>();			// The nodes
		private static Dictionary<string, int> tq;

		/// <summary>   Awakes this object. </summary>
		private void Awake()
		{

			// The first vehicle's name key is forced to unlocked on every load, so at least one
			// vehicle can always be selected.
			SetAndGetAutoData.setBoolean("Lewis Hamilton (British)", true);		// To make first auto as unlocked one.

			// The saved selection's material is applied before Start. selected_Auto_id must be a
			// valid index into Auto_mat.
			Auto_design_change(SetAndGetSelected.selected_Auto_id);

			pc = GameObject.Find("purchaseHere").GetComponent<Purchase>();

		}

		/// <summary>   Start this object. </summary>
		void Start()
		{
			// The entries are collected in Start, so the next and previous buttons work only after
			// Start has run.
			Auto_details_obj = Group_Auto_obj.GetComponentsInChildren<AutoDetails>();
		}

		/// <summary>   Updates this object. </summary>
		void Update()
		{
			// The two platforms spin in opposite directions at 20 and 10 degrees per second,
			// independent of frame rate.
			selecttion_ground1.transform.Rotate(new Vector3(0, (Time.deltaTime * 20), 0));
			selecttion_ground2.transform.Rotate(new Vector3(0, -(Time.deltaTime * 10), 0));
		}



		/// <summary>   Next auto. </summary>
		public void nextAuto()
		{
			// Every entry shifts one place. Whichever entry lands on index 0 becomes the one
			// displayed.
			for (int i = 0; i < Auto_details_obj.Length; i++)
			{
				Debug.Log("next Auto");
				Auto_details_obj[i].NextMove(true);
			}


			Get_selected_Auto_Details();
		}

		/// <summary>   Previous auto. </summary>
		public void previousAuto()
		{
			for (int i = 0; i < Auto_details_obj.Length; i++)
			{
				Auto_details_obj[i].NextMove(false);
			}

			Get_selected_Auto_Details();
		}

		/// <summary>   Gets the selected auto details. </summary>
		public void Get_selected_Auto_Details()
		{
			for (int i = 0; i < Auto_details_obj.Length; i++)
			{
				// Only the entry at index 0 updates the UI. If none is at 0, the previous details
				// stay shown.
				if (Auto_details_obj[i].current_index() == 0)
				{

					if (SetAndGetAutoData.getBoolean(Auto_details_obj[i].Get_Autoname()) == true)
					{
						// The selection is saved only for unlocked vehicles. A locked one is
						// previewed with lock and price, but the saved choice stays as it was.
						SetAndGetSelected.selected_Auto_id = Auto_details_obj[i].Get_Auto_id();
						lock_img.SetActive(false);
						doller_amount.SetActive(false);
						doller_txt.SetActive(false);
						Buy_btn.SetActive(false);

					}
					else
					{
						lock_img.SetActive(true);
						doller_amount.SetActive(true);
						doller_txt.SetActive(true);
						Buy_btn.SetActive(true);
					}

					Auto_design_change(Auto_details_obj[i].Get_Auto_id());


					Buy_amount = Auto_details_obj[i].Get_Auto_Amount();
					// Joining with an empty string formats the float, e.g. 4.99 becomes "4.99".
					doller_amount.GetComponent<Text>().text = string.Empty + Buy_amount;


					Autoname_txt.text = Auto_details_obj[i].Get_Autoname();
					// Buy_this_Auto uses this name as the purchase key, so it must match one of
					// its cases exactly.
					Buy_Autoname = Auto_details_obj[i].Get_Autoname();
					Auto_Desc_txt.text = Auto_details_obj[i].Get_Description();
					Top_speed_txt.text = Auto_details_obj[i].Get_miles();

					Acce_txt.text = Auto_details_obj[i].Get_Acces();
					Handling_txt.text = Auto_details_obj[i].Get_handling();
					nitro_txt.text = Auto_details_obj[i].Get_nitro();
					fuel_txt.text = Auto_details_obj[i].Get_fuel();

					// Five stat bars are filled, so both the returned arrays and the Image arrays
					// need at least five entries. Image.fillAmount is clamped to the range 0 to 1.
					float[] r = Auto_details_obj[i].Get_Red();
					Auto_red_percent[0].fillAmount = r[0];
					Auto_red_percent[1].fillAmount = r[1];
					Auto_red_percent[2].fillAmount = r[2];
					Auto_red_percent[3].fillAmount = r[3];
					Auto_red_percent[4].fillAmount = r[4];




					float[] b = Auto_details_obj[i].Get_Blue();
					Auto_blue_percent[0].fillAmount = b[0];
					Auto_blue_percent[1].fillAmount = b[1];
					Auto_blue_percent[2].fillAmount = b[2];
					Auto_blue_percent[3].fillAmount = b[3];
					Auto_blue_percent[4].fillAmount = b[4];

				}
			}

		}

		/// <summary>   Auto design change. </summary>
		/// <param name="Auto_id">  Identifier for the auto. </param>
		public void Auto_design_change(int Auto_id)
		{
			Debug.Log("Material number:" + Auto_id);
			// All four renderers share one material, so body and handlebar always match.
			Auto_body.material = Auto_mat[Auto_id];
			Auto_body1.material = Auto_mat[Auto_id];
			Auto_hand_bar.material = Auto_mat[Auto_id];
			Auto_hand_bar1.material = Auto_mat[Auto_id];
		}

		/// <summary>   Buys this auto. </summary>
		public void Buy_this_Auto()
		{
			// Every listed name makes the same call with the display name as the product key. A
			// name not listed starts no purchase.
			switch (Buy_Autoname)
			{

				case "Lewis Hamilton (British)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
				case "Valtteri Bottas (Finland)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
				case "Daniel Ricciardo (Australia)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
				case "Max Verstappen (Netherland)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
				case "Sebastian Vettel (Germany)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
				case "Kimi Raikkonen (Finland)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
				case "Sergio Perez (Mexico)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
				case "Esteban Ocon (France)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
				case "Lance Stroll (Canada)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
				case "Fernando Alonso (Spain)":
					pc.BuyProductAuto(Buy_Autoname);
					break;
			}

			Debug.Log("AutoName" + Buy_Autoname);
		}
	}

}
