/*
 * Handles pickups that touch this collider, matched by tag. For each match it hides the picked
 * object, adds one to the matching Wallet counter (which is stored in PlayerPrefs) and plays that
 * pickup's particle effect. A fuel tank also adds 0.2 to the fuel bar, and first restarts
 * acceleration if the bar was low.
 */
using UnityEngine;
using Scripts.StoreAndRetrive;
using UnityEngine.UI;
using Scripts.AutoControlScripts;


public class DestroyCoins : MonoBehaviour
{

    [SerializeField]
    public Image fuel_fill_Img;
    public Text fuel_msg;

    InputController incall;

    public ParticleSystem fuel_ps;
    public ParticleSystem Turbo_ps;
    public ParticleSystem coin_ps;

    public void Awake()
    {
        fuel_ps.Stop();
        Turbo_ps.Stop();
        coin_ps.Stop();
    }

    void Start()
    {
        incall = GameObject.Find("MainAuto").GetComponent<InputController>();
    }
	void OnTriggerEnter(Collider col)
    {
        if (col.transform.tag == "Tokencoin")
        {

            col.gameObject.SetActive(false);
            Wallet.match_coins += 1;
            coin_ps.Play();
            Debug.Log("Col Destroyed" + Wallet.match_coins);
        }
        if (col.transform.tag == "FuelTank")
        {
            // Example: a fill of 0.15 with AutoAccel stored as true calls AccelerationUP and
            // clears the message, and then the fill rises to 0.35. At a fill of 0.25 only the fill
            // changes.
            if (fuel_fill_Img.fillAmount < 0.2 && SetAndGetAutoData.getBoolean("AutoAccel"))
            {
                incall.AccelerationUP();
                fuel_msg.text = string.Empty;
            }
            col.gameObject.SetActive(false);
            fuel_fill_Img.fillAmount += 0.2f;
            Wallet.match_fueltank += 1;
            fuel_ps.Play();
            Debug.Log("FuelTank" + Wallet.match_fueltank);
        }
        if(col.transform.tag=="Turbo")
        {
            col.gameObject.SetActive(false);
            Wallet.match_turbo += 1;
            Turbo_ps.Play();
            Debug.Log("Turbo" + Wallet.match_turbo);

        }
    }
}
