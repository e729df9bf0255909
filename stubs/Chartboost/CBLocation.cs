// Stand-in for the Chartboost ad SDK: CBLocation, the named place in the game an ad is asked for.
namespace ChartboostSDK
{
	/// <summary>
	/// A named ad location; only Default is used.
	/// </summary>
	public sealed class CBLocation
	{
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public static readonly CBLocation Default = new CBLocation("Default");

		public override string ToString()
		{
			return name;
		}
	}
}
