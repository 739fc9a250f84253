// Stand-in for Unity's WWW: reads file:// URLs from disk and http(s) URLs with the framework's HttpClient.
// The engine's frames take no time here, so a request is finished (or failed) by the end of the frame it is made in.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public partial class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		readonly Task<byte[]> task;
		public WWW(string url)
		{
			task = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath)) : client.GetByteArrayAsync(url);
			try { task.Wait(); } catch (AggregateException) { }
		}
		public bool isDone => task.IsCompleted;
		public string error => task.IsFaulted ? task.Exception.InnerException.Message : null;
		byte[] bytes => task.IsCompletedSuccessfully ? task.Result : null;
		public string text => bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes);
		public void LoadImageIntoTexture(Texture2D tex) => tex.LoadImage(bytes);
	}
}
