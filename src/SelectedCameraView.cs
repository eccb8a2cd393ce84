/*
 * An editor-side camera component, run in edit mode. It has flags for inspector and scene
 * previews, a scene preview scale of 0.4 and a default aspect of SixteenByTen. InspectorUpdate
 * takes a new rect.
 */
using UnityEngine;


[ExecuteInEditMode()]
[AddComponentMenu("Miscellaneous/Selected Camera View")]
[RequireComponent (typeof (Camera))]
public class SelectedCameraView : MonoBehaviour
{
	public bool showInspectorPreview = false;
	public bool showScenePreview = false;
	public float scenePreviewScale = 0.4f;
	public aspectRatioEnum aspectRatio = aspectRatioEnum.SixteenByTen; 
	private Rect viewRect;
	
	public Rect sceneRect;
	
	public void InspectorUpdate(Rect newRect)
	{
	}
	
	public void SceneUpdate()
	{
	}
	
}
