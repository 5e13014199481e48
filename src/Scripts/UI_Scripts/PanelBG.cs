/*
 * Fades in and cycles the colour of this Image while WinandOvermenu.backgoudhide is set. altcolor
 * holds values on a 0–255 scale rather than 0–1. Start sets it to white with zero alpha. Each
 * Update raises the alpha, moves each colour channel up or down at a per-second rate, rotates the
 * image and writes the result as a Color32.
 */
using UnityEngine;
using UnityEngine.UI;
using Scripts.MenuControlerCS;

namespace Scripts.UI_Scripts
{
    public class PanelBG : MonoBehaviour
    {
        public Color altcolor = Color.white;

        public bool change_color_r;
        public bool change_color_g;
        public bool change_color_b;

        void Start()
        {
            changeColor();
            this.gameObject.GetComponent<Image>().color = altcolor;
        }

        // Update is called once per frame
        void Update()
        {


            if (WinandOvermenu.backgoudhide)
            {
                // Alpha climbs by 4 per frame, so from 0 it reaches 252 after 63 frames and is set
                // to 255 on the next one. The fade therefore depends on frame count, not time.
                if (altcolor.a < 252)
                {
                    altcolor.a += 4;
                }
                else
                {
                    altcolor.a = 255;
                }

                transform.Rotate(Vector3.forward * Time.deltaTime * 5, Space.Self);

                if (change_color_r)
                {
                    altcolor.r += (5f * Time.deltaTime);
                    if (altcolor.g > 252)
                    {
                        change_color_r = false;
                    }
                }
                else if (change_color_r == false)
                {
                    altcolor.r -= (5f * Time.deltaTime);
                    if (altcolor.g < 50)
                    {
                        change_color_r = true;
                    }
                }



                // Green moves at 10 per second and turns around above 252 and below 50. Starting
                // at 255 with the flag set, it turns on the first frame, and falling back to 50
                // takes about 20 seconds.
                if (change_color_g)
                {
                    altcolor.g += (10f * Time.deltaTime);
                    if (altcolor.g > 252)
                    {
                        change_color_g = false;
                    }
                }
                else if (change_color_g == false)
                {
                    altcolor.g -= (10f * Time.deltaTime);
                    if (altcolor.g < 50)
                    {
                        change_color_g = true;
                    }
                }


                // Blue uses the same bounds at 3 per second, so a full pass from 252 down to 50
                // takes about 67 seconds.
                if (change_color_b)
                {
                    altcolor.b += (3f * Time.deltaTime);
                    if (altcolor.b > 252)
                    {
                        change_color_b = false;

                    }
                }
                else if (change_color_b == false)
                {
                    altcolor.b -= (3f * Time.deltaTime);
                    if (altcolor.b < 50)
                    {
                        change_color_b = true;
                    }
                }
                // The byte casts drop fractions, so the Image changes only when a channel crosses
                // a whole number.
                this.gameObject.GetComponent<Image>().color = new Color32((byte)(altcolor.r), (byte)altcolor.g, (byte)altcolor.b, (byte)altcolor.a);
            }

        }
        /// <summary>
        /// Resets the colour to full white with alpha 0, the starting point of the fade.
        /// </summary>
        public void changeColor()
        {
            altcolor.g = 255;
            altcolor.r = 255;
            altcolor.b = 255;
            altcolor.a = 0;

        }
    }
}
