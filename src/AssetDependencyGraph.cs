using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Groups assets by type and reports how many of each are loaded and their names.
/// </summary>
public class AssetDependencyGraph
{
	SortedDictionary<string, List<string>> byType = new SortedDictionary<string, List<string>>();

	public AssetDependencyGraph(IEnumerable<Object> assets)
	{
		foreach (Object asset in assets)
		{
			if (asset == null)
			{
				continue;
			}
			string type = asset.GetType().Name;
			if (!byType.ContainsKey(type))
			{
				byType[type] = new List<string>();
			}
			byType[type].Add(asset.name);
		}
	}

	public void DumpStats(StringBuilder output)
	{
		foreach (KeyValuePair<string, List<string>> group in byType)
		{
			output.AppendLine(group.Key + ": " + group.Value.Count + " (" + string.Join(", ", group.Value.ToArray()) + ")");
		}
	}
}
