public class GUIStickerPurchaseScreen : GUIScreenBase
{

#pragma warning disable 414
    public MUIButton button_cash;
    public MUIButton button_gold;
    public MUIButton button_back;
    
    public BitmapTextRenderer text_cash;
    public BitmapTextRenderer text_gold;
    
    public MUIImage image_sticker;
	
    internal StickerEntry stickerEntry = null;
	

    public GUIStickerPurchaseScreen()
	{
	
	}
	

	protected void Start()
	{
	
	}
	
	public override void OnScreenEnabled( bool on )
	{
		
	}
	
	void CashClicked(MUIElement elem)
	{
	
	}

	void GoldClicked(MUIElement elem)
	{
	
	}

	void DoNotEnoughCashDialog()
	{
	
	}

	void DoNotEnoughGoldDialog()
	{
	
	}

	void DoSelectStickerDialog()
	{
	
	}

	void SelectSticker(MUIElement elem)
	{
	
	}

	void GoBack(MUIElement elem)
	{
	
	}

	void DoCashPurchase(MUIElement elem)
	{
	
	}

	void DoGoldPurchase(MUIElement elem)
	{
	
	}
	
	void GetGold(MUIElement elem)
	{
	
	}

	void GetCash(MUIElement elem)
	{
	
	}	
#pragma warning restore 414
}
