/*
 * A spline node with a public dirty flag that starts false, and an internal method that sets its
 * colour.
 */
using UnityEngine;


public class SplineNode : MonoBehaviour
{
    public bool dirty = false;
    internal void SetNodeColor(Color color)
    {
    }
}
