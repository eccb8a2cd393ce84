[System.Serializable]
public class AssetManagerRef
{
    public string name;
    private UnityEngine.Object _object;

    public AssetManagerRef()
    {
    }

    public AssetManagerRef(string nameIn)
    {
    }
}
