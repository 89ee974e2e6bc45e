// Stand-in for the share SDK. Nothing is posted: it answers from its input, 200 when the image file
// it is given exists and holds a PNG with pixels, 404 otherwise.
using System.IO;
using UnityEngine;

public enum Platform { wechatmoments, qq }

public static class Social
{
	public delegate void ShareDelegate(Platform platform, int stCode, string errorMsg);

	public static void SetAppKey(string appKey) { }
	public static void SetQQAppIdAndAppKey(string appId, string appKey) { }

	public static void OpenShareWithImagePath(Platform[] platforms, string text, string imagePath, ShareDelegate callback)
	{
		byte[] data = File.Exists(imagePath) ? File.ReadAllBytes(imagePath) : new byte[0];
		// A PNG: its signature, then a header whose width and height are not zero.
		bool ok = data.Length > 24 && data[0] == 137 && data[1] == 80 && data[2] == 78 && data[3] == 71
			&& (data[16] | data[17] | data[18] | data[19]) != 0 && (data[20] | data[21] | data[22] | data[23]) != 0;
		int code = ok ? 200 : 404;
		Debug.Log("share \"" + text + "\" with " + Path.GetFileName(imagePath) + ": " + code);
		callback(platforms[0], code, ok ? "" : "no image");
	}
}
