using UnityEngine;

/// <summary>
/// Entry point for GameCenter.  All calls are MonoBehaviour messages.
/// </summary>
public class GameCenterParent : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
    void Update()
    {
		#if UNITY_IOS
        GameCenterBinding._GameCenterBinding_applicationUpdate();
#endif
    }
}
