/*
 * Keeps what is needed to mirror this object's animation clips. It holds three parallel lists of
 * registered original and mirrored clips, a BoneTable of left/right bone maps, and a snapshot of
 * the local position, scale and rotation of each binding-pose transform. Load must run before the
 * bone-map setters: it fills BindingPoses, resets registrations through Clear and makes
 * ActiveBones this object's own transforms, which those setters index by. Each setter edits one
 * BoneTable entry in place and passes it to BoneTableGenerator.GenerateBoneMapEntry, which resets
 * that entry's four flip axes to the table's MirrorAxis.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class AnimMirrorData : MonoBehaviour
{
    /// <summary>
    /// Index i of the three lists describes one registration; every add and remove touches all
    /// three at the same index, which keeps them the same length.
    /// </summary>
    [SerializeField] [HideInInspector] private List<string>          OriginalAnimationNames;
    [HideInInspector] [SerializeField] private List<string>          MirroredAnimationNames;
    [SerializeField] [HideInInspector] private List<AnimationClip>   MirroredAnimations;
    [SerializeField] public BoneTable  BoneTable;

    public string DataDirectory;

    [HideInInspector] public GameObject BindingPoseObject;
    /// <summary>
    /// The local pose of each transform under the binding-pose prefab, in that prefab's
    /// GetComponentsInChildren order. Each pose is named after its transform, so a pose can be
    /// looked up by bone name.
    /// </summary>
    [SerializeField] [HideInInspector] private TSR[] BindingPoses;

    /// <summary>
    /// After Load, this object's own transforms in GetComponentsInChildren order. The boneIndex
    /// arguments of the bone-map setters index this array and BindingPoses alike.
    /// </summary>
    [HideInInspector] public Transform[] ActiveBones;
    [HideInInspector] public Animation   ActiveAnimation;

    [HideInInspector] public bool IsLoaded;

    /// <summary>
    /// Starts the three registration lists empty, so Register and Unregister never meet a null
    /// list.
    /// </summary>
    private AnimMirrorData()
    {
        OriginalAnimationNames = new List<string>();
        MirroredAnimationNames = new List<string>();
        MirroredAnimations     = new List<AnimationClip>();
    } //AnimMirrorData()

    /// <summary>
    /// Drops every registration, the active Animation and the loaded flag. BindingPoses are kept,
    /// and ActiveBones becomes an empty array of the same length, so callers needing real
    /// transforms must refill it afterwards, as Load does.
    /// </summary>
    private void Clear()
    {
        //Unregister all animations:
        int numAnimations = MirroredAnimationNames.Count;
        // Each pass removes exactly one entry, because the name at ind is always present. When
        // index ind is read, the list therefore still holds ind + 1 entries, and counting downward
        // keeps that read in range; with duplicate names IndexOf removes the earliest copy, which
        // is still one removal per pass.
        for (int ind = numAnimations - 1; ind >= 0; --ind)
        {
            UnregisterMirroredAnimationClip(OriginalAnimationNames[ind]);
        } //for ind

        //Wipe data:
        OriginalAnimationNames.Clear();
        MirroredAnimationNames.Clear();
        MirroredAnimations.Clear();

        //Clear active data:
        ActiveAnimation = null;

        // Without poses, ActiveBones keeps its previous array.
        if (BindingPoses != null)
        {
            ActiveBones = new Transform[BindingPoses.Length];
        } //if

        IsLoaded = false;
    } //Clear()

    /// <summary>
    /// Snapshots the prefab's hierarchy into BindingPoses, then clears and rebinds to this object.
    /// The order matters: Clear must run after BindingPoses is filled, because it sizes ActiveBones
    /// from it, and ActiveBones is assigned last so Clear's empty array does not replace this
    /// object's transforms.
    /// </summary>
    public void Load(GameObject bindingPosePrefab)
    {
        Transform[] list = bindingPosePrefab.GetComponentsInChildren<Transform>();

        BindingPoses         = new TSR[list.Length];
        ActiveBones          = new Transform[list.Length];
        BindingPoseObject    = bindingPosePrefab;
        // The object passed in is itself given this object's tag.
        BindingPoseObject.tag = gameObject.tag;

        for (int ind = 0; ind < list.Length; ++ind)
        {
            var transform = list[ind];
            BindingPoses[ind] = new TSR(transform.localPosition, transform.localScale, transform.localRotation);
            BindingPoses[ind].name = transform.name;
        } //for ind

        Clear();
        ActiveBones = GetComponentsInChildren<Transform>();
        IsLoaded = true;
    } //Load()

    /// <summary>
    /// Adopts this object's Animation as ActiveAnimation only when GetClipsStatic returns at least
    /// one clip, and then disables every state, so the Animation component neither advances nor
    /// applies them on its own. With no clips, ActiveAnimation keeps its previous value.
    /// </summary>
    public void Refresh()
    {
        AnimationClip[] clips = animation.GetClipsStatic();
        if(clips.Length > 0)
        {
            ActiveAnimation = animation;

            foreach(AnimationState anim in ActiveAnimation)
            {
                anim.enabled = false;
            } //foreach
        } //if
    } //Refresh()

    /// <summary>
    /// Appends without looking for an existing name, so registering the same original twice leaves
    /// two entries and Unregister removes only the first.
    /// </summary>
    public void RegisterMirroredAnimationClip(string originalClipName, string mirroredClipName, AnimationClip mirroredClip)
    {
        OriginalAnimationNames.Add(originalClipName);
        MirroredAnimationNames.Add(mirroredClipName);
        MirroredAnimations    .Add(mirroredClip);
    } //RegisterMirroredAnimationClip()

    /// <summary>
    /// Removes the first registration whose original name matches; an unknown name is ignored.
    /// </summary>
    public void UnregisterMirroredAnimationClip(string originalClipName)
    {
        int index = OriginalAnimationNames.IndexOf(originalClipName);
        if (index < 0)
        {
            return;
        } //if

        OriginalAnimationNames.RemoveAt(index);
        MirroredAnimationNames.RemoveAt(index);
        MirroredAnimations    .RemoveAt(index);
    } //UnregisterMirroredAnimationClip()

    /// <summary>
    /// Clears registrations first, then installs the given poses. ActiveBones becomes an empty
    /// array of matching length, not a list of transforms, and bindingPoses must not be null
    /// because its Length is read.
    /// </summary>
    public void SetBindingPoses(TSR[] bindingPoses)
    {
        Clear();

        BindingPoses = bindingPoses;
        int numPoses = bindingPoses.Length;
        ActiveBones  = new Transform[numPoses];
    } //SetBindingPoses()

    public TSR[] GetBindingPoses()
    {
        return BindingPoses;
    } //GetBindingPoses()

    public void SetBoneTable(BoneTable boneTable)
    {
        BoneTable = boneTable;
    } //SetBoneTable()

	/// <summary>
	/// Creates a BoneTable by type name if none is assigned, then lets BoneTableGenerator.Generate
	/// replace every mapping from the animated paths; the table's MirrorAxis is kept.
	/// </summary>
	public void GenerateBoneTable(string clipName, List<string> animatedTransformPaths)
	{
		if (BoneTable == null)
		{
			BoneTable = (BoneTable)ScriptableObject.CreateInstance("BoneTable");
		} //if

		BoneTableGenerator.Generate(clipName, animatedTransformPaths, BoneTable, this);
	} //GenerateBoneTable()

	public void AddNewEmptyBoneMapEntry()
	{
		if (BoneTable == null)
		{
			BoneTable = (BoneTable)ScriptableObject.CreateInstance("BoneTable");
		} //if

		BoneTable.AddNewEmptyBoneMapEntry();
	} //AddNewEmptyBoneMapEntry()

	/// <summary>
	/// Does nothing without a table; with one, an index out of range throws from List.RemoveAt.
	/// </summary>
	public void RemoveBoneMapEntry(int index)
	{
		if (BoneTable == null)
		{
			return;
		} //if

		BoneTable.RemoveBoneMapEntry(index);
	} //RemoveBoneMapEntry()

	/// <summary>
	/// Requires BoneTable to be assigned, since it is used without a check.
	/// </summary>
	public void ClearBoneTable()
	{
		BoneTable.Clear();
	} //ClearBoneTable()

    /// <summary>
    /// Sets the left side from ActiveBones[boneIndex] and its path, then calls
    /// GenerateBoneMapEntry, which resets all four flip axes to the table's MirrorAxis. If the
    /// right side has a path, its transform is resolved again under this object and both binding
    /// poses are refreshed; otherwise the right side and both poses are cleared. boneIndex must
    /// index ActiveBones and BindingPoses alike, which holds after Load when the binding prefab's
    /// hierarchy has the same order as this one.
    /// </summary>
    public void SetBoneMapLeftBone(string clipName, int mapIndex, int boneIndex)
    {
        BoneTable.BoneMappingTable[mapIndex].BoneLeft     = ActiveBones[boneIndex];
        // FindBonePath indexes this object's GetComponentsInChildren again and measures the path
        // from the hierarchy root, while transform.Find below resolves paths from this object; the
        // two agree when this object is the root.
        BoneTable.BoneMappingTable[mapIndex].BoneLeftPath = BoneTableGenerator.FindBonePath(gameObject, boneIndex);
		BoneTableGenerator.GenerateBoneMapEntry(clipName, BoneTable, BoneTable.BoneMappingTable[mapIndex], this);
		if (BoneTable.BoneMappingTable[mapIndex].BoneRightPath != null)
		{
			BoneTable.BoneMappingTable[mapIndex].BoneRight = transform.Find(BoneTable.BoneMappingTable[mapIndex].BoneRightPath);
	        BoneTable.BoneMappingTable[mapIndex].BoneLeftBindingPose  = BindingPoses[boneIndex];
			if (BoneTable.BoneMappingTable[mapIndex].BoneRight != null)
			{
		        // Looks up the right pose by transform name among BindingPoses. With no pose of
		        // that name FirstOrDefault yields null, and with several the first one wins.
		        BoneTable.BoneMappingTable[mapIndex].BoneRightBindingPose = ((from b in BindingPoses where b.name == BoneTable.BoneMappingTable[mapIndex].BoneRight.name select b)).FirstOrDefault();
			}
			else
			{
				BoneTable.BoneMappingTable[mapIndex].BoneRightBindingPose = default(TSR);
			}
		}
		else
		{
			// With no right side, both poses are set to default, which is null for the TSR class;
			// this includes the left pose just chosen.
			BoneTable.BoneMappingTable[mapIndex].BoneRight      = null;
			BoneTable.BoneMappingTable[mapIndex].BoneRightPath  = null;
			BoneTable.BoneMappingTable[mapIndex].BoneLeftBindingPose  = default(TSR);
			BoneTable.BoneMappingTable[mapIndex].BoneRightBindingPose = default(TSR);
		}
    } //SetBoneMapLeftBone()

    /// <summary>
    /// Mirrors SetBoneMapLeftBone with the two sides swapped.
    /// </summary>
    public void SetBoneMapRightBone(string clipName, int mapIndex, int boneIndex)
    {
        BoneTable.BoneMappingTable[mapIndex].BoneRight     = ActiveBones[boneIndex];
        BoneTable.BoneMappingTable[mapIndex].BoneRightPath = BoneTableGenerator.FindBonePath(gameObject, boneIndex);
		BoneTableGenerator.GenerateBoneMapEntry(clipName, BoneTable, BoneTable.BoneMappingTable[mapIndex], this);
		if (BoneTable.BoneMappingTable[mapIndex].BoneLeftPath != null)
		{
			BoneTable.BoneMappingTable[mapIndex].BoneLeft = transform.Find(BoneTable.BoneMappingTable[mapIndex].BoneLeftPath);
	        BoneTable.BoneMappingTable[mapIndex].BoneRightBindingPose = BindingPoses[boneIndex];
			if (BoneTable.BoneMappingTable[mapIndex].BoneLeft != null)
			{
		        BoneTable.BoneMappingTable[mapIndex].BoneLeftBindingPose = ((from b in BindingPoses where b.name == BoneTable.BoneMappingTable[mapIndex].BoneLeft.name select b)).FirstOrDefault();
			}
			else
			{
				BoneTable.BoneMappingTable[mapIndex].BoneLeftBindingPose = default(TSR);
			}
		}
		else
		{
			BoneTable.BoneMappingTable[mapIndex].BoneLeft      = null;
			BoneTable.BoneMappingTable[mapIndex].BoneLeftPath  = null;
			BoneTable.BoneMappingTable[mapIndex].BoneLeftBindingPose  = default(TSR);
			BoneTable.BoneMappingTable[mapIndex].BoneRightBindingPose = default(TSR);
		}
    } //SetBoneMapRightBone()

    /// <summary>
    /// These four setters write the entry's flip axis directly; the next SetBoneMapLeftBone or
    /// SetBoneMapRightBone call on that entry resets them to the table's MirrorAxis.
    /// </summary>
    public void SetBoneMapLeftToRightRotationBoneAxis(int mapIndex, FlipAxis axis)
    {
        BoneTable.BoneMappingTable[mapIndex].LeftToRightFlipRotation = axis;
    } //SetBoneMapLeftToRightRotationBoneAxis()

    public void SetBoneMapRightToLeftRotationBoneAxis(int mapIndex, FlipAxis axis)
    {
        BoneTable.BoneMappingTable[mapIndex].RightToLeftFlipRotation = axis;
    } //SetBoneMapRightToLeftRotationBoneAxis()

    public void SetBoneMapLeftToRightPositionBoneAxis(int mapIndex, FlipAxis axis)
    {
        BoneTable.BoneMappingTable[mapIndex].LeftToRightFlipPosition = axis;
    } //SetBoneMapLeftToRightPositionBoneAxis()

    public void SetBoneMapRightToLeftPositionBoneAxis(int mapIndex, FlipAxis axis)
    {
        BoneTable.BoneMappingTable[mapIndex].RightToLeftFlipPosition = axis;
    } //SetBoneMapRightToLeftPositionBoneAxis()
} //class AnimMirrorData
