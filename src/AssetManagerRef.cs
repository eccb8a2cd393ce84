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
        name = nameIn;
    }

    // the registered asset with this name, found once and kept
    public T Get<T>() where T : UnityEngine.Object
    {
        if (_object == null)
        {
            _object = AssetManager.GetAsset(name);
        }
        return _object as T;
    }
}
