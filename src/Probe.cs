/*
 * Keeps a layer mask passed to the constructor, alongside fields for a ray, its hit and the last
 * result.
 */
using UnityEngine;

public class Probe
{
    private RaycastHit hit;
    private Ray ray;

    internal GameObject lastHit;
    internal bool lastShotHit;

    private int mask;

    public Probe( int m )
    {
        mask = m;
    }
}
