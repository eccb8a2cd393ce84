using UnityEngine;

[ExecuteInEditMode]
public class AllocationStats : UnityEngine.MonoBehaviour
{
	public bool show;
	public bool showFPS;
	public bool showInEditor;
	private float lastCollect;
	private float lastCollectNum;
	private float delta;
	private float lastDeltaTime;
	private int allocRate;
	private int lastAllocMemory;
	private float lastAllocSet;
	private int allocMem;
	private int collectAlloc;
	private int peakAlloc;
	public void Start()
	{
	}
	public void OnGUI()
	{
	}
}
