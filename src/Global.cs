/// <summary>
/// Plain settings: the store's links to the publisher's apps and to this game, and what Share sends.
/// </summary>
public static class Global
{
	public static string MoreappsLink = "market://search?q=pub:Publisher";
	public static string MarkeetLink = "market://details?id=com.publisher.racing";
	public static string shareSubj = "A racing game";
	public static string shareText = "Race with me: " + MarkeetLink;
}
