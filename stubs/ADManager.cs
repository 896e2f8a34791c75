// Stand-in for the game's ad manager, an ad service that is not rebuilt here: it tells that an ad was
// asked for and shows none.
using System;

public class ADManager
{
	public static readonly ADManager Instance = new ADManager();

	public void BackPress()
	{
		Console.WriteLine("back-press ad asked for (none shown)");
	}
}
