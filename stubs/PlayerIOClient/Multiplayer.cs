// Stand-in for the Player.IO client library's multiplayer rooms: joining makes an in-memory room connection
// whose server answers "request_time" with the current time in milliseconds since 1970.
using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	public class Multiplayer
	{
		private List<Connection> connections = new List<Connection>();

		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			Connection connection = new Connection(this);
			connections.Add(connection);
			successCallback(connection);
		}

		public void DisconnectAll()
		{
			foreach (Connection connection in connections.ToArray())
				connection.Disconnect();
		}

		internal void Remove(Connection connection)
		{
			connections.Remove(connection);
		}
	}

	public class Connection
	{
		public event EventHandler<Message> OnMessage;
		public event EventHandler<string> OnDisconnect;

		private Multiplayer multiplayer;
		private bool connected = true;

		internal Connection(Multiplayer owner)
		{
			multiplayer = owner;
		}

		/// <summary>
		/// Only "request_time" gets an answer and every other message type is dropped, whereas the
		/// real connection sends each message to the room's server code.
		/// </summary>
		public void Send(string type, params object[] parameters)
		{
			if (!connected)
				return;
			if (type == "request_time" && OnMessage != null)
				OnMessage(this, new Message(type, (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds));
		}

		public void Disconnect()
		{
			if (!connected)
				return;
			connected = false;
			multiplayer.Remove(this);
			if (OnDisconnect != null)
				OnDisconnect(this, "Disconnected");
		}
	}

	public class Message
	{
		public string Type { get; private set; }
		private object[] values;

		public Message(string type, params object[] values)
		{
			Type = type;
			this.values = values;
		}


		public double GetDouble(uint index)
		{
			return Convert.ToDouble(values[index]);
		}

	}
}
