using UnityEngine;

public class ReviewManager : Saveable
{	
	private static bool initialized = false;
	
	public override void Init()
	{
		initialized = true;
	}
	
	/// <summary>
	/// Presents the "please rate our app" dialog to the user.
	/// </summary>
	/// <param name='hoursBetweenPrompts'>
	/// How many hours to wait between prompts.
	/// </param>
	public static void AskForReview(int hoursBetweenPrompts = 48)
	{
		// the time of the last prompt is kept in the prefs
		long now = System.DateTime.UtcNow.Ticks;
		long lastPrompt = long.Parse(PlayerPrefs.GetString("ReviewPromptTime", "0"));
		if (!initialized || now - lastPrompt < hoursBetweenPrompts * System.TimeSpan.TicksPerHour)
		{
			return;
		}
		PlayerPrefs.SetString("ReviewPromptTime", now.ToString());
		PlayerPrefs.Save();
		CommonLocalizedStrings strings = CommonLocalizedStrings.instance;
		DialogManager.Open("TwoButton", strings.TitleAskForReview.GetData<LocalizedStringEntry>(),
			strings.MessageAskForReview.GetData<LocalizedStringEntry>(), OpenReviewURL, DialogManager.Close);
	}
	
	private static void OpenReviewURL(MUIElement element)
	{
		DialogManager.Close(element);
		Application.OpenURL(MasterObject.synchedBuild.appleReviewURL);
	}
}
