/*
 * The social network an AnalyticsManager.SendSocialEvent reports a share on.
 */
public enum SocialEventType
{
	Twitter,
	Facebook,
	Tumblr,
}
