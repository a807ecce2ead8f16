using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs of the Login scene that need no server, run in this process through the host's scene.
public class LoginSceneTests
{
	static void Load()
	{
		Engine.Reset();
		Scenes.Register();
		Prefabs.Register();
		Engine.LoadScene("Login");
		Engine.Frame();
	}

	[Fact]
	public void TheMuteButtonMutesAndUnmutesTheMenuMusic()
	{
		Load();
		Button mute = GameObject.Find("MuteButton").GetComponent<Button>();
		mute.onClick.Invoke();
		Assert.True(MusicPlayer.Instance.sourceMusicMenu.mute);
		Assert.Equal(mute.GetComponent<LoginMuteButton>().muteOn, mute.GetComponent<Image>().sprite);
		mute.onClick.Invoke();
		Assert.False(MusicPlayer.Instance.sourceMusicMenu.mute);
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		Load();
		GameObject.Find("QuitButton").GetComponent<Button>().onClick.Invoke();
		Assert.True(Engine.QuitRequested);
	}
}
