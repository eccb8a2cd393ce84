// Stand-in for the Player.IO game-server client library: the connect calls. No network: every client talks to
// the in-memory server held by this stand-in (BigDB tables, rooms), and callbacks run at once.
namespace PlayerIOClient
{
	public delegate void Callback<T>(T value);

	public static class PlayerIO
	{
		public static readonly QuickConnect QuickConnect = new QuickConnect();

		public static void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			successCallback(new Client());
		}
	}

	public class QuickConnect
	{
		public void FacebookOAuthConnect(string gameId, string accessToken, string partnerId, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			if (string.IsNullOrEmpty(accessToken))
				errorCallback(new PlayerIOError(ErrorCode.UnknownError, "No Facebook access token"));
			else
				successCallback(new Client());
		}
	}

	public class Client
	{
		public Multiplayer Multiplayer { get; private set; }
		public BigDB BigDB { get; private set; }

		internal Client()
		{
			Multiplayer = new Multiplayer();
			BigDB = new BigDB();
		}
	}
}
