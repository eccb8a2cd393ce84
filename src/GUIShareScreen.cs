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

	}

    void OnBtnTwitterClicked(MUIElement elem)
	{

	}

	void TweetSuccessful(object response)
	{
		
	}
	
	void TweetFailed(string reason)
	{
	
	}
    void OnBtnFacebookClicked(MUIElement elem)
	{
		
	}

	void RefreshTwitterReward()
	{

	}

	public void Setup(string description, string facebookMsg, string twitterMsg)
	{
		
    }
	public override void OnScreenEnabled( bool on )
	{
	
	}	
#pragma warning restore 414
#pragma warning restore 169
}
