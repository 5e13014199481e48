/*
 * Runs the country and track selection screen. The arrow buttons pick a country by marker name and
 * the main camera eases to that marker, while a touch on an object under a state_select parent
 * fills a track panel from that state's StateDetails and the progress stored in LockUnlockCountry.
 * Markers are read in Start from the children of Cameralocations, and sc_no holds the index of the
 * shown one. lock_check records that the unlock message is open and keeps state taps from opening
 * the panel until it closes. Selection methods only set ZoomInOut or Auto_in_out; Update moves the
 * cameras, and coroutines delay steps that wait on animations.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Scripts.StoreAndRetrive;
using Scripts.UI_Scripts;

namespace Scripts.Commonscripts
{
    public class MainCountryselect : MonoBehaviour
    {
        public Camera maincamera;
        public bool ZoomInOut;
        public Transform[] campos;
        public Transform camerapos;
        public Vector3 cameraZoomOutpos;
        string selectedcountryname;
        string nameofcampos;
        public GameObject selectionCountrys;
        public GameObject zoomout_icon;
        public string countryname;
        /// <summary>
        /// Set by Instanceofobject and read by state_selected, so it must be assigned before a
        /// state's panel is filled.
        /// </summary>
        protected StateDetails state_instance;
        [Header("Animator controller")]
        public Animator state_cup_ani;
        public Animator track_panel_Head, track_panel_middle, track_panel_bottom, Controll_bg_ani;
        public GameObject Trackselectionpanel,ExitPanel;



        [Header("Panel UI Details")]
        [Space(10)]
        [Header("Head panel")]
        public Image bg1;
        public Image bg2;
        public Text state_name_txt;
        [Space(10)]
        [Header("Track panel")]
        public Image minimap_img;
        public Image day_night_icon;
        public Text lap_text, miles_text, coin_text, besttime_text;

        [Space(10)]
        [Header("position panel")]
        public Image winning_img;
        public Text pos_text;
        public Sprite[] cup_image;
        [Header("Autoselection panel")]
        [Space(10)]
        public GameObject Auto_select_camera;
        public Animator auto_select_panel;
        public GameObject cam_in, cam_out;
        public bool Auto_in_out;
        [Space(10)]
        public Text Country_name_txt;
        public Text Total_cons_txt;


        bool swiping = false;
        bool eventSent = false;
        Vector2 lastPosition;
        /// <summary>
        /// Index into campos of the shown country; the arrow methods keep it within 1 to 10.
        /// </summary>
        private int sc_no;
        private bool next_country;

        public GameObject []LRbtn;

        [Header("Lock And Unlock")]
        public Animator lock_ani;
        public GameObject lock_obj;
        public Text unlock_amount;
        /// <summary>
        /// True while the unlock message is showing; state_selected then neither fills the panel
        /// nor reopens the message until Ok_lock or an unlocked country clears it.
        /// </summary>
        bool lock_check;
        public GameObject button_lock;
        void Awake()
        {
            lock_check = false;
            // The arrows stay hidden until Init_open runs 1.5 s after Start, since they step
            // through campos, which Start fills.
            LRbtn[0].SetActive(false);
            LRbtn[1].SetActive(false);

            // The check runs before the writes below, so only when USA was not yet stored as
            // unlocked is USA made the selected country; after that, USA and NewYork are stored as
            // unlocked every time the screen loads.
            if (!SetAndGetAutoData.getBoolean("USA"))
            {
                SetAndGetSelected.selected_country_name = "USA";
            }

            SetAndGetAutoData.setBoolean("NewYork",true);
            SetAndGetAutoData.setBoolean("USA", true);
            ExitPanel.SetActive(false);

        }
        void Start()
        {
            Total_cons_txt.text = "" + Wallet.totlal_coins;
            // GetComponentsInChildren also returns the Transform of Cameralocations itself, so
            // campos[0] is the root, not a country, and the arrow wrap skips it.
            campos = GameObject.Find("Cameralocations").GetComponentsInChildren<Transform>();
            // The starting camera position is the zoomed-out target Update returns to whenever
            // ZoomInOut is false.
            cameraZoomOutpos = this.maincamera.transform.position;
            zoomout_icon.SetActive(false);
            Auto_in_out = false;
            Invoke("Init_open", 1.5f);
        }
        void Update()
        {
            if (Input.touchCount > 0)
            {
                Touch touch = Input.touches[0];
                if (touch.phase == TouchPhase.Began)
                {
                    RaycastHit hit;
                    Ray ray = maincamera.ScreenPointToRay(touch.position);
                    if (Physics.Raycast(ray, out hit))
                    {
                        // Tag and name come from the hit collider's parent, so each state's
                        // collider must sit under an object tagged state_select and named after
                        // the state's stored key. Instanceofobject runs first because
                        // state_selected reads state_instance.
                        if (hit.transform.parent.tag.Equals("state_select"))
                        {

                            Instanceofobject(hit.transform.parent.name);
                            state_selected(hit.transform.parent.name);
                        }
                    }
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ExitPanel.SetActive(true);
            }
            if (ZoomInOut)
            {
                // Lerp by deltaTime*5 covers a fraction of the remaining gap each frame, about
                // 0.08 of it at 60 fps, so the camera slows as it nears the target instead of
                // jumping.
                maincamera.transform.position = Vector3.Lerp(maincamera.transform.position, camerapos.transform.position, Time.deltaTime * 5);
               
            }
            else
            {
                maincamera.transform.position = Vector3.Lerp(maincamera.transform.position, cameraZoomOutpos, Time.deltaTime * 5);

            }
            if (Auto_in_out)
            {
                // Same easing at rate 3 for the auto-selection camera, toward cam_in while the
                // auto panel is open and cam_out otherwise.
                Auto_select_camera.transform.position = Vector3.Lerp(Auto_select_camera.transform.position, cam_in.transform.position, Time.deltaTime * 3);
            }
            else
            {

                Auto_select_camera.transform.position = Vector3.Lerp(Auto_select_camera.transform.position, cam_out.transform.position, Time.deltaTime * 3);

            }

        }
        void Init_open()
        {
            LRbtn[0].SetActive(true);
            LRbtn[1].SetActive(true);
            // Selects whichever country was stored as selected, USA on a first run.
            countryselected(SetAndGetSelected.selected_country_name);
        }

        public void ExitYes()
        {
            ExitPanel.SetActive(false);
            Application.Quit();
        }
        public void ExitNo()
        {
            ExitPanel.SetActive(false);
        }

        void countryselected(string countryname_arg)
        {
            Debug.Log("selected"+ countryname_arg);
            // Compares the name with every marker; a name matching none changes nothing, not even
            // the camera target.
            for (int i = 0; i < campos.Length; i++)
            {
                if (campos[i].name.Equals(countryname_arg))
                {
                    Country_name_txt.text = "<<   "+countryname_arg+"   >>";
                    countryname = countryname_arg;
                    SetAndGetSelected.selected_country_name = countryname;
                    sc_no = i;
                    selectionCountrys.SetActive(false);
                    camerapos = campos[i];


                    // The camera eases in through Update, and the cup animation follows 0.3 s
                    // later.
                    ZoomInOut = true;
                    StartCoroutine(state_cup_in_ani());

                    // An unlocked country closes an open unlock message; a locked one opens it
                    // with the country's coin cost and hides button_lock, whereas a locked state
                    // shows it.
                    if (SetAndGetAutoData.getBoolean(countryname_arg))
                    {
                        if (lock_check)
                        {
                            lock_check = false;
                            lock_ani.Play("unlock_msg_out");
                        }
                       

                    }
                    else
                    {
                        
                        button_lock.SetActive(false);
                        lock_ani.Play("unlock_msg");
                        unlock_amount.text = "" + LockUnlockCountry.GetcountryCoin(countryname);
                        lock_check = true;
                    }
                }

            }
        }

        public void ZoomOut()
        {
            // A name no marker carries marks that no country is shown; the camera eases back to
            // the position stored in Start.
            countryname = "non country";
            state_cup_ani.Play("state_cup_ani_out");
            selectionCountrys.SetActive(true);

            Country_name_txt.text = "";
            

              ZoomInOut = false;
            zoomout_icon.SetActive(false);
           

        }

        public void state_selected(string state_name)
        {
            Debug.Log(state_name+"boo-->" + SetAndGetAutoData.getBoolean(state_name)+"bo--->" + lock_check);
            // Only a state stored as unlocked, tapped while no unlock message is open, fills the
            // panel; otherwise the message opens once with the state's own unlock amount from
            // StateDetails.
            if (SetAndGetAutoData.getBoolean(state_name) &&!lock_check)
            {
            SetAndGetSelected.selected_state_name = state_name;
            bg1.sprite =  state_instance.get_bg1();
            bg2.sprite = state_instance.get_bg2();
            state_name_txt.text = state_instance.get_state_name();
            minimap_img.sprite = state_instance.get_mini_map();
            day_night_icon.sprite = state_instance.get_day_or_night_icon();
            lap_text.text = state_instance.get_how_many_lap().ToString();
            miles_text.text = state_instance.get_track_mils();
            coin_text.text = ""+LockUnlockCountry.get_Coin_amount(state_name);
            float best_time = LockUnlockCountry.get_Besttime(state_name);
                // A best time of 0 counts as no recorded result, so placeholders are shown instead
                // of a time and position.
                if (best_time==0f)
                {
                    besttime_text.text = "--/--/--";
                    pos_text.text = "--";

                }
                else
                {
                    // Example: 83.456 s shows as 01"23"45, as minutes, seconds, then the first two
                    // digits of the milliseconds padded to three digits ("456" becomes "45", and
                    // 50 becomes "050" and "05").
                    besttime_text.text = ((int)best_time / 60).ToString("00") + "\"" + ((int)best_time % 60).ToString("00") + "\"" + ((best_time * 1000f) % 1000).ToString("000").Substring(0, 2);
                    pos_text.text = "" + LockUnlockCountry.get_position(state_name);
                }
                // Positions 1 to 3 pick cup_image[position-1], e.g. position 2 gives cup_image[1];
                // 0, meaning no result, or anything above 3 falls back to cup_image[3].
                if (LockUnlockCountry.get_position(state_name)>3||LockUnlockCountry.get_position(state_name) ==0)
            {
                winning_img.sprite = cup_image[3];
            }
            else
            {
                winning_img.sprite = cup_image[LockUnlockCountry.get_position(state_name)-1];
            }

            Trackpanel_ani_in();
        }
            else
            {
                if (!lock_check)
                {
                    button_lock.SetActive(true);
                    lock_ani.Play("unlock_msg");
                    unlock_amount.text = "" + state_instance.get_unlock_amount();
                    lock_check = true;
                }
                
            }
        }
        /// <summary>
        /// Closes the unlock message and clears lock_check so states can open their panel again.
        /// </summary>
        public void Ok_lock()
        {
            lock_check = false;
            lock_ani.Play("unlock_msg_out");
        }
        IEnumerator state_cup_in_ani()
        {
            yield return new WaitForSeconds(.3f);
            state_cup_ani.Play("state_cup_ani_in");

        }

        /// <summary>
        /// Looks the object up by name across the scene, so the name must be unique and the object
        /// must carry StateDetails.
        /// </summary>
        public StateDetails Instanceofobject(string nameofobject)
        {
            state_instance = GameObject.Find(nameofobject).GetComponent<StateDetails>();
            return state_instance;
        }

        public void Trackpanel_ani_in()
        {
            Trackselectionpanel.SetActive(true);
            track_panel_Head.Play("headIn");
            track_panel_middle.Play("TrackpanelIn");
            track_panel_bottom.Play("BottomIn");
        }
        /// <summary>
        /// The panel is deactivated 0.7 s later so the out animations can finish; the banner is
        /// hidden only if one has loaded, as CarAds records in ban_ads.
        /// </summary>
        public void Trackpanel_ani_out()
        {
            track_panel_Head.Play("headOut");
            track_panel_middle.Play("TrackpanelOut");
            track_panel_bottom.Play("BottomOut");
            StartCoroutine(disable_track_panel());
            CarAds.Instance.disableBanner();

        }
        IEnumerator disable_track_panel()
        {
            yield return new WaitForSeconds(.7f);
            Trackselectionpanel.SetActive(false);
        }
        /// <summary>
        /// Swaps the track panel for the auto-selection panel; Update then eases the auto camera
        /// toward cam_in.
        /// </summary>
        public void Autoselected_panel_ani_in()
        {
            Trackpanel_ani_out();
            auto_select_panel.Play("Autoselect_ani_in");
            Auto_in_out = true;
        }
        public void Autoselected_panel_ani_out()
        {

            auto_select_panel.Play("Autoselect_ani_out");
            Trackpanel_ani_in();
            Auto_in_out = false;
        }
        /// <summary>
        /// The auto camera starts back toward cam_out at once, while the panel's out animation
        /// waits 0.1 s in the coroutine started by name.
        /// </summary>
        public void Autoselection_out_control_in()
        {
            StartCoroutine("Auto_selection_out_wait");
            Auto_in_out = false;
        }
        IEnumerator Auto_selection_out_wait()
        {
            yield return new WaitForSeconds(.1f);
            auto_select_panel.Play("Autoselect_ani_out");
           
        }

        public void controll_bg_In()
        {
            Controll_bg_ani.Play("controll_bg_ani");
           
        }
        /// <summary>
        /// The out animation plays after 1 s, started by coroutine name.
        /// </summary>
        public void controll_bg_Out()
        {
            StartCoroutine("bg_controll_wait");
            
        }
        IEnumerator bg_controll_wait()
        {
            yield return new WaitForSeconds(1f);
            Controll_bg_ani.Play("controll_bg_ani_out");
        }
        /// <summary>
        /// Steps forward and wraps past 10 back to 1, e.g. sc_no 10 becomes 1, so campos[0], the
        /// Cameralocations root, is never chosen.
        /// </summary>
        public void NextCountry() {
            sc_no++;

            if (sc_no > 10)
            {
                sc_no = 1;
            }
            countryselected(campos[sc_no].transform.name);
        }
        public void Privous_country()
        {
            // Closes the pro purchase panel first, then steps back, wrapping from 1 to 10.
            ProPurchase.Instance.Disable_the_purchase();
            sc_no--;
            if (sc_no <1)
            {
                sc_no = 10;
            }
            countryselected(campos[sc_no].transform.name);
        }

    }
}
