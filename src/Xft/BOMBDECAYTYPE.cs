using UnityEngine;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Xft
{
	//use for wind modifier.
	public enum BOMBDECAYTYPE
	{
		/// <summary>
		/// None is 0, the default; Linear is 1 and Exponential is 2.
		/// </summary>
		None,
		Linear,
		Exponential,
	}
}
