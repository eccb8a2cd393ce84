/*
 * Runs a share screen. Setup stores the description and each network's message, and the buttons
 * post those messages through SocialManager. While enabled, the screen listens to SocialManager's
 * tweet events. The first successful tweet grants TuningData's Twitter reward in premium currency,
 * and a PlayerPrefs flag keeps it from being granted again.
 */
using UnityEngine;

public class GUIShareScreen : GUIScreenBase
{
	
#pragma warning disable 169
#pragma warning disable 414
    public MUIButton button_fb;
    public MUIButton button_twitter;
    public MUIButton button_close;

    public BitmapTextRenderer text_description;
    public BitmapTextRenderer text_twitterAward;
	string messageTwitter = null;
	string messageFacebook = null;

    public GUIShareScreen()
	{
	
	}

    protected void Start()
	{
		button_twitter.SetClickCallback(OnBtnTwitterClicked);
		button_fb.SetClickCallback(OnBtnFacebookClicked);
		button_close.SetClickCallback(delegate(MUIElement elem) { GUIManager.BackButtonClicked(); });
	}

    void OnBtnTwitterClicked(MUIElement elem)
	{
		SocialManager.PostToTwitter(messageTwitter);
	}

	// SocialManager's success event passes no response
	void TweetPosted()
	{
		TweetSuccessful(null);
	}

	// the tweet reward (gold) is granted once
	void TweetSuccessful(object response)
	{
		// The flag is set before the currency is added. Once the flag is set, the reward label
		// stays hidden.
		if (PlayerPrefs.GetInt("TwitterRewardClaimed", 0) == 0)
		{
			PlayerPrefs.SetInt("TwitterRewardClaimed", 1);
			InventoryManager inventory = (InventoryManager)FindObjectOfType(typeof(InventoryManager));
			inventory.premiumCurrency += TuningDataWrapper.Live.Reward_ForTwitterPost;
		}
		RefreshTwitterReward();
	}
	
	void TweetFailed(string reason)
	{
		Debug.LogWarning("Tweet failed: " + reason);
	}
    void OnBtnFacebookClicked(MUIElement elem)
	{
		// Only the message is passed; the other wall-post arguments are null.
		SocialManager.PostToMyWall(messageFacebook, null, null, null, null);
	}

	void RefreshTwitterReward()
	{
		bool claimed = PlayerPrefs.GetInt("TwitterRewardClaimed", 0) != 0;
		text_twitterAward.gameObject.SetActive(!claimed);
		if (!claimed)
			text_twitterAward.SetText("+" + TuningDataWrapper.Live.Reward_ForTwitterPost);
	}

	public void Setup(string description, string facebookMsg, string twitterMsg)
	{
		text_description.SetText(description);
		messageFacebook = facebookMsg;
		messageTwitter = twitterMsg;
    }
	public override void OnScreenEnabled( bool on )
	{
		// Handlers are removed first on every call, so enabling twice does not subscribe twice and
		// disabling leaves none attached.
		SocialManager.TwitterPostSuccessfulEvent -= TweetPosted;
		SocialManager.TwitterPostFailedEvent -= TweetFailed;
		if (on)
		{
			SocialManager.TwitterPostSuccessfulEvent += TweetPosted;
			SocialManager.TwitterPostFailedEvent += TweetFailed;
			RefreshTwitterReward();
		}
	}	
#pragma warning restore 414
#pragma warning restore 169
}
