/*
 * A component whose only hook is Awake, which Unity calls once when the object is loaded, before
 * any Start.
 */
using UnityEngine;

public class TurnOffBehaviour : MonoBehaviour {
	private void Awake() {
		Destroy(GetComponent<MeshRenderer>());
		Destroy(GetComponent<MeshFilter>());
	}
}
