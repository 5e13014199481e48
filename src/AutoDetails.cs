/*
 * Holds the display data for one selectable auto and moves it round a ring of ten slots. Awake
 * places the auto in a slot, counting from the shared selected value. Start collects the slot
 * transforms from node_game, and Update eases the auto toward its slot while spinning it. NextMove
 * steps the slot one place either way, and whichever auto lands on slot 0 writes its id back as
 * the selected value.
 */
using System.Collections.Generic;
using UnityEngine;
using Scripts.StoreAndRetrive;

public class AutoDetails : MonoBehaviour
{

    [Header("Auto ID")]
    [Space]
    [SerializeField]
    private int Auto_Id;

    //ID used for selection of AUTO


    //Auto Details


    [Header("Auto Details")]
    [Space]
    [SerializeField]
    private string Autoname_txt;

    //Auto Name



    [Header("Auto Details")]
    [Space]
    [SerializeField]
    private string Auto_Desc_txt;

    //Description of auto





    [Header("Auto Details")]
    [Space]
    [SerializeField]
    private string Top_speed_txt;

    //Top speed value




    [Header("Auto Details")]
    [Space]
    [SerializeField]
    private string Acce_txt;

     //Acceleration value

    
    
    [Header("Auto Details")]
    [Space]
    [SerializeField]
    private string Handling_txt;


    //Handling


    [Header("Auto Details")]
    [Space]
    [SerializeField]
    private string nitro_txt;

    //nitro value

    [Header("Auto Details")]
    [Space]
    [SerializeField]
    private string fuel_txt;

    //FUEL


    [SerializeField]
    private int Top_speed;
    [SerializeField]
    private int Speed_mag;
    [SerializeField]
    private int Speed_incr;
    [SerializeField]
    private int break_auto;
    [SerializeField]
    private float Auto_Amount;


    // AUTO Color Circle Configuration

    
    
    
    [Header("Auto Configuration Details")]
    [Space]
    [SerializeField]
    private float[] Auto_red_percent;

    // RED CIRCLE RADIOUS RANGES FROM 0 to 1

    [Header("Auto Configuration Details")]
    [Space]
    [SerializeField]
    private float[] Auto_blue_percent;
    // BLUE CIRCLE RADIOUS RANGES FROM 0 to 1






    [SerializeField]
    private GameObject node_game;
    [SerializeField]
    private int currentnode;


    Transform[] pathTransforms;

    bool move = true;

    [SerializeField]
    private List<Transform> nodes = new List<Transform>();

    
    void Awake()
    {
        // The auto whose id matches the shared selected value takes slot 0, the slot NextMove ties
        // to selection.
        if (SetAndGetSelected.selected_Auto_Current_node == Auto_Id)
        {
            currentnode = 0;
        }else
        {
            // Slot offset from the selected auto round the ring of ten. For example, with selected 2
            // and this auto 5, posdiff is -3, which becomes 7.
            int posdiff = SetAndGetSelected.selected_Auto_Current_node - Auto_Id;
            if (posdiff < 0)
            {
                posdiff += 10;
            }
            currentnode = posdiff;
        }
    }
    // Use this for initialization
    void Start()
    {
        pathTransforms = node_game.GetComponentsInChildren<Transform>();
        for (int i = 0; i < pathTransforms.Length; i++)
        {
            // GetComponentsInChildren also returns node_game's own transform. Any transform named
            // positionMoveAuto is skipped, and the rest keep hierarchy order, which is the order
            // currentnode indexes. Update reads nodes[currentnode] for slots 0 to 9, so at least
            // ten transforms must remain.
            if (pathTransforms[i].name != "positionMoveAuto")
            {
                nodes.Add(pathTransforms[i]);

            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Spins at 20 degrees per second about the vertical axis, whether or not the auto is still
        // moving.
        transform.Rotate(new Vector3(0, Time.deltaTime*20, 0));
       
        if (move) {
            // Lerp with factor deltaTime*3 closes a fraction of the remaining gap each frame, so
            // the auto slows as it nears the node. At 60 fps that is about 5 percent of the gap
            // per frame.
            transform.position = Vector3.Lerp(transform.position, nodes[currentnode].transform.position, Time.deltaTime * 3);
        }
        
        
        
    }
    /// <summary>
    /// true steps forward and wraps 9 to 0; false steps back and wraps 0 to 9. For example,
    /// currentnode 9 with true gives 0.
    /// </summary>
    public void NextMove(bool leftright)
    {
        int selectedIndex = 0;
        if (leftright)
        {
            selectedIndex = currentnode + 1;
            if (selectedIndex > 9)
            {
                selectedIndex = 0;
            }

        }
        else
        {
            selectedIndex = currentnode - 1;
            if (selectedIndex < 0)
            {
                selectedIndex = 9;
            }
        }
        // Only arriving at slot 0 changes the shared selection; leaving slot 0 changes nothing
        // here.
        if (selectedIndex == 0) {
            SetAndGetSelected.selected_Auto_Current_node = Auto_Id;
        }
        
        currentnode = selectedIndex;
    }
    public int current_index()
    {
        return currentnode;
    }

    public string  Get_Autoname()
    {
        return Autoname_txt;
    }

    public string Get_Description()
    {
        return Auto_Desc_txt;
    }

    /// <summary>
    /// Returns the top speed text.
    /// </summary>
    public string Get_miles()
    {
        return Top_speed_txt;
    }
    public string Get_Acces()
    {
        return Acce_txt;
    }
    public string Get_handling()
    {
        return Handling_txt;
    }
    public string Get_nitro()
    {
        return nitro_txt;
    }
    public string Get_fuel()
    {
        return fuel_txt;
    }
    /// <summary>
    /// Returns the array itself, not a copy, so a caller that changes it changes this auto's
    /// values.
    /// </summary>
    public float[] Get_Red()
    {
        return Auto_red_percent;
    }
    public float[] Get_Blue()
    {
        return Auto_blue_percent;
    }


    public int Get_Auto_id()
    {
        return Auto_Id;
    }

    public float Get_Auto_Amount()
    {
        return Auto_Amount;
    }
}
