using UnityEngine;

/// <summary>
/// Starts and stops one rear wheel's skid mark trail; it draws only while braking.
/// </summary>
public class SkidMark : MonoBehaviour
{
    [SerializeField]
    private TrailRenderer skidmark;

    void Start()
    {
        SkidMarkOff();
    }

    public void SkidMarkOn()
    {
        skidmark.emitting = true;
    }

    public void SkidMarkOff()
    {
        skidmark.emitting = false;
    }
}
