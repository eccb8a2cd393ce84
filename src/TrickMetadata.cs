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
		Entry entry = new Entry();
		entry.text = StringTableManager.GetString("trick_" + trick);
		return entry;
	}
}
