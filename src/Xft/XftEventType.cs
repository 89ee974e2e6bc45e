/*
 * Event kinds for effects, with camera effects split into radial blur, glow, radial blur mask and
 * colour inversion.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace Xft
{
	public enum XftEventType
	{
		CameraShake,
		Sound,
		Light,
		CameraRadialBlur,
		CameraGlow,
		CameraRadialBlurMask,
		CameraColorInverse,
		TimeScale,
	}
}
