// Stand-in for the Tapjoy plug-in, an offer wall and virtual-currency billing service: not Tapjoy.
// There is no offer wall here, and every spend is refused: the player stays unpaid.
using UnityEngine;

public static class TapjoyPlugin
{
	/// <summary>The points the last spend asked for; none are ever spent.</summary>
	public static int pointsAsked;

	public static void SetCallbackHandler (string handlerName) { }
	public static void ShowOffers () => Debug.Log ("Tapjoy stand-in: there is no offer wall here");

	public static void SpendTapPoints (int points)
	{
		pointsAsked = points;
		Debug.Log ("Tapjoy stand-in: unpaid, no points spent");
	}
}
