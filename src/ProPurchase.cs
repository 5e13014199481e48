/*
 * Shows purchase panels depending on flags read through SetAndGetAutoData. Awake stores each new
 * instance in pro_instance, so the one whose Awake ran last is what Instance returns.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using Scripts.StoreAndRetrive;
public class ProPurchase : MonoBehaviour {

    public static  ProPurchase pro_instance = null;
    public  GameObject fuel_purchase_panel;
    public GameObject Pro_Purchased_Panel;
    public Scripts.Commonscripts.SceneManagement sc_call;

    public  static ProPurchase Instance
    {
        get
        {
            return pro_instance;
        }
    }
    void Awake()
    {

        pro_instance = this;
    }
	// Use this for initialization
	void Start () {
        sc_call = GameObject.Find("SceneManageControl").GetComponent<Scripts.Commonscripts.SceneManagement>();
    }
	
	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// With the pro fuel flag already set, the race scene loads straight away through the
    /// SceneManagement found on SceneManageControl in Start; without it, the fuel purchase panel
    /// opens.
    /// </summary>
    public void show_the_pro_fuel_purchase()
    {
        if (SetAndGetAutoData.getBoolean(Purchase.pro_fuel_ID))
        {
            sc_call.LoadRaceScense();
        }
        else
        {
            
            fuel_purchase_panel.SetActive(true);
        }
       
    }

    public void Show_the_pro_purchase_Game()
    {
        if (!SetAndGetAutoData.getBoolean(Purchase.pro_version))
        {
            Pro_Purchased_Panel.SetActive(true);
        }

    }
    public void Disable_the_purchase()
    {
        Pro_Purchased_Panel.SetActive(false);
    }
}
