/*
 * Drives the settings menu by playing Animator states and toggling panels. panelAnim opens the
 * settings view and hides the three main buttons, and panelBackState reverses it. animState
 * switches between the Sound, Controll, Connect, Help and Credits content: it closes the panel
 * recorded as open and starts the coroutine of the one asked for. Two strings track what is open.
 * already_str holds the last requested name, and selectedpanel holds the name of the last selected
 * UI object, so button object names must match those panel names. The background turns constantly.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using Scripts.StoreAndRetrive;

namespace Scripts.UI_Scripts
{
    public class MenuPanel : MonoBehaviour
    {

        public GameObject panelbg;
        public Text status;

        [SerializeField]
        private GameObject menupanel;
        [SerializeField]
        private GameObject optionpanel;
        [SerializeField]
        private GameObject toppanel;
        [SerializeField]
        private GameObject contentpanel;
        [SerializeField]
        private GameObject botpanel;
        [SerializeField]
        private GameObject soundpanel;
        [SerializeField]
        private GameObject controlpanel;
        [SerializeField]
        private GameObject helppanel;
        [SerializeField]
        private GameObject creditspanel;

        [SerializeField]
        private Animator top;
        [SerializeField]
        private Animator content;
        [SerializeField]
        private Animator bottom;

        [SerializeField]
        private Animator sound;
        [SerializeField]
        private Animator ctr_style;
        [SerializeField]
        private Animator help;
        [SerializeField]
        private Animator credits;
        [SerializeField]
        private Animator setting;
        [SerializeField]
        private Animator achieve;
        [SerializeField]
        private Animator leader;

        /// <summary>
        /// Name of the last panel passed to animState; a request equal to it only refreshes the
        /// tracking.
        /// </summary>
        public string already_str = "Connect";

        /// <summary>
        /// Name of the UI object selected at the end of the last animState call; the next call uses
        /// it to choose which panel to play out.
        /// </summary>
        public string selectedpanel;

        public Image fbImg;
        public Sprite[] fblogin;
        /// <summary>
        /// Static, so the login state is shared by all instances. fbStatus and gStatus show sprite
        /// 1 when it is true and sprite 0 when it is false, so each sprite array needs at least two
        /// entries.
        /// </summary>
        public static bool fb = false;

        public static bool gplus;
        public Image gImg;
        public Sprite[] glogin;


        // Use this for initialization
        void Start()
        {
            status.text = string.Empty;
            selectedpanel = "Connect";
        }

        // Update is called once per frame
        void Update()
        {
            // Turns the background 5 degrees per second about its forward axis.
            panelbg.transform.Rotate(Vector3.forward * Time.deltaTime * 5, Space.Self);
        }

        public void selectAnim()
        {
            StartCoroutine(panelAnim());
        }

        /// <summary>
        /// Opens the settings view on the Connect content, as Start tracks it, and swaps the three
        /// main buttons out; the wait at the end delays nothing, as no code follows it.
        /// </summary>
        public IEnumerator panelAnim()
        {
            optionpanel.SetActive(true);
            toppanel.SetActive(true);
            contentpanel.SetActive(true);
            botpanel.SetActive(true);
            top.Play("TopMenuIn");
            content.Play("ContentPanelIn");
            bottom.Play("BottomIn");

            setting.Play("SettinbtnOut");
            achieve.Play("AchieveOut");
            leader.Play("LeaderOut");
            status.text = "Connect Settings";
            already_str = "Connect";
            selectedpanel = "Connect";
            yield return new WaitForSeconds(3f);
        }

        public void backState()
        {
            StartCoroutine(panelBackState());
        }

        /// <summary>
        /// Plays the out states for every content panel and brings the three main buttons back,
        /// then deactivates the option, sound, control, help and credits panels in the same frame.
        /// The top, content and bottom panels stay active and only animate out.
        /// </summary>
        public IEnumerator panelBackState()
        {
            top.Play("TopMenuOut");
            content.Play("ContentPanelOut");
            sound.Play("SoundPanelOut");
            ctr_style.Play("ControlOut");
            bottom.Play("BottomOut");

            setting.Play("SettinbtnIn");
            achieve.Play("AchieveIn");
            leader.Play("LeaderIn");

            optionpanel.SetActive(false);
            soundpanel.SetActive(false);
            controlpanel.SetActive(false);
            helppanel.SetActive(false);
            creditspanel.SetActive(false);
            yield return new WaitForSeconds(3f);
        }

        //Sound WORK
        public void SoundSettings()
        {
            StartCoroutine(VolumePanel());
        }

        /// <summary>
        /// This coroutine, like ControlPanel, HelpPanel and CreditsPanel, plays the shared content
        /// panel out, activates its own panel, plays its in state and sets the status title;
        /// HelpPanel sets the title Shop.
        /// </summary>
        public IEnumerator VolumePanel()
        {
            content.Play("ContentPanelOut");
            soundpanel.SetActive(true);
            sound.Play("SoundPanelIn");
            status.text = "Volume Settings";
            yield return new WaitForSeconds(3f);
        }
        //Control WORK
        public void ControlSettings()
        {
            StartCoroutine(ControlPanel());
        }

        public IEnumerator ControlPanel()
        {
            content.Play("ContentPanelOut");
            controlpanel.SetActive(true);
            ctr_style.Play("ControlIn");
            status.text = "Controll Settings";
            yield return new WaitForSeconds(3f);
        }

        /// <summary>
        /// Plays only the control panel's out state, with no change to the status text or to the
        /// tracking that animState uses.
        /// </summary>
        public void controll_panel_mattum_out()
        {
            ctr_style.Play("ControlOut");
        }

        public void controll_panel_mattum_In()
        {
            ctr_style.Play("ControlIn");
        }
        //Connect WORK
        public void ConnectSettings()
        {
            StartCoroutine(ConnectPanel());
        }

        /// <summary>
        /// Connect has no panel of its own: it is shown by activating the shared content panel and
        /// playing ContentPanelIn on it.
        /// </summary>
        public IEnumerator ConnectPanel()
        {
            contentpanel.SetActive(true);
            content.Play("ContentPanelIn");
            status.text = "Connect Settings";
            yield return new WaitForSeconds(3f);
        }
        //Help is WORK
        //Shop is WORK
        public void HelpSettings()
        {
            StartCoroutine(HelpPanel());
        }

        public IEnumerator HelpPanel()
        {
            content.Play("ContentPanelOut");
            helppanel.SetActive(true);
            help.Play("HelpIn");
            status.text = "Shop";
            yield return new WaitForSeconds(3f);
        }

        //Credits WORK
        public void CreditsSettings()
        {
            StartCoroutine(CreditsPanel());
        }

        public IEnumerator CreditsPanel()
        {
            content.Play("ContentPanelOut");
            creditspanel.SetActive(true);
            credits.Play("CreditsIn");
            status.text = "Credits";
            yield return new WaitForSeconds(3f);
        }

        public void animState(string val)
        {
            // Example: with both strings at Connect, a val of Sound plays ContentPanelOut, then
            // SoundSettings brings the sound panel in. A second Sound request skips both steps.
            if (!already_str.Equals(val))
            {
                Debug.Log("1st:" + selectedpanel);
                // Connect is played out only when selectedpanel matches already_str, that is, when
                // the last selected object had the same name as the last request.
                if (selectedpanel.Equals("Connect"))
                {
                    if (selectedpanel.Equals(already_str))
                    {

                        content.Play("ContentPanelOut");
                    }

                }
                else if (selectedpanel.Equals("Controll"))
                {
                    ctr_style.Play("ControlOut");
                }
                else if (selectedpanel.Equals("Sound"))
                {
                    sound.Play("SoundPanelOut");
                }
                else if (selectedpanel.Equals("Help"))
                {
                    help.Play("HelpOut");
                }
                else if (selectedpanel.Equals("Credits"))
                {
                    credits.Play("CreditsOut");
                }
                // Any val outside these five names closes the current panel but opens nothing.
                switch (val)
                {
                    case "Sound":
                        SoundSettings();
                        break;
                    case "Controll":
                        ControlSettings();
                        break;
                    case "Connect":
                        ConnectSettings();
                        break;
                    case "Help":
                        HelpSettings();
                        break;
                    case "Credits":
                        CreditsSettings();
                        break;
                }


            }
            already_str = val;
            // Read after the switch. EventSystem.current.currentSelectedGameObject must be set
            // here, as it is for a clicked button, and its name becomes the panel to close on the
            // next call.
            selectedpanel = EventSystem.current.currentSelectedGameObject.name;

        }

        public void fbStatus()
        {
            if (fb)
            {
                fbImg.sprite = fblogin[1];
            }
            else
            {
                fbImg.sprite = fblogin[0];
            }
        }

        public void gStatus()
        {
            if (gplus)
            {
                gImg.sprite = glogin[1];
            }
            else
            {
                gImg.sprite = glogin[0];
            }
        }
    }
}
