// Stand-in for the Unity engine: WWW and WWWForm. A WWW made with a form is a real HTTP POST of the
// fields (application/x-www-form-urlencoded); its answer is handed over at the start of the next
// frame, so a run takes the same frames however fast the server answers. Each request has a
// connection of its own (Connection: close): none sits idle until the server drops it.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30), DefaultRequestHeaders = { ConnectionClose = true } };
		readonly Task task;
		string answer = "", failure;
		internal bool answered;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			task = Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
					string body = await response.Content.ReadAsStringAsync();
					if (response.IsSuccessStatusCode) answer = body;
					else failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
				catch (Exception e) { failure = e.InnerException?.Message ?? e.Message; }
			});
			Engine.Requests.Add(this);
		}

		public string url { get; private set; }
		public bool isDone { get { return answered; } }
		public string text { get { return isDone ? answer : ""; } }
		public string error { get { return isDone ? failure : null; } }
		internal void Wait() { task.Wait(); answered = true; }
		public void Dispose() { }
	}
}
