/*
 * A serializable asset holding the ordered list of bone maps and the table-wide mirror axis, which
 * BoneTableGenerator copies into each map's flip axes.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class BoneTable : ScriptableObject
{
    [SerializeField]
    public List<BoneMap> BoneMappingTable;
    public FlipAxis MirrorAxis;

    public BoneTable()
    {
        BoneMappingTable = new List<BoneMap>();

    }

    private BoneTable(List<BoneMap> boneMappingTable, FlipAxis mirrorAxis)
    {
        BoneMappingTable           = boneMappingTable;
        MirrorAxis                 = mirrorAxis   ;

    }

        /// <summary>
        /// Set-only indexer: it replaces the map at an existing index and can neither read nor
        /// append.
        /// </summary>
        public BoneMap this[int index]
        {
            set { BoneMappingTable[index] = value; }
        }

        public void SetBoneTransforms(Transform boneIn)
        {
            
        }

        public void AddNewEmptyBoneMapEntry()
        {
            BoneMappingTable.Add(ScriptableObject.CreateInstance<BoneMap>());
        } //AddNewEmptyBoneMapEntry()

	public void RemoveBoneMapEntry(int index)
	{
		BoneMappingTable.RemoveAt(index);
	} //RemoveBoneMapEntry()

    /// <summary>
    /// Resets the mirror axis to none as well as emptying the list.
    /// </summary>
    public void Clear()
    {
        MirrorAxis = FlipAxis.FLIP_AXIS_NONE;
        BoneMappingTable.Clear();
    } //Clear()
}
