/*
 * Pairs left and right bones among a clip's animated transform paths by name, and fills a
 * BoneTable from those pairs. GenerateBonePairs walks the paths in order and calls
 * GetFirstMatchingBonePath for each one. There, a PatternsA pattern splits the last path segment
 * into pieces, PatternsB patterns rewrite a side marker in a piece to the other side's, and the
 * rebuilt path is looked up among the animated paths. Generate turns every pair into a BoneMap
 * with resolved transforms and binding poses. GenerateBoneMapEntry then gives both sides the
 * table's mirror axis, and FindBonePath produces root-relative paths for single bones.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public static class BoneTableGenerator
{
    /// <summary>
    /// Tried in order against the last path segment; the first pattern whose rewrite finds an
    /// animated path wins. Every pattern has capture groups, and the captured pieces, not the whole
    /// match, are what gets rewritten. Matching is case-sensitive, and inside brackets | is a
    /// literal, so [_| ] means underscore, pipe or space.
    /// </summary>
    private static String[] PatternsA = new []{
        "(.+)(left)(.+)",       //0:asfasfLeftafsaf ($1=asfasf, $3=afsaf)
        "(.+)(right)(.+)",      //1:asfasfRightafsaf
        "(left)(.+)",           //2:LeftBone
        "(right)(.+)",          //3:RightBone
        "(.+)(left)",           //4:BoneLeft
        "(.+)(right)",          //5:BoneRight
        "(.+)(l_)(.+)",         //6:boneL_l_boneR ($1=bone, $3=bone)
        "(.+)(r_)(.+)",         //7:boneL_r_boneR
        "(l_)(.+)",             //8:l_boneL
        "(r_)(.+)",             //9:r_boneR
        "(.+)(_l)",             //10:boneR_l
        "(.+)(_r)",             //11:boneR_r
        "(.+)([_| ]L[_| ])(.+)", //12:boneL_L_boneL ($1=bone, $3=bone)
        "(.+)([_| ]R[_| ])(.+)", //13:boneR_R_boneR
        "([^_| ]L[_| ])(.+)",    //14:L_boneL
        "([^_| ]R[_| ])(.+)",    //15:R_boneR
        "(.+)([_| ]L$)",         //16:boneR_L
        "(.+)([_| ]R$)"          //17:boneR_R
    };

    /// <summary>
    /// Arranged in pairs, with L at an even index and R at the next odd one, so index ^ 1 finds the
    /// partner in PartnerReplacement. Several texts appear twice (2 and 8, 3 and 9, 4 and 10, 5 and
    /// 11). IndexOf resolves each to its earlier copy, whose partner has the same text as the later
    /// copy's partner.
    /// </summary>
    private static String[] PatternsB = new []{
       "L$",                   //0:RightBone
       "R$",                   //1:LeftBone
       "L([^a-z|_| ]+)",       //2:LefttBone
       "R([^a-z|_| ]+)",       //3:RightBone
       "(.+[a-z|_| ]+)L$",     //4:BoneLeft
       "(.+[a-z|_| ]+)R$",     //5:BoneRight
       "(.+)L([^a-z|_| ]+)",   //6:BoneLRightBone
       "(.+)R([^a-z|_| ]+)",   //7:BoneRLeftBone
       "L([^a-z|_| ]+)",       //8:LeftBone
       "R([^a-z|_| ]+)",       //9:RightBone
       "(.+[a-z|_| ]+)L$",     //10:BoneRight
       "(.+[a-z|_| ]+)R$"      //11:BoneLeft
    };

    /// <summary>
    /// Refills the table's mappings with one BoneMap per left/right pair found among the paths, each
    /// with its paths, transforms under data and binding poses; the table's MirrorAxis is kept.
    /// </summary>
    public static void Generate(string clipName, List<string> paths, BoneTable table, AnimMirrorData data)
    {
        // Existing mappings are discarded first; paths that produce no pairs leave the table
        // empty.
        table.BoneMappingTable.Clear();
        Transform[] bones = data.GetComponentsInChildren<Transform>();
        TSR[] poses = data.GetBindingPoses();

        foreach (BonePair pair in GenerateBonePairs(paths, data.gameObject))
        {
            BoneMap map = ScriptableObject.CreateInstance<BoneMap>();
            for (int side = 0; side < 2; ++side)
            {
                // Side 0 takes the pair's left index and side 1 its right; an index of -1 leaves
                // that side's path, transform and pose null.
                int pathIndex = side == 0 ? pair.LeftBoneIndex : pair.RightBoneIndex;
                string path = pathIndex < 0 ? null : paths[pathIndex];
                Transform bone = path == null ? null : data.transform.Find(path);
                // Poses are matched by the bone's position in this GetComponentsInChildren order,
                // so they line up with the poses only when those were captured from a hierarchy in
                // the same order.
                int boneIndex = bone == null ? -1 : Array.IndexOf(bones, bone);

                map.SetBonePath(side, path);
                // An index outside the poses array, or no poses at all, stores null instead of
                // throwing.
                map.SetBindingPose(side, (poses != null && boneIndex >= 0 && boneIndex < poses.Length) ? poses[boneIndex] : null);
                if (side == 0)
                {
                    map.BoneLeft = bone;
                }
                else
                {
                    map.BoneRight = bone;
                } //if
            } //for side

            GenerateBoneMapEntry(clipName, table, map, data);
            table.BoneMappingTable.Add(map);
        } //foreach pair
    } //Generate()

    /// <summary>
    /// Both sides of the map flip position and rotation along the table's mirror axis.
    /// </summary>
    public static void GenerateBoneMapEntry(string clipName, BoneTable table, BoneMap map, AnimMirrorData data)
    {
        map.LeftToRightFlipPosition = table.MirrorAxis;
        map.LeftToRightFlipRotation = table.MirrorAxis;
        map.RightToLeftFlipPosition = table.MirrorAxis;
        map.RightToLeftFlipRotation = table.MirrorAxis;
    } //GenerateBoneMapEntry()

    /// <summary>
    /// Returns pairs as (index, partner index) into animatedBones, with -1 for a side-marked bone
    /// whose partner was not found. The first pass gives a pair to every index whose partner lookup
    /// succeeds, so a matched bone appears once from each side: Root/Arm_L at 3 and Root/Arm_R at 7
    /// yield (3, 7) and later (7, 3). The second pass only considers indices that no recorded pair
    /// names yet.
    /// </summary>
    public static List<BonePair> GenerateBonePairs(List<string> animatedBones, GameObject targetObject)
    {
        List<BonePair>   pairs = new List<BonePair>();
        // A value-based set of the pairs recorded so far (BonePair is a struct, so pairs with
        // equal indices compare equal). It drives the skips and checks of the second pass.
        HashSet<BonePair> foundPairs = new HashSet<BonePair>();

        int animatedBonesCount = animatedBones.Count;
        //FullMatch
        {
            List<string> pattA = PatternsA.ToList();
            List<string> pattB = PatternsB.ToList();

            for (int currentIndex = 0; currentIndex < animatedBonesCount; ++currentIndex)
            {
                bool isFound = false;
                string currentPath = animatedBones[currentIndex];

                string match;
                match = GetFirstMatchingBonePath(pattA, pattB, currentPath, animatedBones, currentIndex);

                if(!string.IsNullOrEmpty(match))
                {
                    // match came out of animatedBones, so IndexOf finds it; with duplicate paths
                    // it returns the first copy.
                    int matchIndex = animatedBones.IndexOf(match);
                    if(!isFound)
                    {
                        pairs.Add(new BonePair(currentIndex, matchIndex));
                        foundPairs.Add(new BonePair(currentIndex, matchIndex));
                        isFound = true;
                    }
                }

                string currentNameAtPath = currentPath.Split('/').Last();
                if(!isFound) // if no match found and current bone is left
                {
                    // When no partner is found, the bone is still recorded with -1 if a PatternsA
                    // pattern recognizes its name; unmarked bones get no pair.
                    if(pattA.Any(p => Regex.IsMatch(currentNameAtPath,p)))// make sure that there was a match
                    {
                        pairs.Add(new BonePair(currentIndex, -1));
                        foundPairs.Add(new BonePair(currentIndex, -1));
                    }
                }

                isFound = false;
            }
        }

        //Weak Match
        {
            List<string> pattA = PatternsA.ToList();
            List<string> pattB = PatternsB.ToList();

            for (int currentIndex = 0; currentIndex < animatedBonesCount; ++currentIndex)
            {
                string currentPath = animatedBones[currentIndex];
                // Indices already named on either side of a recorded pair are skipped.
                if(foundPairs.Any(x => x.LeftBoneIndex == currentIndex || x.RightBoneIndex == currentIndex)) continue;
                
                bool patternMatch = false;
                string match;
                match = GetFirstMatchingBonePath(pattA, pattB, currentPath, animatedBones, currentIndex);
                
                if(!string.IsNullOrEmpty(match))
                {
                    int matchIndex = animatedBones.IndexOf(match);
                    
                    // == binds tighter than ^, so this asks whether any recorded pair names
                    // matchIndex on exactly one side. If one does, no pair is added.
                    if(matchIndex >= 0 && !foundPairs.Any(x => (x.LeftBoneIndex == matchIndex ^ x.RightBoneIndex == matchIndex))) //Reverse Check
                    {
                        pairs.Add(new BonePair(currentIndex, matchIndex));
                        foundPairs.Add(new BonePair(currentIndex, matchIndex));
                        patternMatch = true;
                    }
                }

                string currentNameAtPath = currentPath.Split('/').Last();
                if(!patternMatch) // if no match found and current bone is left
                {
                    if(pattA.Any(p => Regex.IsMatch(currentNameAtPath,p)))// make sure that there was a match
                    {
                        // A one-sided record is added to pairs only if no recorded pair names this
                        // index on exactly one side; it is not added to foundPairs.
                        if(!foundPairs.Any(x => (x.LeftBoneIndex == currentIndex ^ x.RightBoneIndex == currentIndex)))
                        {
                            pairs.Add(new BonePair(currentIndex, -1));
                        }
                    }
                }
                else
                {
                    // After a weak match, one-sided records of this index are dropped from
                    // foundPairs, which changes only the later checks; pairs keeps everything
                    // already added.
                    foundPairs.RemoveWhere(x => x.LeftBoneIndex == -1 && x.RightBoneIndex == currentIndex);
                    foundPairs.RemoveWhere(x => x.RightBoneIndex == -1 && x.LeftBoneIndex == currentIndex);
                }

                patternMatch = false;
            }
        }

        return pairs;
    } //GenerateBonePairs()

    /// <summary>
    /// Builds the path of the opposite-side bone and returns the first animated path that contains
    /// it, or null. Trace for Root/Arm_L: PatternsA 16 is the first to match the segment Arm_L,
    /// giving the pieces Arm and _L. PatternsB 0 (L$) fits _L and is replaced with its partner's
    /// text R, giving _R. The pieces are rejoined under the parent prefix as Root/Arm_R, which is
    /// returned when an animated path contains it.
    /// </summary>
    private static string GetFirstMatchingBonePath(List<String> patternListA, List<String> patternListB, String currentPath, List<string> animatedBones, int currentIndex)
    {
                    string currentNameAtPath = currentPath.Split('/').Last();
                    foreach (string pattern in patternListA)
                    {
                        MatchCollection pmA = Regex.Matches(currentNameAtPath, pattern);
                        foreach (Match matchA in pmA)
                        {
                            IEnumerable<string> currentNameAtPathGroupA = matchA.Groups.Cast<Group>().Skip(1).Select(x => x.Value);
                            {
                                if (currentIndex == 156)
                                {
                                    Debug.Log("currentPath: " + currentPath + "  pat: " + pattern + "  AAA GroupA: " + currentNameAtPathGroupA.Aggregate((i, j) => i + "(.+)" + j));
                                }

                                foreach (string patternB in patternListB)
                                {
                                    // The parent prefix is the path up to and including the last
                                    // slash, and is empty for a top-level name.
                                    string nameAtPath = currentPath.Substring(0, currentPath.Length - currentNameAtPath.Length);
                                    IEnumerable<string>  nameAtPathGroup = currentNameAtPathGroupA.Select(x => Regex.IsMatch(x, patternB) ?
                                                                Regex.Replace(x, patternB, PartnerReplacement(patternListB, patternB)) :
                                                                x);

                                    string matchNameAtPath = nameAtPath + nameAtPathGroup.Aggregate((i, j) => i + j);

                                    if (currentIndex == 156)
                                    {
                                        Debug.Log("currentPath: " + currentPath + "  pat: " + patternB + "  GroupB: " + nameAtPathGroup.Aggregate((i, j) => i + "(.+)" + j));
                                    }

                                    // The rewrite must change the path. Lookup is by substring
                                    // containment in list order, so a longer path that contains
                                    // the rebuilt one also counts.
                                    if (matchNameAtPath != currentPath && animatedBones.Any(y => y.Contains(matchNameAtPath)))
                                    {
                                        return animatedBones.First(y => y.Contains(matchNameAtPath));
                                    }
                                }
                            }
                        }
                    }

                    return null;
    } //GetFirstMatchingBonePath()

    // The other side's pattern (L <-> R) as replacement text: its groups become ${1}, ${2} and its end anchor goes.
    private static string PartnerReplacement(List<String> patternListB, String patternB)
    {
        int group = 0;
        // Example: for (.+[a-z|_| ]+)R$ at index 5 the partner is index 4, (.+[a-z|_| ]+)L$.
        // Dropping the end anchor and numbering its group gives ${1}L, so Bone_R becomes Bone_L.
        // For L$, the partner R$ becomes the plain text R.
        string partner = patternListB[patternListB.IndexOf(patternB) ^ 1];
        return Regex.Replace(partner.TrimEnd('$'), @"\([^)]*\)", m => "${" + (++group) + "}");
    }

       /// <summary>
       /// boneTableIndex indexes the object's GetComponentsInChildren, where index 0 is the object
       /// itself; the path is measured from the hierarchy root.
       /// </summary>
       public static string FindBonePath(GameObject gameObject, int boneTableIndex)
       {
         return FindBonePath(gameObject.transform.root.transform, gameObject.GetComponentsInChildren<Transform>()[boneTableIndex]);
       }

       public static string FindBonePath(GameObject gameObject, Transform boneTransform)
       {
         return FindBonePath(gameObject.transform.root.transform, boneTransform);
       }

       /// <summary>
       /// Depth-first search under aParent. It returns the names from aParent's child down to
       /// aTarget, joined by slashes, without aParent's own name: for a root R with child Hips
       /// whose child is Spine, Spine gives Hips/Spine. It returns null when aTarget is not below
       /// aParent, including when aTarget is aParent itself.
       /// </summary>
       public static string FindBonePath(Transform aParent, Transform aTarget)
       {
          if(aTarget.transform.parent == aParent)
          {
             return aTarget.transform.name;
          }

          foreach(Transform t in aParent)
          {
             string curPath = FindBonePath(t, aTarget);
             if(curPath == null)
             {
                continue;
             }
             return t.name + "/" + curPath;
          }
          return null;
       }
}

/// <summary>
/// Indices into the animated path list, with -1 for a missing side. LeftBoneIndex holds the bone
/// the search started from, which need not be the left-named one.
/// </summary>
public struct BonePair
{

    public int LeftBoneIndex;
    public int RightBoneIndex;

    public BonePair(int leftBoneIndex, int rightBoneIndex)
    {
        LeftBoneIndex  = leftBoneIndex;
        RightBoneIndex = rightBoneIndex;
    }

}
