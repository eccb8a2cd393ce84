/// <summary>
/// A menu command that opens the named screen (see MMenu.ExecuteCommand).
/// </summary>
public class GoToScreenCommand
{
	public string screen;

	public GoToScreenCommand(string screen)
	{
		this.screen = screen;
	}
}
