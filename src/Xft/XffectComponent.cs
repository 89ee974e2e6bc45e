/*
 * Declares the kinds of event an effect can raise and the two camera shake modes, Spring and
 * Curve.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Xft
{
	public enum XEventType
	{
		CameraShake,
		Sound,
		Light,
		CameraEffect,
		TimeScale,
	}
	public enum XCameraShakeType
	{
		Spring,
		Curve,
	}
}
