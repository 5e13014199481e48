/*
 * Tracks a racer's progress along a waypoint path and runs the lap logic. Start gathers the
 * children of path and pathPos as node lists. FixedUpdate moves currentNode on by proximity or by
 * the last waypoint trigger entered, wraps it at the path end, raises a progress score and turns a
 * marker object toward the next node. OnTriggerEnter maps trigger names to node indices, sets the
 * critical-turn flags on BackgroundLooper, and on the start/finish trigger counts laps, refuels
 * and ends the race. OnCollisionEnter pushes the car off barriers and starts a corrective spin
 * that FixedUpdate finishes.
 */
namespace Scripts.AutoControlScripts
{
    using Scripts.Commonscripts;
    using Scripts.EnvironmentScripts;
    using Scripts.LevelScripts;
    using Scripts.MenuControlerCS;
    using Scripts.StoreAndRetrive;

    using System.Collections;
    using System.Collections.Generic;

    using UnityEngine;
    using UnityEngine.UI;

    public class AImapIcons : MonoBehaviour
    {
        public Transform path;

        public Transform pathPos;

        /// <summary>
        /// Children of path without path itself. Indices in this list are the node numbers used by
        /// currentNode and collider_node.
        /// </summary>
        private List<Transform> nodes;

        /// <summary>
        /// Children of pathPos, indexed with the same node numbers as nodes, used for the distance
        /// score and the spin heading.
        /// </summary>
        private List<Transform> nodesPos;

        public int currentNode;

        public int currentNodeCol;

        private Transform[] pathTransforms;

        private Transform[] pathTransformsPos;

        public float dist;

        public Transform myobject;

        public float speed;

        public Transform minmapobj;

        public bool finishlap;

        [SerializeField]
        private string collidername;
        private string collisionname;
        /// <summary>
        /// Index in nodes of the last waypoint trigger entered. FixedUpdate keeps currentNode at
        /// least one past it.
        /// </summary>
        public int collider_node;

        Quaternion newRotation;

        [Header("Waypoint Changing distance And Left Right Range")]
        [SerializeField]
        private float waypointchangingdist;

        [Range(-30, 30)]
        public int L_Range;

        [Range(-30, 30)]
        public int R_Range;

        public bool turnsOffOrOn;

        /// <summary>
        /// Highest progress score reached. This class only ever raises it, so driving backwards
        /// does not lower it.
        /// </summary>
        public float carposition;

        public float TempCarPosition;

        public int currentLap;

        public float AutoDist;

        public bool slerbool_L;

        public bool slerbool_R;

        public float targetAngle;

        private Quaternion targetRotation;

        private bool ExtraRotateON;

        private float timetostop;

        float angle;

        [Header("Critical Turning Points")]
        public Transform[] turning_start_point;
        public Transform[] turning_end_point;

        [Header("Message field")]
        public Text Lap_message;
        public int lapcount;
        public Animator lap_msg_ani;
        public WinandOvermenu winGameCall;
        public FuelTank fuelcall;
        public TakeScreenShot TSScall;
        AudioManager_Car AMCcall;

        /// <summary>
        /// Score weights: 100 per node and 10000 per lap, plus the distance to
        /// nodesPos[collider_node]. Example: lap 2, node 5 and 12.5 units away give 12.5 + 500 +
        /// 20000 = 20512.5.
        /// </summary>
        private int WAYPOINT_VALUE = 100;
        private int LAP_VALUE = 10000;
       
       
        public bool middleNode = true;

        void Start()
        {
            // Starts true so the first pass through the start/finish trigger is accepted.
            middleNode = true;
            winGameCall = GameObject.Find("PanelAnimationController").GetComponent<WinandOvermenu>();
            AMCcall = GameObject.Find("AudiomanagerController").GetComponent<AudioManager_Car>();
            TSScall= GameObject.Find("StoreandRetriveController").GetComponent<TakeScreenShot>();
            fuelcall = GameObject.Find("FuelGroup").GetComponent<FuelTank>();
            newRotation = Quaternion.AngleAxis(0, Vector3.up);
            // path's own transform is in this array and is skipped below, so nodes.Count is
            // pathTransforms.Length - 1. FixedUpdate and OnTriggerEnter rely on that length.
            pathTransforms = path.GetComponentsInChildren<Transform>();
            nodes = new List<Transform>();


            for (int i = 0; i < pathTransforms.Length; i++)
            {
                if (pathTransforms[i] != path.transform)
                {
                    nodes.Add(pathTransforms[i]);

                }
            }

            pathTransformsPos = pathPos.GetComponentsInChildren<Transform>();
            nodesPos = new List<Transform>();


            for (int i = 0; i < pathTransformsPos.Length; i++)
            {
                if (pathTransformsPos[i] != pathPos.transform)
                {
                    nodesPos.Add(pathTransformsPos[i]);

                }
            }

            turnsOffOrOn = true;
        }

