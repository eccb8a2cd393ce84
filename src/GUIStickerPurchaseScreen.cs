/// <summary>
/// Runs a screen for buying one sticker, which must be set through stickerEntry before the screen
/// is shown. It displays the cash and gold prices and the icon. Each price button checks the
/// balance first and shows a not-enough dialog when short. A successful purchase of one sticker
/// item opens a dialog offering to put it in its equipment slot; accepting closes the dialog and
/// goes back.
/// </summary>
public class GUIStickerPurchaseScreen : GUIScreenBase
{

#pragma warning disable 414
    public MUIButton button_cash;
    public MUIButton button_gold;
    public MUIButton button_back;
    
    public BitmapTextRenderer text_cash;
    public BitmapTextRenderer text_gold;
    
    public MUIImage image_sticker;
	
    /// <summary>
    /// Must be set before the screen is enabled, because OnScreenEnabled reads it;
    /// StickerEntry.StickerClickedCallback sets it.
    /// </summary>
    internal StickerEntry stickerEntry = null;
	

    public GUIStickerPurchaseScreen()
	{
	
	}
	

	protected void Start()
	{
		button_cash.SetClickCallback(CashClicked);
		button_gold.SetClickCallback(GoldClicked);
		button_back.SetClickCallback(GoBack);
	}
	
	public override void OnScreenEnabled( bool on )
	{
		if (!on)
			return;
		text_cash.SetText(stickerEntry.baseCurrencyCost.ToString());
		text_gold.SetText(stickerEntry.premiumCurrencyCost.ToString());
		image_sticker.Replace(image_sticker.replacementKey, stickerEntry.icon.Get<UnityEngine.Texture2D>());
	}
	
	void CashClicked(MUIElement elem)
	{
		// The balance check comes before AttemptPurchase, so a short balance shows its dialog
		// here. A purchase that fails after passing the check shows nothing.
		if (Inventory().baseCurrency >= stickerEntry.baseCurrencyCost)
			DoCashPurchase(elem);
		else
			DoNotEnoughCashDialog();
	}

	void GoldClicked(MUIElement elem)
	{
		if (Inventory().premiumCurrency >= stickerEntry.premiumCurrencyCost)
			DoGoldPurchase(elem);
		else
			DoNotEnoughGoldDialog();
	}

	void DoNotEnoughCashDialog()
	{
		DialogGenerator.DoNotEnoughCashDialog();
	}

	void DoNotEnoughGoldDialog()
	{
		DialogGenerator.DoNotEnoughGoldDialog();
	}

	void DoSelectStickerDialog()
	{
		DialogManager.Open("TwoButton", "STICKER PURCHASED", "Put this sticker on your board now?", SelectSticker, DialogManager.Close);
	}

	void SelectSticker(MUIElement elem)
	{
		DialogManager.Close(elem);
		((EquipmentManager)FindObjectOfType(typeof(EquipmentManager))).SetSlot(stickerEntry.slot.id, stickerEntry.item.id);
		GoBack(elem);
	}

	void GoBack(MUIElement elem)
	{
		GUIManager.BackButtonClicked();
	}

	void DoCashPurchase(MUIElement elem)
	{
		// Cash and gold purchases each pay one currency only and pass 0 for the other.
		if (Inventory().AttemptPurchase(stickerEntry.baseCurrencyCost, 0, StickerListing(), true))
			DoSelectStickerDialog();
	}

	void DoGoldPurchase(MUIElement elem)
	{
		if (Inventory().AttemptPurchase(0, stickerEntry.premiumCurrencyCost, StickerListing(), true))
			DoSelectStickerDialog();
	}
	
	ItemListing[] StickerListing()
	{
		return new ItemListing[] { new ItemListing(stickerEntry.item.id, 1) };
	}
	
	static InventoryManager Inventory()
	{
		return (InventoryManager)FindObjectOfType(typeof(InventoryManager));
	}
	
	void GetGold(MUIElement elem)
	{
	
	}

	void GetCash(MUIElement elem)
	{
	
	}	
#pragma warning restore 414
}
