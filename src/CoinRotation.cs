/*
 * Spins the object once RaceStart.gamestart is set: when i is 0 it turns around its local up axis
 * at 210 degrees per second, and for any other i it turns the other way at 240 degrees per second.
 */
using UnityEngine;
using Scripts.StoreAndRetrive;
using Scripts.AutoControlScripts;
using Scripts.LevelScripts;

public class CoinRotation : MonoBehaviour
{

    [SerializeField]
    private int i;
	void Start ()
    {
	    	
	}
	void Update ()
    {
        if (RaceStart.gamestart)
        {
            if (i == 0)
            {
                transform.Rotate(Vector3.up * Time.deltaTime * 210, Space.Self);
            }
            else
            {
                transform.Rotate(Vector3.down * Time.deltaTime * 240, Space.Self);
            }
        }
	}
}
