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
    }

    public static void OpenURL(string url, bool showExternalLinkWarning, string iosOfflineUrl, string androidOfflineUrl)
    {
    }
	
	private static void internal_OpenUrl(string url, bool showExternalLinkWarning)
	{
	}

    private static void OpenUrlNow(MUIElement elem)
    {
    }
}
