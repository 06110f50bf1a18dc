// Stand-in for the game's ADManager, which fronts an ad service: no ad network is reached.
// It writes which ad would be shown; after a rewarded video it calls onDone, as the service does once the video has played to its end.
using System;

public class ADManager
{
	public static ADManager _instance = new ADManager();

	public void showInsert()
	{
		Console.WriteLine("ADManager: interstitial ad shown");
	}

	public void showVideo(Action onDone, Action onFail)
	{
		Console.WriteLine("ADManager: rewarded video shown");
		onDone();
	}
}