        private void FixedUpdate()
        {
            speed = GetComponent<Rigidbody>().velocity.magnitude;

            dist = Vector3.Distance(nodes[currentNode].position, this.transform.position);

            // Trigger progress wins over proximity: entering node i's trigger sets currentNode to
            // i + 1 whenever it had not yet passed i.
            if (collider_node >= currentNode)
            {
                currentNode = collider_node + 1;
            }

            // Moves forward one node per physics step while the car is within waypointchangingdist
            // of the current node.
            if (dist <= waypointchangingdist)
            {
                currentNode++;
            }

            // finishlap is set when currentNode wraps to 0 and cleared here at node 2. A lap is
            // counted only if the start/finish trigger is crossed in that window.
            if (currentNode == 2 && finishlap)
            {
                Debug.Log("howmany");
                finishlap = false;
            }

            // Wraps at nodes.Count, the first index past the last node. With 20 nodes, reaching 20
            // resets to 0, before nodesPos or movepointwithme index with it.
            if (currentNode >= (pathTransforms.Length - 1))
            {
                currentNode = 0;

                if (!finishlap)
                {
                    Debug.Log("howmany");
                    finishlap = true;
                }
            }

            // Measured to the last triggered node's pos marker, so the score grows as the car
            // moves on from that node.
            AutoDist = Vector3.Distance(transform.position, nodesPos[collider_node].position);
            TempCarPosition = AutoDist + (currentNode * WAYPOINT_VALUE) + (currentLap * LAP_VALUE);
            if (TempCarPosition >= carposition)
            {
                carposition = TempCarPosition;
            }

            movepointwithme();

            // Left recovery spin after an inner-barrier hit. It turns at 550 degrees per second
            // until the heading is within 10 degrees of the current node's pos marker, then keeps
            // turning on a timer. At a 0.02 s step, two more steps of 11 degrees run before
            // timetostop reaches 0.01 and velocity is zeroed.
            if (slerbool_L)
            {
               
                if (!ExtraRotateON)
                {
                    Vector3 targetDir = nodesPos[currentNode].position - transform.position; 
                    angle = Vector3.Angle(targetDir, transform.forward);
                }

                if (angle < 10f)
                {
                    ExtraRotateON = true;
                }
                else
                {
                    transform.Rotate(0, -550f * Time.deltaTime, 0);
                }

                if (ExtraRotateON)
                {

                    if (timetostop >= 0.01f)
                    {
                        GetComponent<Rigidbody>().velocity = Vector3.zero;
                        slerbool_L = false;
                    }
                    transform.Rotate(0, -550f * Time.deltaTime, 0);
                    timetostop += Time.deltaTime;
                }
            }

            // Mirror of the left spin, turning in the positive direction about y.
            if (slerbool_R)
            {
        
                if (!ExtraRotateON)
                {
                    Vector3 targetDir = nodesPos[currentNode].position - transform.position;
                    angle = Vector3.Angle(targetDir, transform.forward);
                }

                if (angle < 10f)
                {
                    ExtraRotateON = true;
                }
                else
                {
                    transform.Rotate(0, 550f * Time.deltaTime, 0);
                }

                if (ExtraRotateON)
                { 
                    if (timetostop >= 0.01f)
                    {
                       
                        GetComponent<Rigidbody>().velocity = Vector3.zero;
                        slerbool_R = false;
                    }
                    transform.Rotate(0, 550f * Time.deltaTime, 0);
                    timetostop += Time.deltaTime;
                }
            }
        }

        /// <summary>
        /// Turns the marker toward the current node by at most speed * deltaTime radians per step.
        /// It keeps the marker over the car in x and z while holding its own height.
        /// </summary>
        private void movepointwithme()
        {
            myobject.transform.forward = Vector3.RotateTowards(myobject.transform.forward, nodes[currentNode].position - transform.position, speed * Time.deltaTime, 0.0f);
            myobject.transform.position = new Vector3(transform.position.x, myobject.transform.position.y, transform.position.z);
        }

