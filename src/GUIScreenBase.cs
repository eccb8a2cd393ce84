using UnityEngine;

[SerializeField]
public class GUIScreenBase : MonoBehaviour {

    public GameObject[] lowEndOnlyElements;
    public GameObject[] highEndOnlyElements;

    public int depthOverride = 0;

	/// <summary>
	/// Occurs when on screen enabled.
	/// </summary>
	public virtual void OnScreenEnabled(bool on) {
	}

	/// <summary>
	/// Sets the enabled.
	/// </summary>
	/// <param name="on">If set to <c>true</c> on.</param>
	public virtual void SetEnabled(bool on) {
		gameObject.SetActive( on );
		OnScreenEnabled( on );
	}

    /// <summary>
    /// setup for the device's quality
    /// </summary>
    public virtual void OnEnable()
    {
        EnableQualityElements(!GlobalDeviceInfo.Instance().hasOptedForLowGraphics);
    }

    /// <summary>
    /// setup for lowend
    /// </summary>
    public virtual void OnDisable()
    {
        EnableQualityElements(false);
    }

    /// <summary>
    /// toggles the quality dependent elements
    /// </summary>
    /// <param name="isHighEnd"></param>
    private void EnableQualityElements(bool isHighEnd)
    {
        foreach (GameObject element in lowEndOnlyElements)
        {
            if (element != null) 
                element.SetActive(!isHighEnd);
        }

        foreach (GameObject element in highEndOnlyElements)
        {
            if (element != null) 
                element.SetActive(isHighEnd);
        }
    }
}
