/// <summary>
/// Menu settings shared between scenes: the screen that ends a run and the scene to return to.
/// </summary>
public class MenuGlobals
{
	public static MenuGlobals Instance = new MenuGlobals();

	public string overrideEndRunScreen;
	public string sceneToReturnTo;
}
