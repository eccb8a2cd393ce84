/// <summary>
/// A serializable request to load a scene, additively and/or asynchronously, with progress starting
/// at 0.
/// </summary>
[System.Serializable]
public class LevelLoadData
{
    public string scene;
    public bool additive;
    public bool async;
    public float loadProgress = 0.0f;

    public LevelLoadData(string scene, bool additive, bool async)
    {
        this.scene = scene;
        this.additive = additive;
        this.async = async;
    }
}
