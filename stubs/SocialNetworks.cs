// Stand-in for the phone's share sheet: it shares nothing and prints what was asked.
using System;

public static class SocialNetworks {

	public static void ShareURL(string title, string url)
	{
		Console.WriteLine ("share: " + title + " " + url);
	}
}
