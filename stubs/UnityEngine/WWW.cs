// Stand-in for Unity's WWW web request, as far as a texture goes. Not Unity's code: it fetches an
// http:// address or reads a file:// path without blocking the frame, and its texture has the size
// read from the PNG's header (there is no renderer to hold pixels).
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {
	public class WWW : CustomYieldInstruction {
		static readonly HttpClient client = new HttpClient();
		readonly Task<byte[]> load;

		public WWW(string url) {
			load = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath)) : Fetch(url);
		}

		static async Task<byte[]> Fetch(string url) {
			using (HttpResponseMessage response = await client.GetAsync(url)) {
				if (!response.IsSuccessStatusCode) throw new HttpRequestException((int) response.StatusCode + " " + response.ReasonPhrase);
				return await response.Content.ReadAsByteArrayAsync();
			}
		}

		public override bool keepWaiting {
			get { return !load.IsCompleted; }
		}

		public string error {
			get { return load.IsFaulted ? load.Exception.InnerException.Message : null; }
		}

		/// <summary>Null unless the bytes are a PNG.</summary>
		public Texture2D texture {
			get {
				byte[] png = load.Result;
				if (png.Length < 24 || png[1] != 'P' || png[2] != 'N' || png[3] != 'G') return null;
				return new Texture2D(BigEndian(png, 16), BigEndian(png, 20));
			}
		}

		static int BigEndian(byte[] bytes, int at) {
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}
}
