/*
 * A serializable asset that pairs one left bone with its right counterpart. For each side it holds
 * the bone's path, its transform, its binding pose, and the flip axes for position and rotation in
 * that side's direction. Either side may be empty, with a null path and transform.
 */
using UnityEngine;

[System.Serializable]
public class BoneMap : ScriptableObject
{
   public string    BoneLeftPath;
   public Transform BoneLeft;
   public TSR BoneLeftBindingPose;
   public FlipAxis LeftToRightFlipPosition;
   public FlipAxis LeftToRightFlipRotation;

   public string    BoneRightPath;
   public Transform BoneRight;
   public TSR BoneRightBindingPose;
   public FlipAxis RightToLeftFlipPosition;
   public FlipAxis RightToLeftFlipRotation;

   public BoneMap()
   {
   }

   /// <summary>
   /// Private, so outside code builds maps through CreateInstance and the setters; this constructor
   /// sets every field except the two transforms.
   /// </summary>
   private BoneMap(string boneLeftPath,  TSR boneLeftBindingPose, FlipAxis leftToRightFlipPosition, FlipAxis leftToRightFlipRotation,
                string boneRightPath, TSR boneRightBindingPose, FlipAxis rightToLeftFlipPosition, FlipAxis rightToLeftFlipRotation)
   {
      BoneLeftPath             = boneLeftPath;
      BoneLeftBindingPose      = boneLeftBindingPose;
      LeftToRightFlipPosition  = leftToRightFlipPosition;
      LeftToRightFlipRotation  = leftToRightFlipRotation;

      BoneRightPath            = boneRightPath;
      BoneRightBindingPose     = boneRightBindingPose;
      RightToLeftFlipPosition  = rightToLeftFlipPosition;
      RightToLeftFlipRotation  = rightToLeftFlipRotation;
   }

    /// <summary>
    /// Index 0 selects the left side; any other value, not only 1, selects the right.
    /// SetBindingPose follows the same rule.
    /// </summary>
    public void SetBonePath(int index, string bonePath)
    {
        if (index == 0)
        {
            BoneLeftPath = bonePath;
        }
        else
        {
            BoneRightPath = bonePath;
        } //if
    } //SetBonePath()

    public void SetBindingPose(int index, TSR boneBindingPose)
    {
        if (index == 0)
        {
            BoneLeftBindingPose = boneBindingPose;
        }
        else
        {
            BoneRightBindingPose = boneBindingPose;
        } //if
    } //SetBindingPose()

} //class BoneMap
