/*
 * Once the race starts, bobs every fuel tank up and down together by setting each one's height to
 * sin(time × 7) + 5, which stays between 4 and 6. reproduce_fuel makes every tank in the array
 * active again.
 */
using UnityEngine;
using Scripts.LevelScripts;

public class FuelTank : MonoBehaviour
{

    public GameObject[] fuel;

    private Vector3 startPosition;

    public int i;

    void Start()
    {
        // Here i is the Inspector value and must be a valid index into fuel; Update later reuses i
        // as its loop counter.
        startPosition = fuel[i].transform.position;

    }

    void Update()
    {

        if (RaceStart.gamestart)
        {
            i = 0;
            while (i < fuel.Length)
            {
                fuel[i].transform.position = new Vector3(fuel[i].transform.position.x, Mathf.Sin(Time.time * 7) + 5, fuel[i].transform.position.z);
                i++;
            }
        }
    }

    public void reproduce_fuel()
    {
        for (int i = 0; i < fuel.Length; i++)
        {
            fuel[i].SetActive(true);
        
        }
    }

}
