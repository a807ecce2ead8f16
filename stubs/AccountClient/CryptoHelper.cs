// Replacement for the login asset's client scripts (the original asset is not available): the
// session's encryption (AES for values, RSA with the server's public key for passwords) and the
// file helpers of the file transfer, whose content travels in base64.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public static class CryptoHelper
{
	/// <summary>
	/// A password is encrypted with the server's RSA public key, anything else with the session's
	/// AES key; both come back in base64.
	/// </summary>
	public static string Encrypt(string text, bool isPassword)
	{
		byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
		if (isPassword)
		{
			using (RSA rsa = RSA.Create())
			{
				rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(SessionCredentials.publicModulus), Exponent = Convert.FromBase64String(SessionCredentials.publicExponent) });
				return Convert.ToBase64String(rsa.Encrypt(plain, RSAEncryptionPadding.OaepSHA256));
			}
		}
		using (Aes aes = SessionAes())
		{
			return Convert.ToBase64String(aes.EncryptCbc(plain, aes.IV));
		}
	}

	public static string encryptSomeString(string text, bool isPassword)
	{
		return Encrypt(text, isPassword);
	}

	public static string Decrypt(string base64)
	{
		using (Aes aes = SessionAes())
		{
			return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(base64), aes.IV));
		}
	}

	static Aes SessionAes()
	{
		Aes aes = Aes.Create();
		aes.Key = Convert.FromBase64String(SessionCredentials.AES_Key);
		aes.IV = Convert.FromBase64String(SessionCredentials.AES_IV);
		return aes;
	}

	// The scripts write their paths with Windows separators.
	static string LocalPath(string path)
	{
		return path.Replace('\\', Path.DirectorySeparatorChar);
	}

	public static string getFileContent(string path)
	{
		return File.ReadAllText(LocalPath(path));
	}

	public static string createDecodedFile(string content)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(content));
	}

	public static string getReadableFormFromEncodedContent(string encoded)
	{
		return Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
	}

	public static void createFile(string path, string content)
	{
		myWriteTextInFile(path, Encoding.UTF8.GetBytes(content));
	}

	public static byte[] myReadTextFromFile(string path)
	{
		return File.ReadAllBytes(LocalPath(path));
	}

	public static string myConvertImageToString(byte[] bytes)
	{
		return Convert.ToBase64String(bytes);
	}

	public static byte[] myConvertImageToBytes(string base64)
	{
		return Convert.FromBase64String(base64);
	}

	public static void myWriteTextInFile(string path, byte[] bytes)
	{
		string local = LocalPath(path);
		Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(local)));
		File.WriteAllBytes(local, bytes);
	}
}
