using System;
using System.Collections.Generic;

/// <summary>
/// The player's named stats (ints, longs, floats or strings), each with its StatsData.
/// </summary>
public class PlayerStats
{
	Dictionary<string, object> values = new Dictionary<string, object>();
	Dictionary<string, StatsData> data = new Dictionary<string, StatsData>();

	public void Add(string name, object value)
	{
		values[name] = value;
	}

	public void Reset()
	{
		values.Clear();
		data.Clear();
	}

	public object DataForStat(string name)
	{
		StatsData statData;
		if (!data.TryGetValue(name, out statData))
		{
			statData = new StatsData();
			data[name] = statData;
		}
		return statData;
	}

	// addIfMissing: a stat not yet kept is added with the value 0
	public int GetIntValue(string name, bool addIfMissing)
	{
		object value;
		if (values.TryGetValue(name, out value))
		{
			return Convert.ToInt32(value);
		}
		if (addIfMissing)
		{
			values[name] = 0;
		}
		return 0;
	}

	public void SetValue(string name, int value)
	{
		values[name] = value;
	}
}
