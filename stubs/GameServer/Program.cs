// Stand-in for the game's account and game server: serves one loopback URL, answers the form posts
// of the client (stubs/AccountClient, src/Database*.cs) and keeps everything in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace GameServer
{
	/// <summary>
	/// One client's handshake: its AES key and IV.
	/// </summary>
	class Session
	{
		public readonly Aes Aes = Aes.Create();

		public string Encrypt(string text)
		{
			return Convert.ToBase64String(Aes.EncryptCbc(Encoding.UTF8.GetBytes(text), Aes.IV));
		}

		public string Decrypt(string base64)
		{
			return Encoding.UTF8.GetString(Aes.DecryptCbc(Convert.FromBase64String(base64), Aes.IV));
		}
	}

	static class Program
	{
		static readonly object gate = new object();
		static readonly RSA rsa = RSA.Create(2048);
		static readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
		static readonly string[] passwordFields = { "Password", "IPPassword" };
		static readonly string[] plainFields = { "Action", "Hash", "GameVersion", "SID" };

		static int Main(string[] args)
		{
			Uri url;
			if (args.Length != 1 || !Uri.TryCreate(args[0], UriKind.Absolute, out url) || !url.IsLoopback)
			{
				Console.Error.WriteLine("usage: GameServer http://127.0.0.1:PORT/");
				return 2;
			}
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(args[0]);
			listener.Start();
			Console.WriteLine("listening on " + args[0]);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ => Serve(context));
			}
		}

		static void Serve(HttpListenerContext context)
		{
			string answer;
			try
			{
				Dictionary<string, string> form = ReadForm(context.Request);
				lock (gate)
				{
					answer = Answer(form);
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				answer = "ERROR: " + e.Message;
			}
			byte[] body = Encoding.UTF8.GetBytes(answer);
			context.Response.ContentType = "text/plain; charset=utf-8";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		static Dictionary<string, string> ReadForm(HttpListenerRequest request)
		{
			string body;
			using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
			{
				body = reader.ReadToEnd();
			}
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int equals = pair.IndexOf('=');
				string name = WebUtility.UrlDecode(equals < 0 ? pair : pair.Substring(0, equals));
				form[name] = equals < 0 ? "" : WebUtility.UrlDecode(pair.Substring(equals + 1));
			}
			return form;
		}

		static string Answer(Dictionary<string, string> form)
		{
			string action;
			form.TryGetValue("Action", out action);
			if (action == "Handshake")
			{
				return Handshake();
			}
			if (action == "TestConnexion")
			{
				return "Server is reachable.";
			}
			string sid;
			Session session;
			if (!form.TryGetValue("SID", out sid) || !sessions.TryGetValue(sid, out session))
			{
				return "ERROR: unknown session";
			}

			Post post = new Post();
			foreach (KeyValuePair<string, string> field in form.Where(f => !plainFields.Contains(f.Key)))
			{
				post.Values[field.Key] = passwordFields.Contains(field.Key) ? DecryptPassword(field.Value) : session.Decrypt(field.Value);
			}
			switch (action)
			{
				case "Register":
					return Actions.Register(post);
				case "Login":
					AccountRow account = Actions.Login(post);
					return account == null ? "Wrong username or password." : "Connexion granted. Welcome " + account.Username + "!";
				case "Resend":
					return Actions.Resend(post);
				case "IPValidation":
					return Actions.IPValidation(post);
			}
			return string.Join("\n", Actions.Run(action, post).Select(session.Encrypt));
		}

		/// <summary>
		/// Answers, one a line: the session id, the server's RSA modulus and exponent, the session's
		/// AES key and IV (all but the id in base64).
		/// </summary>
		static string Handshake()
		{
			Session session = new Session();
			string sid = Guid.NewGuid().ToString("N");
			sessions.Add(sid, session);
			RSAParameters key = rsa.ExportParameters(false);
			return string.Join("\n", sid, Convert.ToBase64String(key.Modulus), Convert.ToBase64String(key.Exponent), Convert.ToBase64String(session.Aes.Key), Convert.ToBase64String(session.Aes.IV));
		}

		static string DecryptPassword(string base64)
		{
			return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(base64), RSAEncryptionPadding.OaepSHA256));
		}
	}
}
