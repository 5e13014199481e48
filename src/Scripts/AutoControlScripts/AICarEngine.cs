namespace Scripts.AutoControlScripts
{
    /// <summary>
    /// AImapIcons on an AI auto: the same waypoint, progress and lap script, under the name that
    /// PositionAndLap and AISensor know the AI autos by.
    /// </summary>
    public class AICarEngine : AImapIcons
    {
    }
}
