/*
 * Shifts background layers sideways in step with the camera. ParallaxCamera raises
 * onCameraTranslate with the x change in each frame the camera moves. ParallaxBackground
 * subscribes in Start and passes the change to each ParallaxLayer child, and each layer shifts its
 * local x by that change times its own factor.
 */
using System.Collections.Generic;
using UnityEngine;

public class ParallaxBackground : MonoBehaviour
{

    public ParallaxCamera parallaxCamera;

    private List<ParallaxLayer> parallaxLayers = new List<ParallaxLayer>();


    void Start()
    {
        if (parallaxCamera == null)
        {
            // Falls back to the main camera. If neither has a ParallaxCamera, no subscription is
            // made and the layers never move.
            parallaxCamera = Camera.main.GetComponent<ParallaxCamera>();

        }
        
        if (parallaxCamera != null)
        {
            parallaxCamera.onCameraTranslate += Move;

        }

        SetLayers();

    }

    void SetLayers()
    {
        parallaxLayers.Clear();

        // Only direct children are checked, and children without a ParallaxLayer are skipped. Each
        // layer found is renamed after its child index.
        for (int i = 0; i < transform.childCount; i++)
        {
            ParallaxLayer layer = transform.GetChild(i).GetComponent<ParallaxLayer>();
            
            if (layer != null)
            {
                layer.name = "Layer-" + i;
                parallaxLayers.Add(layer);

            }


        }
        



    }

    void Move(float delta)
    {
      foreach(ParallaxLayer layer in parallaxLayers)
        {
            layer.Move(delta);

        }



    }
 

}

public class ParallaxCamera : MonoBehaviour
{

    public delegate void ParallaxCameraDelegate(float deltaMovement);
    public ParallaxCameraDelegate onCameraTranslate;

    private float oldPosition;


    void Start()
    {
        oldPosition = transform.position.x;

    }

    void Update()
    {
        if(transform.position.x != oldPosition)
        {
            if (onCameraTranslate != null)
            {
                // delta is old minus new, so moving the camera 2 units right gives -2. The layer
                // then moves +2 times its factor, the same way the camera went.
                float delta = oldPosition - transform.position.x;
                onCameraTranslate(delta);
            }

            // oldPosition updates even with no subscriber, so movement before anyone subscribes is
            // never reported later.
            oldPosition = transform.position.x;

        }



    }
}

public class ParallaxLayer : MonoBehaviour
{
    public float parallaxFactor;
    
    public void Move(float delta)
    {
        Vector3 newPos = transform.localPosition;
        newPos.x -= delta * parallaxFactor;


        transform.localPosition = newPos;

    }
}
