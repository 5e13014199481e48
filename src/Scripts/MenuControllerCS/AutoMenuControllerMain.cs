using Scripts.AutoControlScripts;
using Scripts.Commonscripts;
using UnityEngine;
using Scripts.StoreAndRetrive;
using UnityEngine.UI;

namespace Scripts.MenuControllerCS
{
	/// <summary>
	/// Stores the same control-scheme settings as AutoMenuController, but shows no pad objects, for
	/// use outside the race.
	/// </summary>
	public class AutoMenuControllerMain : MonoBehaviour
	{
		public bool tiltMove;

		// Start is called before the first frame update
		void Start()
		{
			ControllerSet();
		}

		/// <summary>   Controller set. </summary>
		private void ControllerSet()
		{
			// Same mapping as the in-race version: only scheme 0 turns auto-accelerate off, and
			// only scheme 3 enables tilt.
			if (SetAndGetAutoData.gamepadtype == 0)
			{
				SetAndGetAutoData.setBoolean("AutoAccel", false);
			}
			else if (SetAndGetAutoData.gamepadtype == 1)
			{
				SetAndGetAutoData.setBoolean("AutoAccel", true);
			}
			else if (SetAndGetAutoData.gamepadtype == 2)
			{
				SetAndGetAutoData.setBoolean("AutoAccel", true);
			}
			else if (SetAndGetAutoData.gamepadtype == 3)
			{
				tiltMove = true;
				SetAndGetAutoData.setBoolean("AutoAccel", true);
			}
		}

		// Update is called once per frame
		/// <summary>   Updates this object. </summary>
		private void Update()
		{
		}


		/// <summary>   Change the controller. </summary>
		/// <param name="GamePadID">    Identifier for the game pad. </param>
		public void ChangeTheController(int GamePadID)
		{
			Debug.Log("holl");
			// Tilt is cleared first, so any ID other than 3 leaves it off. An unknown ID keeps the
			// stored scheme and AutoAccel value.
			tiltMove = false;
			switch (GamePadID)
			{
				case 0:
					SetAndGetAutoData.setBoolean("AutoAccel", false);
					SetAndGetAutoData.gamepadtype = 0;
					break;
				case 1:
					SetAndGetAutoData.setBoolean("AutoAccel", true);
					SetAndGetAutoData.gamepadtype = 1;
					break;
				case 2:
					SetAndGetAutoData.setBoolean("AutoAccel", true);
					SetAndGetAutoData.gamepadtype = 2;
					break;
				case 3:
					tiltMove = true;
					SetAndGetAutoData.setBoolean("AutoAccel", true);
					SetAndGetAutoData.gamepadtype = 3;
					break;
			}
		}

	}

}
