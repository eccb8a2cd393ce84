/*
 * Has no members; its RequireComponent attributes make Unity add a MeshFilter and a MeshRenderer
 * to any object it is placed on.
 */
using UnityEngine;


[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class LightmapDynamically : MonoBehaviour
{
}
