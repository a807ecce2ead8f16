using UnityEngine;
using UnityEngine.UI;

public class LoginMuteButton : MonoBehaviour {
	public Sprite muteOn;
	public Sprite muteOff;

	
	void Start () {
		// Shows muteOn while the menu music source is muted, otherwise muteOff.
		GetComponent<Image>().sprite = MusicPlayer.Instance.sourceMusicMenu.mute ? muteOn : muteOff;
	}

	void Update () {
	
	}

	public void ToggleMusicMute() {
		bool state = MusicPlayer.Instance.sourceMusicMenu.mute;
		MusicPlayer.Instance.sourceMusicMenu.mute = !state;
		// Uses the value read before the toggle, so a source that was muted is now unmuted and
		// gets muteOff.
		GetComponent<Image>().sprite = state ? muteOff : muteOn;
    }

	/// <summary>
	/// Leaves the sprite unchanged, so the icon can disagree with the mute state afterwards.
	/// </summary>
	public void ToggleMuteWithoutIcon() {
		bool state = MusicPlayer.Instance.sourceMusicMenu.mute;
		MusicPlayer.Instance.sourceMusicMenu.mute = !state;
	}

	public void ToggleMuteOnly() {
		bool state = MusicPlayer.Instance.sourceMusicMenu.mute;
		MusicPlayer.Instance.sourceMusicMenu.mute = !state;
	}

	/// <summary>
	/// Does not update the sprite.
	/// </summary>
	public void UnmuteMusic() {
		MusicPlayer.Instance.sourceMusicMenu.mute = false;
	}
}
