// Stand-in for the store SDK (payment, sign-in, more-games page). It answers unpaid and not signed
// in; only a test's own call (answerPaid, internal to the tests) makes it answer paid.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("Game.Tests")]

public static class Store
{
	internal static bool answerPaid;
	internal static readonly List<string> asked = new List<string>();

	public static void Pay(string toolId, Action<bool> done)
	{
		Report("pay " + toolId + ": " + (answerPaid ? "paid" : "refused"));
		done(answerPaid);
	}

	public static void Login(Action<bool> done)
	{
		Report("sign-in: not signed in");
		done(false);
	}

	public static void MoreGames() { Report("more games page"); }

	static void Report(string call)
	{
		asked.Add(call);
		Debug.Log("store " + call);
	}
}
