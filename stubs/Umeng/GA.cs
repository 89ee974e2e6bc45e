// Stand-in for the Umeng analytics SDK: level events are recorded and printed, nothing is sent.
using System.Collections.Generic;
using UnityEngine;

namespace Umeng
{
	public static class GA
	{
		internal static readonly List<string> events = new List<string>();

		public static void FinishLevel(string level) { Record("FinishLevel " + level); }
		public static void FailLevel(string level) { Record("FailLevel " + level); }

		static void Record(string e)
		{
			events.Add(e);
			Debug.Log("analytics " + e);
		}
	}
}
