/*
 * A static helper for opening a URL, optionally behind an external-link warning; one overload also
 * takes iOS and Android offline URLs. callbackUrl is static, so it is shared across all calls, and
 * OpenUrlNow takes an MUIElement.
 */
using UnityEngine;

public class URLOpener
{
    static string callbackUrl = null;

    public static void OpenURL(string url, bool showExternalLinkWarning)
    {
        internal_OpenUrl(url, showExternalLinkWarning);
    }

    public static void OpenURL(string url, bool showExternalLinkWarning, string iosOfflineUrl, string androidOfflineUrl)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
                url = iosOfflineUrl;
            else if (Application.platform == RuntimePlatform.Android)
                url = androidOfflineUrl;
        }
        internal_OpenUrl(url, showExternalLinkWarning);
    }
	
	private static void internal_OpenUrl(string url, bool showExternalLinkWarning)
	{
		if (!showExternalLinkWarning)
		{
			Application.OpenURL(url);
			return;
		}
		callbackUrl = url;
		DialogManager.Open("TwoButton", CommonLocalizedStrings.instance.OpenUrlWarningTitle.GetData<LocalizedStringEntry>(),
			CommonLocalizedStrings.instance.OpenUrlWarningMessage.GetData<LocalizedStringEntry>(), OpenUrlNow, DialogManager.Close);
	}

    private static void OpenUrlNow(MUIElement elem)
    {
        Application.OpenURL(callbackUrl);
        DialogManager.Close(elem);
    }
}
