/// <summary>
/// Serializable named groups of integer buckets, collected in AnalyticsSettingsData.
/// </summary>
[System.Serializable]
public class BucketData
{
    [DefaultNameField]
    public string Name;
    public int[] buckets;
}

[System.Serializable]
public class AnalyticsSettingsData
{
    public BucketData[] buckets;
}
