/*
 * Online session state shared by the server code: the social login's access token, and the
 * handler that reports game-server errors.
 */
using PlayerIOClient;
using UnityEngine;

public class NetworkingManager
{
	private static NetworkingManager _instance;

	public static NetworkingManager Instance
	{
		get
		{
			if (_instance == null)
				_instance = new NetworkingManager();
			return _instance;
		}
	}

	/// <summary>
	/// Access token of the social (Facebook) login, used for the OAuth connect.
	/// </summary>
	public string AccessToken;

	public void OnPlayerIOError(PlayerIOError error)
	{
		Debug.LogError("PlayerIO error: " + error.Message);
	}
}
