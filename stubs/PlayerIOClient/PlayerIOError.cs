// Stand-in for the Player.IO client library's error type and codes.
using System;

namespace PlayerIOClient
{
	public enum ErrorCode
	{
		UnknownError
	}

	public class PlayerIOError : Exception
	{
		public ErrorCode ErrorCode { get; private set; }

		public PlayerIOError(ErrorCode errorCode, string message) : base(message)
		{
			ErrorCode = errorCode;
		}
	}
}
