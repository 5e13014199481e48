/*
 * Draws the child transforms in the editor as a closed loop of waypoints. Each child gets a wire
 * sphere of radius 2 and a line from the child before it, and the first child links to the last.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Scripts.EnvironmentScripts
{//Implements the GIZMOS in Editor to create a waypoint system 

    public class PathMaker : MonoBehaviour
    {
        public Color linecolor;
        public Color sphereColor;

        List<Transform> nodes = new List<Transform>();

        private void OnDrawGizmos()
        {
            Gizmos.color = linecolor;



            // Rebuilt on every gizmo draw, so adding, removing or reordering children shows at
            // once. The object's own transform is left out.
            Transform[] padthTransform = GetComponentsInChildren<Transform>();
            nodes = new List<Transform>();
            for (int i = 0; i < padthTransform.Length; i++)
            {
                if (padthTransform[i] != transform)
                {
                    nodes.Add(padthTransform[i]);

                }
            }
            for (int i = 0; i < nodes.Count; i++)
            {
                Vector3 current = nodes[i].position;
                // With a single child there is no earlier node, so its line starts at the world
                // origin.
                Vector3 previous = Vector3.zero;
                if (i > 0)
                {
                    previous = nodes[i - 1].position;
                }
                else if (i == 0 && nodes.Count > 1)
                {
                    previous = nodes[nodes.Count - 1].position;

                }
                
                Gizmos.color = linecolor;
                Gizmos.DrawLine(previous, current);
                
                Gizmos.color = sphereColor;
                Gizmos.DrawWireSphere(current, 2.0f);

            }




        }
    }

}
