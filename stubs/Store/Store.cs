// Stand-in for the store SDK (payment, sign-in, more-games page). It answers unpaid and not signed
// in; only a test's own call (answerPaid, internal to the tests) makes it answer paid.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("Game.Tests")]

public static class Store
{
	internal static bool answerPaid;

	public static void Pay(string toolId, Action<bool> done)
	{
		Debug.Log("store pay " + toolId + ": " + (answerPaid ? "paid" : "refused"));
		done(answerPaid);
	}

	public static void Login(Action<bool> done)
	{
		Debug.Log("store sign-in: not signed in");
		done(false);
	}

	public static void MoreGames() { Debug.Log("store more games page asked"); }
}
