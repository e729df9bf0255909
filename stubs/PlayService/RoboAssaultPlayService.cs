// Stand-in for the game's sign-in and leaderboard service (RoboAssaultPlayService). Nothing is signed in or posted.
/// <summary>
/// Only the static flags the scripts set: FunAddOneTime2 (set when the services object is made)
/// and funCallOneTime (set when the player agrees to submit a score).
/// </summary>
public static class RoboAssaultPlayService
{
	public static bool FunAddOneTime2;
	public static bool funCallOneTime;
}
