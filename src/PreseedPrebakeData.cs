using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// This class contains prefabs that need to be prebaked, specifically with lighting
/// The information is stored and then you can transfer this information to be prebaked somewhere else
/// </summary>
[System.Serializable]
public class PreseedPrebakeInfo
{
    /// <summary>
    /// The prefab
    /// </summary>
    public Transform prefab;
    /// <summary>
    /// The object to prebake
    /// </summary>
    public Transform obj;

    public PreseedPrebakeInfo(Transform prefab, Transform obj)
    {
        this.prefab = prefab;
        this.obj = obj;
    }
}

public class PreseedPrebakeData : MonoBehaviour
{
    /// <summary>
    /// all my data
    /// </summary>
    public List<PreseedPrebakeInfo> prebakeInfo;

    public bool isSecondaryPrebake = false;

    IEnumerator Start()
    {
        //realize the lighting
        RenderSettings.ambientLight = Color.black;
        RenderSettings.fog = false;
        yield return null;
        RenderSettings.ambientLight = Color.white;
        RenderSettings.fog = true;
        yield return null;
        yield return null;

        //loop through all the prefabs
        foreach (PreseedPrebakeInfo p in prebakeInfo)
        {
            //instantiate the object in the scene
            Transform clone = Instantiate(p.obj);

            //if its a secondary prebake, we want the main prebake to already have instantiated all the particle reference objects first
            if (isSecondaryPrebake == true)
            {
                //find all the PoolEffect scripts... these need to be reverted back to prefabs
                PoolEffect[] poolers = clone.gameObject.GetComponentsInChildren<PoolEffect>();

                //loop through all the poolers and restore the prefabs
                foreach (PoolEffect pe in poolers)
                {
                    //grab the reference to its prefab
                    Transform originalpool = pe.prefabRef;

                    //if the reference exists
                    if (originalpool)
                    {
                        //parent it to the pool
                        originalpool.parent = transform;

                        //disable it and then reactive it
                        originalpool.gameObject.SetActive(false);
                        originalpool.gameObject.SetActive(true);

                        //reset the local position
                        originalpool.transform.localPosition = Vector3.zero;
                    }
                }
            }

            yield return null;

            //disable it and then reactive it
            clone.gameObject.SetActive(false);
            clone.gameObject.SetActive(true);

        }
    }
}
