/*
 * An empty marker component, which MUIList requires on its GameObject.
 */
using UnityEngine;

public class MUIDepthSpacer : MonoBehaviour
{
}
