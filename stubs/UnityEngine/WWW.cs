// Stand-in for Unity's WWW: reads file:// URLs from disk and http(s) URLs with the framework's HttpClient.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum TextureFormat { RGB24, RGBA32, ARGB32 }

	public partial class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		readonly Task<byte[]> task;
		public string url { get; }
		public WWW(string url)
		{
			this.url = url;
			task = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath)) : client.GetByteArrayAsync(url);
			try { task.Wait(100); } catch (AggregateException) { }
		}
		public bool isDone => task.IsCompleted;
		public float progress => isDone ? 1f : 0f;
		public string error => task.IsFaulted ? task.Exception.InnerException.Message : null;
		public byte[] bytes => task.IsCompletedSuccessfully ? task.Result : null;
		public string text => bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes);
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public void LoadImageIntoTexture(Texture2D tex) => tex.LoadImage(bytes);
		public void Dispose() { }
	}

	public partial class Texture2D
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
	}
}
