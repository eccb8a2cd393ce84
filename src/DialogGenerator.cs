/*
 * Static helpers that open standard dialogs through DialogManager with fixed English texts:
 * currency shortfalls, board delivery, collection bonus levels, HD download and stats. Texts that
 * contain numbers read them from tuning data by composed keys. The button callbacks close the
 * dialog and start the follow-up action, such as buying currency, paying gold for instant delivery
 * or downloading bundles.
 */
using UnityEngine;

public class DialogGenerator
{
    public static void DoNotEnoughCashDialog()
    {
        DialogManager.Open("TwoButton", "NOT ENOUGH CASH", "You need more cash for this. Get more cash?", GetCash, DialogManager.Close);
    }

    public static void DoNotEnoughGoldDialog()
    {
        DialogManager.Open("TwoButton", "NOT ENOUGH GOLD", "You need more gold for this. Get more gold?", GetGold, DialogManager.Close);
    }

    // the board arrives after its delivery time; OK pays gold to have it now
    public static void DoBoardDeliveryDialog(EquippableEntry boardEntry)
    {
        // The tier text keys both tuning values: a deliveryTime that prints as 2 gives
        // Time_ToDeliver2 and Price_ToDeliver2. DeliverBoardImmediately builds the same price key.
        string tier = boardEntry.deliveryTime.ToString();
        System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
        data["title"] = "BOARD DELIVERY";
        data["message"] = "Your board arrives in " + TuningDataWrapper.Value("Time_ToDeliver" + tier) + " hours. Deliver it now for " + TuningDataWrapper.Value("Price_ToDeliver" + tier) + " gold?";
        data["ok"] = new MUIButton.ButtonReplacementData(DeliverBoardImmediately, boardEntry);
        data["cancel"] = (MUICallback)DialogManager.Close;
        DialogManager.instance.OpenDialogByName("TwoButton", data);
    }

    // the bonus's strength at this level (TuningData ColBonus_[bonus]_[level]) and at the next
    public static void DoBonusDialog(CollectionBonus bonus, int levelToDisplay, bool showNextLevel)
    {
        string message = bonus + " bonus: " + TuningDataWrapper.Value("ColBonus_" + bonus + "_" + levelToDisplay);
        // The next level's line is added only below level 5; for level 3 the two keys end in _3
        // and _4.
        if (showNextLevel && levelToDisplay < 5)
            message += "\nNext level: " + TuningDataWrapper.Value("ColBonus_" + bonus + "_" + (levelToDisplay + 1));
        DialogManager.Open("OneButton", "COLLECTION BONUS", message, DialogManager.Close, null);
    }

    public static void DoDownloadDialog(string analytic, bool toggleQualityWhenDone = false)
    {
        DialogManager.Open("TwoButton", "HD DOWNLOAD", "Download the HD graphics now?", delegate(MUIElement elem)
        {
            // On OK: logs the analytic, starts downloading all bundles through the scene's
            // SimpleBundleManager (the download runs as a coroutine, so the call returns at once),
            // toggles quality if asked, then closes the dialog.
            AnalyticsManager.GlobalEvent(analytic);
            ((SimpleBundleManager)Object.FindObjectOfType(typeof(SimpleBundleManager))).DownloadBundles(BundleDownloadType.All);
            if (toggleQualityWhenDone)
                SystemIdentifier.ToggleQualityLevel();
            DialogManager.Close(elem);
        }, DialogManager.Close);
    }

    public static void DoStatInfoDialog()
    {
        DialogManager.Open("OneButton", "STATS", "Your stats count everything you have done in the game.", DialogManager.Close, null);
    }

    // the currency store sells both currencies
    private static void GetGold(MUIElement elem)
    {
        InGamePurchasableData.WantToBuyCashCallback(elem);
    }

    private static void GetCash(MUIElement elem)
    {
        InGamePurchasableData.WantToBuyCashCallback(elem);
    }

    private static void DeliverBoardImmediately(MUIElement element)
    {
        // The clicked element's customData must be an EquippableEntry; the delivery dialog passes
        // boardEntry along with its OK callback.
        EquippableEntry boardEntry = (EquippableEntry)element.customData;
        InventoryManager inventory = (InventoryManager)Object.FindObjectOfType(typeof(InventoryManager));
        // The dialog is closed before the purchase attempt, so on failure the not-enough-gold
        // dialog opens after this one is already gone.
        DialogManager.Close(element);
        // The price uses the same tuning key as the dialog text, truncated to int.
        if (!inventory.AttemptPurchase(0, (int)TuningDataWrapper.Value("Price_ToDeliver" + boardEntry.deliveryTime), new ItemListing[] { new ItemListing(boardEntry.item.id, 1) }, true))
            DoNotEnoughGoldDialog();
    }
}
