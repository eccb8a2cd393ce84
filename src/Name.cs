using System.Text.RegularExpressions;

/// <summary>
/// Display names of enum values: "KickFlip" reads "Kick Flip".
/// </summary>
public static class Name
{
	public static string For(System.Enum value)
	{
		return Regex.Replace(value.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
	}
}
