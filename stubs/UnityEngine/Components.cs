// Stand-in for the Unity engine's built-in components: Camera, Collider, AudioSource, Animator,
// Animation with its states and clips, and Texture2D. They keep their state; nothing renders.
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;

namespace UnityEngine
{
	// An orthographic camera: its size is half the screen's height in world units.
	public class Camera : Component
	{
		public Color backgroundColor;
		public float orthographicSize = 5;

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = orthographicSize * 2 / Screen.height;
			return transform.position + new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}

		/// <summary>
		/// The returned z is always 0, unlike Unity, which puts the point's distance from the
		/// camera there.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float unit = orthographicSize * 2 / Screen.height;
			Vector3 d = p - transform.position;
			return new Vector3(d.x / unit + Screen.width / 2f, d.y / unit + Screen.height / 2f, 0);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; Debug.Log("music " + name + " playing"); }
		public void Stop() { isPlaying = false; Debug.Log("music " + name + " stopped"); }
		public void Pause() { isPlaying = false; Debug.Log("music " + name + " paused"); }
		public void PlayOneShot(AudioClip clip, float volume) { Debug.Log("sound " + clip.name); }
	}

	public class Animator : Component
	{
		public float speed = 1;
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
		public float length = 1;
	}

	public class AnimationState
	{
		public float time;
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>
		/// Any name gives a state here, made on first use, unlike Unity, which gives null for a
		/// name with no clip.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}
		public void Sample() { }
	}

	public enum TextureFormat { RGB24 }

	// Pixels stay blank; EncodeToPNG writes them as a valid PNG.
	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
		/// <summary>
		/// Does nothing in this stub, so EncodeToPNG gives a blank image, where Unity copies what
		/// was read from the screen.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
				for (int row = 0; row < height; row++) z.Write(new byte[1 + width * 3]);
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			Big(header, 0, (uint)width); Big(header, 4, (uint)height);
			header[8] = 8; header[9] = 2;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void Big(byte[] b, int at, uint v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] b = new byte[12 + data.Length];
			Big(b, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
			data.CopyTo(b, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= b[i];
				for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
			}
			Big(b, 8 + data.Length, ~crc);
			s.Write(b);
		}
	}
}
