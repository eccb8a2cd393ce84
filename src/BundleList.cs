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
}
