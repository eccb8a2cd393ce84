/// <summary>
/// A serializable list of bundle items (name, path, version), with a lazily loaded shared instance.
/// </summary>
[System.Serializable]
public class BundleItem
{
    public string name;
    public string path;
    public int version;
}
[System.Serializable]
public class BundleList
{
    public BundleItem[] bundles;

    static BundleList _instance = null;

    public static BundleList instance
    {
        get
        {
            // Loaded from the BundleList JSON data on first access; while nothing loads, instance
            // stays null and each access tries again.
            if (_instance == null)
            {
                BundleListWrapper wrapper = JsonManager.GetData<BundleListWrapper>("BundleList");
                _instance = wrapper == null ? null : wrapper.data;
            }
            return _instance;
        }
    }
}
