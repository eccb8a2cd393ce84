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

	}



    void ExitTutorial(MUIElement elem)
	{
	
	}
	
	void Update()
	{

	}
	
	public override void OnScreenEnabled( bool on )
	{
		
	}
#pragma warning restore 414

#pragma warning restore 169
#pragma warning restore 649
}
