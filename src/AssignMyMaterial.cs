/*
 * Chooses this renderer's material from its parent's name. Positions 1 to 3 from LockUnlockCountry
 * take the first three materials. Otherwise a true stored boolean takes the fourth and saves the
 * parent as currentPos, and anything else takes the fifth. If the parent matches the saved
 * currentPos, click_here moves above and just in front of it.
 */
using UnityEngine;
using Scripts.StoreAndRetrive;

public class AssignMyMaterial : MonoBehaviour {
    [SerializeField]
    private Material[] cup_mat;

    public GameObject click_here;
    void Awake()
    {
        int position = LockUnlockCountry.get_position(transform.parent.name);
        if (position == 1)
        {
            GetComponent<Renderer>().material = cup_mat[0];

        }
        else if (position == 2)
        {
            GetComponent<Renderer>().material = cup_mat[1];

        }
        else if (position == 3)
        {
            GetComponent<Renderer>().material = cup_mat[2];

        }
        else if (SetAndGetAutoData.getBoolean(transform.parent.name))
        {
            GetComponent<Renderer>().material = cup_mat[3];
            PlayerPrefs.SetString("currentPos", transform.parent.name);
        }
        else
        {
            GetComponent<Renderer>().material = cup_mat[4];
        }

        // currentPos lives in PlayerPrefs, so it may have been written by another object's Awake
        // or by an earlier session.
        if (PlayerPrefs.GetString("currentPos").Equals(transform.parent.name)){
            click_here.GetComponent<Transform>().position = new Vector3(transform.parent.position.x, transform.parent.position.y + 1f, transform.parent.position.z+0.56f);
        
        }
        
    }
    
       

}
