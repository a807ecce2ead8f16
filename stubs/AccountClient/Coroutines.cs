// Replacement for the login asset's client scripts (the original asset is not available): the base
// class of the scripts that talk to the account and game server. It makes the session handshake and
// sends the server requests; CryptoHelper encrypts what they carry.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Coroutines : MonoBehaviour
{
	protected Text alertField;

	public void StartRsaHandshake()
	{
		StartCoroutine(CreateRsaHandshakeRoutine());
	}

	/// <summary>
	/// Opens a session: the server answers, one per line, the session id, its RSA public key
	/// (modulus, exponent) and the session's AES key and IV, all but the id in base64.
	/// </summary>
	public IEnumerator CreateRsaHandshakeRoutine()
	{
		WWWForm form = new WWWForm();
		form.AddField("Action", "Handshake");
		form.AddField("Hash", GameServerConfig.gameHashCode);
		form.AddField("GameVersion", GameServerConfig.gameVersion);
		WWW w = new WWW(GameServerConfig.URLtoServer, form);
		yield return w;

		string[] lines = w.error == null ? w.text.Split('\n') : new string[0];
		if (lines.Length < 5)
		{
			Debug.LogError("Handshake failed: " + (w.error ?? w.text));
			w.Dispose();
			yield break;
		}
		SessionCredentials.session_id = lines[0].Trim();
		SessionCredentials.publicModulus = lines[1].Trim();
		SessionCredentials.publicExponent = lines[2].Trim();
		SessionCredentials.AES_Key = lines[3].Trim();
		SessionCredentials.AES_IV = lines[4].Trim();
		w.Dispose();
	}

	/// <summary>
	/// Posts the action with the session's id and the values encrypted with the session key. The
	/// server answers one encrypted field a line; each is decrypted into results, in order.
	/// </summary>
	public IEnumerator CreateServerRequestRoutine(string action, Dictionary<string, string> post, List<string> results)
	{
		if (string.IsNullOrEmpty(SessionCredentials.session_id))
		{
			yield return StartCoroutine(CreateRsaHandshakeRoutine());
		}

		WWWForm form = new WWWForm();
		form.AddField("Action", action);
		form.AddField("Hash", GameServerConfig.gameHashCode);
		form.AddField("GameVersion", GameServerConfig.gameVersion);
		form.AddField("SID", SessionCredentials.session_id);
		foreach (KeyValuePair<string, string> value in post)
		{
			form.AddField(value.Key, CryptoHelper.Encrypt(value.Value, false));
		}
		WWW w = new WWW(GameServerConfig.URLtoServer, form);
		yield return w;

		if (w.error != null)
		{
			Debug.LogError(action + ": server can't be reached. " + w.error);
			w.Dispose();
			yield break;
		}
		try
		{
			foreach (string line in w.text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				results.Add(CryptoHelper.Decrypt(line.Trim()));
			}
		}
		catch (FormatException)
		{
			Debug.LogError(action + ": " + w.text);
		}
		w.Dispose();
	}
}
