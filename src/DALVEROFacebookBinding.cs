using UnityEngine;
using Do.Universal;
using System.Runtime.InteropServices;

public class DALVEROFacebookBinding
{
	#if UNITY_IPHONE
	[DllImport("__Internal")]
	private static extern void _DALVEROFacebookBinding_init(string appId);
	
	[DllImport("__Internal")]
	private static extern void _DALVEROFacebookBinding_login();
	
	[DllImport("__Internal")]
	private static extern void _DALVEROFacebookBinding_logout();
	#endif
	
	public static string facebookId = null;
	public static string facebookName;
	
	public static void init(string appId)
	{
		#if UNITY_IPHONE
		_DALVEROFacebookBinding_init(appId);
		#endif
	}
	
	public static void login()
	{
		#if UNITY_IPHONE
		_DALVEROFacebookBinding_login();
		#endif
	}
	
	public static void logout()
	{
		#if UNITY_IPHONE
		_DALVEROFacebookBinding_logout();
		#endif
	}
}
