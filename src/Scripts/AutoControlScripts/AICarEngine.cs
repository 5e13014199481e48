namespace Scripts.AutoControlScripts
{
    using UnityEngine;

    /// <summary>
    /// AImapIcons on an AI auto: the same waypoint, progress and lap script, under the name that
    /// PositionAndLap and AISensor know the AI autos by. While its AISensor leaves turnsOffOrOn set
    /// (no turn ray hit), it releases the auto's turn.
    /// </summary>
    public class AICarEngine : AImapIcons
    {
        private void Update()
        {
            if (turnsOffOrOn)
            {
                GetComponent<AIInputController>().TurnLRDown();
            }
        }
    }
}
