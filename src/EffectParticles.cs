/*
 * Turns two particle systems, a turbo effect and a turbo silencer effect, on or off together by
 * toggling their emission modules, and switches both off through a zero-delay Invoke from Start.
 */
using UnityEngine;

public class EffectParticles : MonoBehaviour
{
    [SerializeField]
    ParticleSystem turboeffect;

    [SerializeField]
    ParticleSystem turbo_Silencer_effect;

    private void Start()
    {
        Invoke("OffAllEffects", 0);
    }

    private void Update()
    {

    }

    public void OffAllEffects()
    {
        turboeffectOn(false);
    }

    public void turboeffectOn(bool OnOff)
    {
        // EmissionModule is a struct, but setting enabled on this local copy still changes the
        // particle system it came from, so nothing is written back.
        ParticleSystem.EmissionModule EMIssion = turboeffect.emission;
        ParticleSystem.EmissionModule EMIssion1 = turbo_Silencer_effect.emission;

        if (OnOff == true)
        {
            EMIssion.enabled = true;
            EMIssion1.enabled = true;
        }
        else
        {
            EMIssion.enabled = false;
            EMIssion1.enabled = false;
        }
    }
}
