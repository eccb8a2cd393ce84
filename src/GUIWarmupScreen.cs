/*
 * Runs the pre-game screen, whose content is set through static fields before it is enabled. It
 * shows a title, score, icon and an optional logo, or tutorial panels when a tutorial flag is on.
 * Continue clears both tutorial flags, hides the tutorial and disables the screen.
 */
using UnityEngine;

public class GUIWarmupScreen : GUIScreenBase
{

#pragma warning disable 414
#pragma warning disable 169
#pragma warning disable 649
    public BitmapTextRenderer text_title;
    public BitmapTextRenderer text_score;
    public MUIButton button_continue;
    public MUIImage image_icon;
    public MUIImage image_logo;
    public GameObject screen_logo;
    public GameObject screen_warmup;
    public GameObject screen_normal;
    public GameObject screen_tutorial;
    public GameObject screen_tutorial_standard;
    public GameObject screen_tutorial_directional;
    public GameObject screen_tutorial_optional;
    public GameObject screen_tutorial_bail;
    public GameObject screen_tutorial_cash;
    public GameObject screen_tutorial_long;
    public GameObject screen_tutorial_combo;

	internal static string title = null;
	internal static string score;
	internal static MUITextureAsset icon = null;
	internal static MUITextureAsset logo = null;
	internal static bool isTutorialA;
	internal static bool isTutorialB;
	internal static int tutorialBCount;

    public GUIWarmupScreen()
	{
	}
	


	protected void Start()
	{
		button_continue.SetClickCallback(ExitTutorial);
	}



    void ExitTutorial(MUIElement elem)
	{
		isTutorialA = false;
		isTutorialB = false;
		screen_tutorial.SetActive(false);
		SetEnabled(false);
	}
	
	// tutorial A shows the standard panel; tutorial B shows the next panels one by one as tutorialBCount counts up
	void Update()
	{
		GameObject[] panels = { screen_tutorial_standard, screen_tutorial_directional, screen_tutorial_optional,
			screen_tutorial_bail, screen_tutorial_cash, screen_tutorial_long, screen_tutorial_combo };
		// Index 0 is the standard panel, and -1 hides every panel. With tutorialBCount 2, index 3
		// shows screen_tutorial_bail; a count of 6 or more gives an index past the array and hides
		// every panel.
		int shown = isTutorialA ? 0 : (isTutorialB ? 1 + tutorialBCount : -1);
		for (int i = 0; i < panels.Length; i++)
			panels[i].SetActive(i == shown);
	}
	
	public override void OnScreenEnabled( bool on )
	{
		if (!on)
			return;
		text_title.SetText(title);
		text_score.SetText(score);
		image_icon.SetImageTexture(icon);
		// The logo area is shown only when a logo texture is set.
		screen_logo.SetActive(logo != null);
		if (logo != null)
			image_logo.SetImageTexture(logo);
		// The tutorial and normal views are exclusive, and either tutorial flag selects the
		// tutorial view.
		screen_tutorial.SetActive(isTutorialA || isTutorialB);
		screen_normal.SetActive(!isTutorialA && !isTutorialB);
	}
#pragma warning restore 414

#pragma warning restore 169
#pragma warning restore 649
}
