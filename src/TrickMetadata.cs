using System.Collections.Generic;

/// <summary>
/// What the game shows of each trick: its text from the string table (key "trick_" + trick).
/// </summary>
public class TrickMetadata
{
	public class Entry
	{
		public string text;
	}

	static TrickMetadata instance;
	Dictionary<TrickName, Entry> entries = new Dictionary<TrickName, Entry>();

	public static TrickMetadata Instance()
	{
		if (instance == null)
		{
			instance = new TrickMetadata();
		}
		return instance;
	}

	public Entry For(TrickName trick)
	{
		Entry entry;
		if (!entries.TryGetValue(trick, out entry))
		{
			entry = new Entry();
			entry.text = StringTableManager.GetString("trick_" + trick);
			entries[trick] = entry;
		}
		return entry;
	}
}
