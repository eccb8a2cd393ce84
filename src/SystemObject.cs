/*
 * Both static methods have empty bodies; calling either does nothing.
 */
using UnityEngine;

public class SystemObject : MonoBehaviour
{
    public static void RefreshAssets()
    {

    }

    public static void SwitchToIphone()
    {
       
    }
}
