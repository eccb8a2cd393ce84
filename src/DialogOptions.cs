/// <summary>
/// What a popup dialog shows and what its buttons do (see PopupManager.CreateDialog).
/// </summary>
public class DialogOptions
{
	public delegate void Clicked(PopupDialog dialog, string action);

	public DialogStyle style;
	public bool autoClose;
	public string heading;
	public string body;
	public Clicked okClicked;
	public Clicked cancelClicked;
}
