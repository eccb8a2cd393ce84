using UnityEngine;

public class Spline : MonoBehaviour {
	
	public enum SplineType {
		Linear,
		CatmullRom,
		Bezier,
	}
	
	public SplineType Type;
	public int NumSlices;
	public bool Loop;
	
	public void AddNode(Vector3 node) {
	}
	
	public void ClearNodes() {
	}
	
	public void UpdateNode(int index, Vector3 newPosition) {
	}
	
	public void RemoveNodeAtIndex(int index) {
	}
	
	void OnDrawGizmos() {
		return;
	}
	
	public Vector3[] InterpolatedPoints { set { } }
}
