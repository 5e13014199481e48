namespace Scripts.AutoControlScripts
{
    using UnityEngine;

    /// <summary>
    /// Casts five rays each frame from the child sensor object and turns the hits into brake and
    /// turn calls on the parent car's controller.
    /// </summary>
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
            // Looks the parent up by name, so two cars with the same name can both bind to the
            // first one found.
            AIIcall = GameObject.Find(transform.parent.name).GetComponent<AIInputController>();
        }

        private void Update()
        {
            Sensors();
        }

        public void Sensors()
        {
            RaycastHit Frontsensor;

            Vector3 startsensor = transform.position;

            Vector3 endsensor = transform.position;

            Vector3 leftsensor = Quaternion.AngleAxis(frontsensorAngle, transform.up) * transform.forward;

            Vector3 rightsensor = Quaternion.AngleAxis(-frontsensorAngle, transform.up) * transform.forward;

            startsensor += transform.forward * startsensorpoint;

            // The forward ray starts startsensorpoint ahead of the sensor. A miss releases the
            // brake every frame, so this ray controls braking on its own.
            if (Physics.Raycast(startsensor, transform.forward, out Frontsensor, frontsensorLength))
            {
                Debug.DrawLine(startsensor, Frontsensor.point, Color.cyan);

                if (Frontsensor.collider != null)
                {
                    Debug.Log("hello" + transform.parent.name);
                    AIIcall.BrakingUP();
                }
            }
            else
            {
                AIIcall.BrakingDown();
            }

            // A hit on the left-angled ray calls TurnLeftUP. Turns are released by AICarEngine
            // while turnsOffOrOn is true.
            if (Physics.Raycast(startsensor, leftsensor, out Frontsensor, frontsensorLength))
            {
                Debug.DrawLine(startsensor, Frontsensor.point, Color.cyan);

                if (Frontsensor.collider != null)
                {
                    // Every ray writes the shared static flag, so the last ray in this method
                    // decides the final value for the frame.
                    AICarEngine.turnsOffOrOn = false;
                    AIIcall.TurnLeftUP();
                }
            }
            else
            {
                AICarEngine.turnsOffOrOn = true;
            }

            if (Physics.Raycast(startsensor, rightsensor, out Frontsensor, frontsensorLength))
            {
                Debug.DrawLine(startsensor, Frontsensor.point, Color.cyan);

                if (Frontsensor.collider != null)
                {
                    AIIcall.TurnRightUp();
                    AICarEngine.turnsOffOrOn = false;
                }
            }
            else
            {
                AICarEngine.turnsOffOrOn = true;
            }

            // The side rays start endsensorpoint behind the sensor. A hit on the right turns left,
            // and a hit on the left turns right.
            endsensor -= transform.forward * endsensorpoint;

            if (Physics.Raycast(endsensor, transform.right, out Frontsensor, sidewaysensorlength))
            {
                Debug.DrawLine(endsensor, Frontsensor.point, Color.cyan);

                if (Frontsensor.collider != null)
                {
                    AIIcall.TurnLeftUP();
                    AICarEngine.turnsOffOrOn = false;
                }
            }
            else
            {
                AICarEngine.turnsOffOrOn = true;
            }

            if (Physics.Raycast(endsensor, -transform.right, out Frontsensor, sidewaysensorlength))
            {
                Debug.DrawLine(endsensor, Frontsensor.point, Color.cyan);

                if (Frontsensor.collider != null)
                {
                    AIIcall.TurnRightUp();
                    AICarEngine.turnsOffOrOn = false;
                }
            }
            else
            {
                AICarEngine.turnsOffOrOn = true;
            }
        }
    }
}
