/*
 * Plays the turbo effect as soon as the object starts. playAnim turns on emission for four
 * particle systems and plays the TurboLeft and TurboRight states, and it can be called again
 * later.
 */
using UnityEngine;
using Scripts.StoreAndRetrive;

public class TurboAnim : MonoBehaviour
{
    [SerializeField]
    private Animator fuelleft;
    [SerializeField]
    private Animator fuelright;

    public ParticleSystem starsR;
    public ParticleSystem powerstarsR;

    public ParticleSystem starsL;
    public ParticleSystem powerstarsL;

    void Start()
    {
        playAnim();
    }

    void Update()
    {

    }

    public void playAnim()
    {
        // The emission module is a struct handle to its particle system, so enabling it through
        // this local copy changes the system itself.
        var p1 = starsR.emission;

        p1.enabled = true;

        var p2 = powerstarsR.emission;

        p2.enabled = true;

        var p3 = starsL.emission;

        p3.enabled = true;

        var p4 = powerstarsL.emission;

        p4.enabled = true;

        fuelleft.Play("TurboLeft");
        fuelright.Play("TurboRight");
    }
}
