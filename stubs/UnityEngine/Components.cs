// Stand-in for Unity's UnityEngine (Unity is not on this machine and is not rebuilt): the built-in
// components and assets that the scripts use. There is no renderer and no sound device: a sound
// played is a console line, and a captured frame is blank.
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Sprite : Object
	{
	}

	public class Collider2D : Behaviour
	{
		internal virtual bool OverlapPoint(Vector2 point)
		{
			return false;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1.0f, 1.0f);
		public Vector2 offset;

		/// <summary>
		/// Tests the point against an axis-aligned box at the transform's position plus offset,
		/// ignoring rotation and scale. Unity's collider, by contrast, follows the transform's
		/// rotation and scale.
		/// </summary>
		internal override bool OverlapPoint(Vector2 point)
		{
			Vector3 center = transform.position;
			return System.Math.Abs(point.x - center.x - offset.x) <= size.x / 2 && System.Math.Abs(point.y - center.y - offset.y) <= size.y / 2;
		}
	}

	public static class Physics2D
	{
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			return Host.objects.SelectMany(obj => obj.components).OfType<Collider2D>().Where(c => c.enabled && !c.destroyed && c.OverlapPoint(point)).ToArray();
		}
	}

	// Orthographic, one world unit a screen pixel, centred on the camera's position.
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject obj = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault();
				return obj ? obj.GetComponent<Camera>() : null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position - transform.position + new Vector3(Screen.width / 2, Screen.height / 2, 0.0f);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position + transform.position - new Vector3(Screen.width / 2, Screen.height / 2, 0.0f);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play()
		{
			Debug.Log("[AudioSource] Play " + clip.name + (loop ? " (loop)" : ""));
		}

		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("[AudioSource] PlayOneShot " + clip.name);
		}
	}

	public class Texture2D : Object
	{
		readonly int width;
		readonly int height;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Does nothing here, unlike Unity, which copies screen pixels into the texture. As a
		/// result, EncodeToPNG always writes an all-black image of the given size.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
		}

		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk(png, "IHDR", BigEndian(width).Concat(BigEndian(height)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
			var pixels = new MemoryStream();
			using (var zlib = new ZLibStream(pixels, CompressionLevel.Optimal))
			{
				zlib.Write(new byte[height * (width * 3 + 1)]);
			}
			Chunk(png, "IDAT", pixels.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void Chunk(Stream png, string type, byte[] data)
		{
			byte[] body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
				{
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
				}
			}
			png.Write(BigEndian(data.Length));
			png.Write(body);
			png.Write(BigEndian((int)~crc));
		}

		static byte[] BigEndian(int value)
		{
			return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
		}
	}
}
