/// <summary>
/// Serializable set of references to localized string entries for common dialog texts. It covers
/// button labels, store status and purchase results, connection errors, a review prompt, posting
/// results, an exit confirmation and an external-page warning. Each reference carries a default
/// English text in its DefaultLocalizedString attribute and is marked by RequireType as a
/// LocalizedStringEntry reference. The shared instance is read from JSON data on first use.
/// </summary>
[System.Serializable]
public class CommonLocalizedStrings
{
    /// <summary>
    /// Button labels.
    /// </summary>
    [DefaultLocalizedString("OK")] [RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef OK;
    [DefaultLocalizedString("Retry")] [RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef Retry;
    [DefaultLocalizedString("Cancel")] [RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef Cancel;

    /// <summary>
    /// Status texts for looking up and buying an item.
    /// </summary>
    [DefaultLocalizedString("Getting item info")] [RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef StatusGettingInfoText;
    [DefaultLocalizedString("Purchasing item")] [RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef StatusPurchasingItemText;

    /// <summary>
    /// Title and message pairs follow; each Title field is followed by the Message field for the
    /// same outcome.
    /// </summary>
    [DefaultLocalizedString("In App Purchases Not Available")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitlePleaseEnableBilling;
    [DefaultLocalizedString("Please make sure you have access to the Market to fully enjoy this app.")] [RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessagePleaseEnableBilling;
    [DefaultLocalizedString("Item Purchased")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitleSuccessfulPurchase;
    [DefaultLocalizedString("You have successfully purchased")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessageSuccessfulPurchase;
    [DefaultLocalizedString("PURCHASE CANCELED")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitlePurchaseCancelled;
    [DefaultLocalizedString("Your purchase has been canceled.")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessagePurchaseCancelled;
    [DefaultLocalizedString("FAILED TO CONNECT")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitleConnectionFailed;
    /// <summary>
    /// MessageConnectionFailed and MessageFailedToPurchase default to the same text.
    /// </summary>
    [DefaultLocalizedString("We're sorry, but we are having trouble connecting to store.\n\nClick RETRY to try your purchase again.")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessageConnectionFailed;
    [DefaultLocalizedString("FAILED TO PURCHASE")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitleFailedToPurchase;
    [DefaultLocalizedString("We're sorry, but we are having trouble connecting to store.\n\nClick RETRY to try your purchase again.")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessageFailedToPurchase;
    [DefaultLocalizedString("Do you like this game?")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitleAskForReview;
    [DefaultLocalizedString("Please review the game if you do!")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessageAskForReview;
    [DefaultLocalizedString("Network Error")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitleNetworkError;
    [DefaultLocalizedString("We are having difficulty connecting to the Internet.\n\nPlease check your network connection and try again.")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessageNetworkError;

    /// <summary>
    /// Pairs for posting a message: log-in required, success and error; the error message's default
    /// text ends with a colon.
    /// </summary>
    [DefaultLocalizedString("TWITTER LOG IN")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitleTwitterLogin;
    [DefaultLocalizedString("You must first log into Twitter!")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessageTwitterLogin;
    [DefaultLocalizedString("TWEET SUCCESSFUL")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitleTwitterPostSuccessful;
    [DefaultLocalizedString("Your Tweet has been sent!")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessageTwitterPostSuccessful;
    [DefaultLocalizedString("UNABLE TO TWEET")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitleTwitterError;
    [DefaultLocalizedString("We were unable to send your Tweet due to an error:")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessageTwitterError;

    [DefaultLocalizedString("Exit the game?")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef TitleExitGame;
    [DefaultLocalizedString("Any unsaved progress will be lost.")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef MessageExitGame;

    /// <summary>
    /// Title and message shown before opening an external page.
    /// </summary>
    [DefaultLocalizedString("External Webpage")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef OpenUrlWarningTitle;
    [DefaultLocalizedString("Warning: You are opening an external webpage. The content on external webpages is out of our control.\n\nWould you like to continue?")][RequireType(typeof(LocalizedStringEntry))] public ManagedEntryRef OpenUrlWarningMessage;


    /// <summary>
    /// The cached shared instance, null until the JSON data loads.
    /// </summary>
    static CommonLocalizedStrings _instance = null;

    public static CommonLocalizedStrings instance
    {
        get
        {
            // This runs on every access while the data is missing, so a missing JSON source means
            // a new lookup on each call and a null result.
            if (_instance == null)
            {
                CommonLocalizedStringsWrapper wrapper = JsonManager.GetData<CommonLocalizedStringsWrapper>("CommonLocalizedStrings");
                _instance = wrapper == null ? null : wrapper.data;
            }
            return _instance;
        }
    }

}
