using System;

#pragma warning disable 219, 414
[Serializable]
public class ProgressionData
{
	public ProgressionEntry[] entries;
}
