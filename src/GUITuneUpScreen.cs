public class GUITuneUpScreen : GUIScreenBase 
{

#pragma warning disable 169
#pragma warning disable 414
#pragma warning disable 649
    public MUIButton button_small;
    public MUIButton button_medium;
    public MUIButton button_large;
    
    public BitmapTextRenderer text_priceSmall;
    public BitmapTextRenderer text_priceMedium;
    public BitmapTextRenderer text_priceLarge;
    public BitmapTextRenderer text_durationSmall;
    public BitmapTextRenderer text_durationMedium;
    public BitmapTextRenderer text_durationLarge;
    public BitmapTextRenderer text_description;
    int price;
    int duration;

    public GUITuneUpScreen()
	{
	
	}
	

	protected void Start()
	{

  }

	void TuneUpSmallClicked(MUIElement elem)
	{

	}

	void TuneUpMediumClicked(MUIElement elem)
	{

	}

	void TuneUpLargeClicked(MUIElement elem)
	{

	}

	void DoConfirmationDialog()
	{

	}

	void GetGold(MUIElement elem)
	{
    
	}


	void DoTuneUp(MUIElement elem)
	{

	}
	
	public override void OnScreenEnabled( bool on )
	{
		
	}
#pragma warning restore 414

#pragma warning restore 169
#pragma warning restore 649
}
