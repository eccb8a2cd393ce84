/// <summary>
/// Runs a screen that offers three board tune-up tiers bought with gold. Each tier button copies
/// its price and duration from the live TuningData into fields, checks the gold balance and opens a
/// confirmation dialog. DoTuneUp then reads those same fields, charges the gold without adding
/// items, and on success saves the end time as UTC now plus the duration in minutes.
/// OnScreenEnabled shows every tier's price and duration.
/// </summary>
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
    /// <summary>
    /// Carry the chosen tier from TuneUpClicked to the dialog text and to DoTuneUp; a later tier
    /// click replaces them.
    /// </summary>
    int price;
    int duration;

    public GUITuneUpScreen()
	{
	
	}
	

	protected void Start()
	{
		button_small.SetClickCallback(TuneUpSmallClicked);
		button_medium.SetClickCallback(TuneUpMediumClicked);
		button_large.SetClickCallback(TuneUpLargeClicked);
  }

	void TuneUpSmallClicked(MUIElement elem)
	{
		TuneUpClicked(TuningDataWrapper.Live.Price_ForTuneUpSmall, TuningDataWrapper.Live.Time_TuneUpDurationSmall);
	}

	void TuneUpMediumClicked(MUIElement elem)
	{
		TuneUpClicked(TuningDataWrapper.Live.Price_ForTuneUpMedium, TuningDataWrapper.Live.Time_TuneUpDurationMedium);
	}

	void TuneUpLargeClicked(MUIElement elem)
	{
		TuneUpClicked(TuningDataWrapper.Live.Price_ForTuneUpLarge, TuningDataWrapper.Live.Time_TuneUpDurationLarge);
	}

	void TuneUpClicked(int tierPrice, int tierDuration)
	{
		price = tierPrice;
		duration = tierDuration;
		InventoryManager inventory = (InventoryManager)FindObjectOfType(typeof(InventoryManager));
		if (inventory.premiumCurrency >= price)
			DoConfirmationDialog();
		else
			DialogGenerator.DoNotEnoughGoldDialog();
	}

	void DoConfirmationDialog()
	{
		DialogManager.Open("TwoButton", "TUNE-UP", "Tune up your board for " + duration + " minutes for " + price + " gold?", DoTuneUp, DialogManager.Close);
	}

	void GetGold(MUIElement elem)
	{
    
	}


	// pays the gold; the tune-up lasts until the saved end time
	void DoTuneUp(MUIElement elem)
	{
		DialogManager.Close(elem);
		InventoryManager inventory = (InventoryManager)FindObjectOfType(typeof(InventoryManager));
		// The end time is stored in the round-trip "o" format: a 30-minute tune-up bought at 12:00
		// UTC stores 12:30 UTC. A new purchase overwrites the previous end time rather than
		// extending it.
		if (inventory.AttemptPurchase(0, price, new ItemListing[0], false))
			UnityEngine.PlayerPrefs.SetString("TuneUpEndTime", System.DateTime.UtcNow.AddMinutes(duration).ToString("o"));
	}
	
	public override void OnScreenEnabled( bool on )
	{
		if (!on)
			return;
		TuningData tuning = TuningDataWrapper.Live;
		text_priceSmall.SetText(tuning.Price_ForTuneUpSmall.ToString());
		text_priceMedium.SetText(tuning.Price_ForTuneUpMedium.ToString());
		text_priceLarge.SetText(tuning.Price_ForTuneUpLarge.ToString());
		text_durationSmall.SetText(tuning.Time_TuneUpDurationSmall.ToString());
		text_durationMedium.SetText(tuning.Time_TuneUpDurationMedium.ToString());
		text_durationLarge.SetText(tuning.Time_TuneUpDurationLarge.ToString());
	}
#pragma warning restore 414

#pragma warning restore 169
#pragma warning restore 649
}