        private void OnTriggerEnter(Collider col)
        {
            // collidername holds the last trigger's name, so entering the same trigger twice in a
            // row is ignored.
            if (col.transform.name != collidername)
            {
                // Middle node index: 21 entries give (21-1)/2 = 10. Passing it re-arms middleNode,
                // so start/finish counts once per half lap at most.
                int middleNodeValue = (pathTransforms.Length -1) / 2;
                collidername = col.transform.name;

                for (int i = 0; i < pathTransforms.Length - 1; i++)
                {
                    if (nodes[i].name.Equals(collidername))
                    {
                        Debug.Log(pathTransforms.Length + "triger endered" + col.transform.name);
                        collider_node = i; 
                        if (middleNodeValue == i)
                        {
                            middleNode = true;
                        }
                    }

                    // turning_end_point is read with j up to turning_start_point's length, so the
                    // two arrays are paired by position. A start point tagged TL marks a left
                    // turn.
                    for (int j = 0; j < turning_start_point.Length; j++)
                    {
                        if (turning_start_point[j].name.Equals(collidername))
                        {
                            BackgroundLooper.criticalturn = true;
                            if (turning_start_point[j].tag.Equals("TL"))
                            {
                                BackgroundLooper.LeftOrRightTurn = true;
                            }
                            else
                            {
                                BackgroundLooper.LeftOrRightTurn = false;
                            }
                        }

                        if (turning_end_point[j].name.Equals(collidername))
                        {
                            BackgroundLooper.criticalturn = false;
                            BackgroundLooper.LeftOrRightTurn = false;
                        }
                    }

                    
                }

                // Counts only when middleNode is armed. The lap number rises only if finishlap is
                // still set.
                if (col.transform.name.Equals("StartAndFinishController") && middleNode)
                {
                    middleNode = false;
                    if (finishlap)
                    {
                        currentLap++;
                        Debug.Log(false + "sfdsdf" + false);
                        finishlap = false;
                    }
                    PositionAndLap.UserLappos = currentLap; 
                    fuelcall.reproduce_fuel();

                    // lapcount is read before the decrement below. For example, 2 shows "2 Lap
                    // left", then 1 shows "Final Lap", then 0 ends the race.
                    if (lapcount == 1)
                    {
                        Lap_message.text = "Final Lap";
                    }
                    else if (lapcount == 0)
                    {
                        Lap_message.text = "Game Win";
                        RaceStart.gamestart = false;
                        TSScall.Take_Race_Finish_shot();
                        // Race end: the start flag is cleared, a screenshot is taken, the win
                        // panel gets the stored position, time and location, and audio stops. A
                        // video ad plays unless the stored "adds" flag is true.
                        winGameCall.first_win_panel(Wallet.current_pos, Wallet.current_Time, SetAndGetSelected.selected_country_name + "-" + SetAndGetSelected.selected_state_name);
                        AMCcall.stop_All_sound();
                        if (!SetAndGetAutoData.getBoolean("adds"))
                        {
                            CarAds.Instance.videads();
                        }
                    }
                    else
                    {
                        Lap_message.text = lapcount + " Lap left";
                    }
                    

                    lapcount--;
                    StartCoroutine(disable_lap_text());
                }
            }
        }

        /// <summary>
        /// Plays the in animation and then the out animation one second later. Each call runs its
        /// own timer.
        /// </summary>
        IEnumerator disable_lap_text()
        {
            lap_msg_ani.Play("lap_msg_ani_in");
            yield return new WaitForSeconds(1);
            lap_msg_ani.Play("lap_msg_ani_out");
        }

        private void OnTriggerStay(Collider col)
        {
        }

        /// <summary>
        /// An inner barrier replaces velocity with 60 units along right and starts the left spin.
        /// An outer barrier pushes 60 units left and starts the right spin. Resetting timetostop
        /// and ExtraRotateON restarts the spin phases in FixedUpdate.
        /// </summary>
        private void OnCollisionEnter(Collision col)
        {
            collisionname = col.collider.name;
            if (col.collider.tag == "innercolobj")
            {
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                GetComponent<Rigidbody>().velocity += transform.right * 60f;
                timetostop = 0;
                ExtraRotateON = false;
                slerbool_L = true;
            }
            else if (col.collider.tag == "outtercolobj")
            {
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                GetComponent<Rigidbody>().velocity -= transform.right *60f;
                timetostop = 0;
                ExtraRotateON = false;
                slerbool_R = true;
            }

            // Separately sets static side flags on InputController for INNERCOL and OUTTERCOL
            // tags.
            if (col.transform.tag.Equals("INNERCOL"))
            {
                InputController.leftside = true;
            }

            if (col.transform.tag.Equals("OUTTERCOL"))
            {
                InputController.rightside = true;
            }
        }

        /// <summary>
        /// Returns carposition, the highest progress score, not a distance in world units.
        /// </summary>
        public float GetDistance()
        {
            return carposition;
        }

        /// <summary>
        /// Like movepointwithme, but it also moves the marker toward the node at speed minus 10 per
        /// second. Below speed 10 the step is negative, and Vector3.MoveTowards then moves the
        /// marker away.
        /// </summary>
        public void MoveObj()
        {
            myobject.transform.forward = Vector3.RotateTowards(myobject.transform.forward, nodes[currentNode].position - transform.position, speed * Time.deltaTime, 0.0f);
            myobject.transform.position = Vector3.MoveTowards(myobject.transform.position, nodes[currentNode].position, (speed - 10) * Time.deltaTime);
        }
    }
}
