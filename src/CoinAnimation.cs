/*
 * Starts the coin pickup effects on both sides. playCoin turns on the two trail renderers and the
 * emission of four particle systems, then plays one animation per side at a speed scaled by the
 * auto's current velocity. Start hides the trails, so they show only after playCoin has run.
 */
using UnityEngine;
using Scripts.AutoControlScripts;

public class CoinAnimation : MonoBehaviour
{

    [SerializeField]
    private Animator coin_right;
    [SerializeField]
    private Animator coin_left;

    public ParticleSystem starsR;
    public ParticleSystem coinsR;

    public ParticleSystem starsL;
    public ParticleSystem coinsL;

    public TrailRenderer c_left;
    public TrailRenderer c_right;

    public float a_speed;

    public GameObject auto;
	
	void Start ()
    {
        c_left.enabled = false;
        c_right.enabled = false;
	}
	
	void Update ()
    {

	}

    public void playCoin()
    {
        // Example: a velocity magnitude of 10 gives an a_speed of 7.6.
        a_speed = auto.GetComponent<Rigidbody>().velocity.magnitude * 0.76f;
        c_left.enabled = true;
        c_right.enabled = true;

        // The emission module is a struct handle to its particle system, so setting enabled on
        // this local copy still changes the system itself.
        var pcr = coinsR.emission;
        pcr.enabled = true;
        var prs = starsR.emission;
        prs.enabled = true;

        var pcl = coinsL.emission;
        pcl.enabled = true;
        var pls = starsL.emission;
        pls.enabled = true;

        // The speed also scales with this frame's deltaTime, so at 0.02 s and an a_speed of 7.6
        // both animators run at 0.152.
        coin_right.speed = Time.deltaTime * a_speed;
        coin_left.speed = Time.deltaTime * a_speed;
        coin_right.Play("CoinRightAnim");
        coin_left.Play("New Animation");

        Debug.Log("Speed:"+coin_right.speed+ "a_speed:" + a_speed);
    }
}
