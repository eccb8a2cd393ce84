/*
 * Draws an on-screen box of managed-memory figures, and optionally frames per second, while show
 * is set, in play mode or also in the editor when showInEditor is set. Each OnGUI call reads the
 * heap size and notices a new generation-0 collection through the collection count. The fields
 * keep state between calls, from which it updates the peak, the allocation rate and the time
 * between collections.
 */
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
		// Only GUI.Box and GUI.Label are used, so the layout pass is turned off.
		useGUILayout = false;
	}
	public void OnGUI()
	{
		if (!show || (!Application.isPlaying && !showInEditor))
		{
			return;
		}
		int collectNum = System.GC.CollectionCount(0);
		// A changed count means a collection happened since the last call. allocMem still holds
		// the previous call's reading, so collectAlloc becomes the memory just before that
		// collection.
		if (lastCollectNum != collectNum)
		{
			lastCollectNum = collectNum;
			delta = Time.realtimeSinceStartup - lastCollect;
			lastCollect = Time.realtimeSinceStartup;
			lastDeltaTime = Time.deltaTime;
			collectAlloc = allocMem;
		}
		allocMem = (int)System.GC.GetTotalMemory(false);
		peakAlloc = allocMem > peakAlloc ? allocMem : peakAlloc;
		// the rate is taken about three times a second
		if (Time.realtimeSinceStartup - lastAllocSet > 0.3f)
		{
			int diff = allocMem - lastAllocMemory;
			lastAllocMemory = allocMem;
			// A drop means a collection freed memory within the window, so the previous rate is
			// kept. Example: 600000 more bytes after 0.3 s gives 2000000 bytes/s, shown as 1.91
			// MB/s.
			if (diff >= 0)
			{
				allocRate = (int)(diff / (Time.realtimeSinceStartup - lastAllocSet));
			}
			lastAllocSet = Time.realtimeSinceStartup;
		}
		// 1048576 bytes make one MB.
		string text = "Currently allocated\t" + (allocMem / 1048576f).ToString("0.00") + " MB\n";
		text += "Peak allocated\t" + (peakAlloc / 1048576f).ToString("0.00") + " MB\n";
		text += "Allocation rate\t" + (allocRate / 1048576f).ToString("0.00") + " MB/s\n";
		text += "Collection frequency\t" + delta.ToString("0.00") + " s (frame " + (lastDeltaTime * 1000f).ToString("0") + " ms)\n";
		text += "Last collect at\t" + (collectAlloc / 1048576f).ToString("0.00") + " MB";
		if (showFPS)
		{
			text += "\n" + (1f / Time.deltaTime).ToString("0") + " fps";
		}
		// The box is 15 pixels taller when the fps line is added.
		GUI.Box(new Rect(5, 5, 310, showFPS ? 110 : 95), "");
		GUI.Label(new Rect(10, 5, 300, 105), text);
	}
}
