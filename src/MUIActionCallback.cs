/// <summary>
/// Named UI actions, e.g. the entries of a debug menu.
/// </summary>
public static class MUIActionCallback
{
	public class CallbackData
	{
		public string name;
		public MUICallback callback;

		public CallbackData(string name, MUICallback callback)
		{
			this.name = name;
			this.callback = callback;
		}
	}
}
