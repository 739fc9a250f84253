// Stand-in for Unity's renderers, materials, textures, cameras, lights, audio, animation and 2D physics:
// plain data holders with only the members this game calls; nothing is drawn, heard or simulated.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public partial class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
		/// <summary>
		/// Each renderer starts with its own blank material held in a plain field; Unity's material
		/// property instead copies the shared material the first time it is read.
		/// </summary>
		public Material material = new Material();
	}
	public partial class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
	public partial class MeshRenderer : Renderer { }

	public partial class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string property, Vector2 offset) => offsets[property] = offset;
		public Vector2 GetTextureOffset(string property) => offsets.TryGetValue(property, out var v) ? v : Vector2.zero;
	}

	public partial class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
	}

	public enum TextureFormat { RGB24 }
	public partial class Texture2D : Texture
	{
		byte[] data;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		/// <summary>Keeps the bytes and reads the size from a PNG header.</summary>
		public bool LoadImage(byte[] bytes)
		{
			// Only the PNG signature is checked and no pixels are decoded: width and height come
			// from the big-endian IHDR fields at bytes 16 to 23. JPG data, which Unity also loads,
			// fails here and leaves an 8 by 8 size.
			if (bytes == null || bytes.Length < 24 || bytes[1] != 'P' || bytes[2] != 'N' || bytes[3] != 'G') { width = height = 8; data = null; return false; }
			data = bytes;
			width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
			height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
			return true;
		}
		/// <summary>
		/// Returns the loaded bytes unchanged, or a blank PNG of the texture's size; Unity encodes
		/// the texture's pixels.
		/// </summary>
		public byte[] EncodeToPNG() => data ?? Png.Blank(width, height);
	}

	public partial class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
		public static RenderTexture active;
	}

	public partial class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		/// <summary>
		/// The pivot argument is ignored; Unity keeps it on the sprite.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, name = texture?.name };
	}

	public partial class Camera : Behaviour
	{
		/// <summary>
		/// With no camera tagged MainCamera this falls back to the first camera found; Unity gives
		/// null then.
		/// </summary>
		public static Camera main => FindObjectsOfType<Camera>() is var all && all.Length > 0
			? Array.Find(all, c => c.tag == "MainCamera") ?? all[0] : null;
		public float aspect = 4f / 3f;
		public RenderTexture targetTexture;
		/// <summary>How many times the camera was asked to render.</summary>
		public int renders;
		public void Render() => renders++;
		public float orthographicSize = 5f;
		/// <summary>An orthographic camera: the screen spans 2 x orthographicSize in height around the camera's position.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + new Vector3(
			(p.x / Screen.width * 2f - 1f) * orthographicSize * aspect, (p.y / Screen.height * 2f - 1f) * orthographicSize, p.z);
	}

	public partial class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public partial class AudioClip : Object
	{
		public float length;
		public static AudioClip Create(string name, float length) => new AudioClip { name = name, length = length };
	}

	public partial class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, playOnAwake = true;
		bool playing;
		float startedAt;
		public bool isPlaying => playing && clip != null && (loop || Time.time - startedAt < clip.length);
		public void Play() { playing = true; startedAt = Time.time; }
		public void Stop() => playing = false;
		void Awake() { if (playOnAwake && clip != null) Play(); }
	}

	public enum AnimatorRecorderMode { Offline, Playback, Record }
	public partial class Animator : Behaviour
	{
		public float speed = 1f;
		/// <summary>What the game set: parameters by name.</summary>
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string n, bool v) => parameters[n] = v;
		/// <summary>Playback: the animator is held on its recorded frames and does not advance.</summary>
		public AnimatorRecorderMode recorderMode { get; private set; }
		public void StartPlayback() => recorderMode = AnimatorRecorderMode.Playback;
		public void StopPlayback() => recorderMode = AnimatorRecorderMode.Offline;
	}

	public partial class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public partial class BoxCollider2D : Collider2D { public Vector2 size = Vector2.one; }

	public partial class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		/// <summary>A force for this frame: the velocity changes by force times the frame's time (mass 1).</summary>
		public void AddForce(Vector2 force) => velocity += force * Time.deltaTime;
		/// <summary>A force given in the body's own axes: turned by the object's rotation, then added.</summary>
		public void AddRelativeForce(Vector2 force) => AddForce((Vector2)(transform.rotation * (Vector3)force));
	}

	public partial class Collision2D
	{
		public GameObject gameObject => collider ? collider.gameObject : null;
		public Collider2D collider;
		public Collision2D(Collider2D collider) { this.collider = collider; }
	}

	public partial class Canvas : Behaviour { }
	public partial class CanvasRenderer : Component
	{
		float alpha = 1f;
		public float GetAlpha() => alpha;
		public void SetAlpha(float a) => alpha = a;
	}
	public partial class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}
	public partial class CanvasGroup : Component
	{
		public float alpha = 1f;
		public bool interactable = true, blocksRaycasts = true;
	}

	static class Png
	{
		/// <summary>A valid, blank (transparent) PNG of the given size.</summary>
		public static byte[] Blank(int w, int h)
		{
			var raw = new byte[(w * 4 + 1) * h];
			var ms = new MemoryStream();
			void Chunk(string type, byte[] body)
			{
				var t = System.Text.Encoding.ASCII.GetBytes(type);
				WriteInt(ms, body.Length); ms.Write(t); ms.Write(body);
				var crcData = new byte[t.Length + body.Length]; t.CopyTo(crcData, 0); body.CopyTo(crcData, t.Length);
				WriteInt(ms, (int)Crc(crcData));
			}
			ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			var ihdr = new MemoryStream(); WriteInt(ihdr, w); WriteInt(ihdr, h); ihdr.Write(new byte[] { 8, 6, 0, 0, 0 });
			Chunk("IHDR", ihdr.ToArray());
			var z = new MemoryStream();
			using (var d = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Fastest, true)) d.Write(raw);
			Chunk("IDAT", z.ToArray());
			Chunk("IEND", new byte[0]);
			return ms.ToArray();
		}
		static uint Crc(byte[] data)
		{
			uint c = 0xFFFFFFFF;
			foreach (var b in data) { c ^= b; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; }
			return ~c;
		}
		static void WriteInt(Stream s, int v) { s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v); }
	}
}
