// Stand-in for Unity's WWW: reads file:// URLs from disk and http(s) URLs with the framework's HttpClient.
// As in Unity, a request lands on a later frame: it is done from the frame after the one it is made in, the stand-in
// waiting there for the read so that no run depends on the machine's speed.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public partial class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		readonly Task<byte[]> task;
		readonly int frame = Time.frameCount;
		public WWW(string url)
		{
			task = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath)) : client.GetByteArrayAsync(url);
		}
		public bool isDone
		{
			get
			{
				if (Time.frameCount == frame) return false;
				try { task.Wait(); } catch (AggregateException) { }
				return true;
			}
		}
		public string error => task.IsFaulted ? task.Exception.InnerException.Message : null;
		byte[] bytes => task.IsCompletedSuccessfully ? task.Result : null;
		public string text => bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes);
		public void LoadImageIntoTexture(Texture2D tex) => tex.LoadImage(bytes);
		public void Dispose() { }
	}
}
