/// <summary>
/// The menu: runs menu commands and keeps the screen they led to.
/// </summary>
public static class MMenu
{
	public static string currentScreen;

	public static void ExecuteCommand(GoToScreenCommand command)
	{
		currentScreen = command.screen;
	}
}
