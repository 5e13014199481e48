/*
 * Steers and brakes the parent car each frame by casting rays. One straight ray and two angled
 * rays start ahead of the sensor, and two sideways rays start behind it. On hits it calls the
 * parent's AIInputController brake and turn methods and sets turnsOffOrOn on the car's
 * AICarEngine.
 */
namespace Scripts.AutoControlScripts
{
    using UnityEngine;

    public class AISensor : MonoBehaviour
    {
        public AIInputController AIIcall;

        public float frontsensorLength = 5;

        public float startsensorpoint = 6;

        public float endsensorpoint = 6;

        public float startsensorsidedist = 3;

        public float frontsensorAngle = 30;

        public float sidewaysensorlength = 5;

        private void Start()
        {
            // Resolves the controller by looking up the parent's name with GameObject.Find rather
            // than through the parent reference.
            AIIcall = GameObject.Find(transform.parent.name).GetComponent<AIInputController>();
        }

        private void Update()
        {
            Sensors();
        }

        public void Sensors()
        {
            RaycastHit hit;

            Vector3 startsensor = transform.position;

            Vector3 endsensor = transform.position;

            // Rotating forward by +frontsensorAngle about up swings it toward transform.right. So
            // leftsensor looks ahead-right, and a hit there turns the car left, away from the
            // obstacle; rightsensor is the mirror image. With 30, the rays sit 30 degrees either
            // side of straight ahead.
            Vector3 leftsensor = Quaternion.AngleAxis(frontsensorAngle, transform.up) * transform.forward;

            Vector3 rightsensor = Quaternion.AngleAxis(-frontsensorAngle, transform.up) * transform.forward;

            // All three front rays start startsensorpoint units ahead of the sensor's position,
            // for example 6.
            startsensor += transform.forward * startsensorpoint;

            // A hit within frontsensorLength brakes the car. A clear ray releases braking every
            // frame, which also ends braking that a turn started.
            if (Physics.Raycast(startsensor, transform.forward, out hit, frontsensorLength))
            {
                Debug.DrawLine(startsensor, hit.point, Color.cyan);

                if (hit.collider != null)
                {
                    Debug.Log("hello" + transform.parent.name);
                    AIIcall.BrakingUP();
                }
            }
            else
            {
                AIIcall.BrakingDown();
            }

            // A hit on the left-angled ray calls TurnLeftUP. Turns are released by the car's
            // AICarEngine while turnsOffOrOn is true: a miss here sets it, and a hit on any turn ray
            // clears it for the frame.
            if (Physics.Raycast(startsensor, leftsensor, out hit, frontsensorLength))
            {
                Debug.DrawLine(startsensor, hit.point, Color.cyan);

                if (hit.collider != null)
                {
                    AIIcall.GetComponent<AICarEngine>().turnsOffOrOn = false;
                    AIIcall.TurnLeftUP();
                }
            }
            else
            {
                AIIcall.GetComponent<AICarEngine>().turnsOffOrOn = true;
            }

            // This ray has no else branch, so a miss leaves turnsOffOrOn as the angled ray above
            // left it.
            if (Physics.Raycast(startsensor, rightsensor, out hit, frontsensorLength))
            {
                Debug.DrawLine(startsensor, hit.point, Color.cyan);

                if (hit.collider != null)
                {
                    AIIcall.TurnRightUp();
                    AIIcall.GetComponent<AICarEngine>().turnsOffOrOn = false;
                }
            }

            // Side rays start endsensorpoint units behind the sensor. A wall on the right turns
            // the car left, and one on the left turns it right.
            endsensor -= transform.forward * endsensorpoint;

            if (Physics.Raycast(endsensor, transform.right, out hit, sidewaysensorlength))
            {
                Debug.DrawLine(endsensor, hit.point, Color.cyan);

                if (hit.collider != null)
                {
                    AIIcall.TurnLeftUP();
                    AIIcall.GetComponent<AICarEngine>().turnsOffOrOn = false;
                }
            }

            if (Physics.Raycast(endsensor, -transform.right, out hit, sidewaysensorlength))
            {
                Debug.DrawLine(endsensor, hit.point, Color.cyan);

                if (hit.collider != null)
                {
                    AIIcall.TurnRightUp();
                    AIIcall.GetComponent<AICarEngine>().turnsOffOrOn = false;
                }
            }
        }
    }
}
