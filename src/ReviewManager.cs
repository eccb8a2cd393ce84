using UnityEngine;

public class ReviewManager : Saveable
{	
	private static bool initialized = false;
	
	public override void Init()
	{
	}
	
	/// <summary>
	/// Presents the "please rate our app" dialog to the user.
	/// </summary>
	/// <param name='hoursBetweenPrompts'>
	/// How many hours to wait between prompts.
	/// </param>
	public static void AskForReview(int hoursBetweenPrompts = 48)
	{
	}
}
