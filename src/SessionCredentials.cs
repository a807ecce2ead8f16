using UnityEngine;

/// <summary>
/// Session state shared by every scene: filled by the server handshake and login, read when
/// building requests.
/// </summary>
public static class SessionCredentials
{
	#region User identification, encryption keys :		===================
	//Security informations for the AES encryption :
	public static string username = string.Empty; //Account name
	public static string password = string.Empty; //Account password
	public static string session_id = string.Empty; //Conenction identifiant received from the server (unique for every connexion in order to avoid hackers to login at the same time)
	public static string publicModulus = string.Empty; //RSA encryption modulus received from the server
	public static string publicExponent = string.Empty; //RSA encryption exponent received from the server
	public static string AES_Key = string.Empty; //AES encryption key received from the server
	public static string AES_IV = string.Empty; //AES inizialization vector received from the server
	/// <summary>
	/// Emptying the RSA and AES values makes the next registration run the handshake again.
	/// </summary>
	public static void ResetSessionData()
	{
		username = string.Empty;
		password = string.Empty;
		session_id = string.Empty; 
		publicModulus = string.Empty;
		publicExponent = string.Empty; 
		AES_Key = string.Empty; 
		AES_IV = string.Empty;
	}
	#endregion
}
