using UnityEngine;

/// <summary>
/// Fields are static and writable, so any change applies to every later reader.
/// </summary>
public static class GameServerConfig{
	public static string gameHashCode = "YOUR_GAME_HASH_CODE";
	public static string gameVersion = "1.0";
	/*
	ENTRE THE SERVER LINK 
	-after you've uploaded the server folder to your server, type the link below.
	*/
	public static string URLtoServer = "https://203.0.113.10/LoginAccount+ProSecure/Game/Server.php";
}
