/*
 * Plays the game's audio from one object kept across scene loads. Menu and game music both start
 * in Start, muted, and the Fade methods record a fade mode per source that Update carries out in
 * 0.1 volume steps every 0.2 seconds. Sound effects play one-shot on a shared source, with clips
 * picked from arrays loaded from Resources by enum value. Game effects are muted during instant
 * turns or for tiles not in view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;



public class MusicPlayer : MonoBehaviour {
    #region Public Variables

    public static MusicPlayer Instance;

    /// <summary>
    /// Sources currently fading, each with its target mode; Update steps them and drops an entry
    /// once its target is reached.
    /// </summary>
    public Dictionary<AudioSource, FadeMode> dictAudioFade;

    public AudioSource sourceSoundFX;
    public AudioSource sourceMusicMenu;
    public AudioSource sourceMusicGame;

    #endregion
    #region Private Variables

    private AudioClip[] musicGame;
    private AudioClip[] musicMenu;
    private AudioClip[] sfxHit;
    private AudioClip[] sfxGame;
    private AudioClip[] sfxMenu;
    private AudioClip[] sfxCry1;
    private AudioClip[] sfxCry2;
    private float timeSinceLastFade;
    private List<AudioSource> sourcesToRemoveFromDict;

    #endregion
    #region Public Methods

    public MusicPlayer() { }

    private void Awake() {
        // Whenever more than one MusicManager-tagged object exists this one destroys itself;
        // otherwise it becomes Instance, persists across scene loads and loads every clip array.
        if (GameObject.FindGameObjectsWithTag("MusicManager").Length > 1) {
            Destroy(gameObject);
        } else {
            Instance = this;
            DontDestroyOnLoad(gameObject);
            dictAudioFade = new Dictionary<AudioSource, FadeMode>();
            sourceMusicGame.volume = 0f;
            sourceMusicMenu.volume = 0f;
            timeSinceLastFade = 0f;
            musicGame = Resources.LoadAll<AudioClip>("Music/Game");
            musicMenu = Resources.LoadAll<AudioClip>("Music/Menu");
            sfxHit = Resources.LoadAll<AudioClip>("SoundFX/Hits");
            sfxGame = Resources.LoadAll<AudioClip>("SoundFX/Game");
            sfxMenu = Resources.LoadAll<AudioClip>("SoundFX/Menu");
            sfxCry1 = Resources.LoadAll<AudioClip>("SoundFX/Cry1");
            sfxCry2 = Resources.LoadAll<AudioClip>("SoundFX/Cry2");
        }
    }

    private void Start() {
        sourceMusicMenu.clip = musicMenu[0];
        sourceMusicMenu.Play();
        // Setting time after Play starts each track at a random point in its first clip, so both
        // play together from the start, muted until faded in.
        sourceMusicMenu.time = UnityEngine.Random.Range(0f, musicMenu[0].length);
        sourceMusicGame.clip = musicGame[0];
        sourceMusicGame.Play();
        sourceMusicGame.time = UnityEngine.Random.Range(0f, musicGame[0].length);
    }

    private void Update() {
        timeSinceLastFade += Time.deltaTime;
        // Subtracting 0.2 rather than zeroing keeps leftover time, e.g. a 0.25 s total leaves 0.05
        // s toward the next tick.
        if (timeSinceLastFade > 0.2f) {
            timeSinceLastFade -= 0.2f;
            // Finished sources are collected and removed after the loop, because removing from
            // dictAudioFade while enumerating its keys throws.
            sourcesToRemoveFromDict = new List<AudioSource>();
            foreach (AudioSource source in dictAudioFade.Keys) {
                switch (dictAudioFade[source]) {
                    case FadeMode.FadeInHalfway:
                        if (source.volume < 0.5f) {
                            source.volume += 0.1f;
                        } else {
                            sourcesToRemoveFromDict.Add(source);
                        }
                        break;
                    // From volume 0, FadeIn takes about ten ticks, roughly 2 s, to reach 1.0;
                    // FadeInHalfway stops near 0.5 after about five.
                    case FadeMode.FadeIn:
                        if (source.volume < 1.0f) {
                            source.volume += 0.1f;
                        } else {
                            sourcesToRemoveFromDict.Add(source);
                        }
                        break;
                    case FadeMode.FadeOut:
                        if (source.volume > 0.0f) {
                            source.volume -= 0.1f;
                        } else {
                            sourcesToRemoveFromDict.Add(source);
                        }
                        break;
                }
            }

            foreach (AudioSource badSource in sourcesToRemoveFromDict) {
                dictAudioFade.Remove(badSource);
            }
        }
    }

    /// <summary>
    /// Overwriting both entries lets a new fade replace one still in progress; the change happens
    /// gradually in Update.
    /// </summary>
    public void FadeToMenuMusic() {
        dictAudioFade[sourceMusicMenu] = FadeMode.FadeIn;
        dictAudioFade[sourceMusicGame] = FadeMode.FadeOut;
    }

    public void FadeHalfwayToGameMusic() {
        dictAudioFade[sourceMusicMenu] = FadeMode.FadeOut;
        dictAudioFade[sourceMusicGame] = FadeMode.FadeInHalfway;
    }

    public void FadeToGameMusic() {
        dictAudioFade[sourceMusicMenu] = FadeMode.FadeOut;
        dictAudioFade[sourceMusicGame] = FadeMode.FadeIn;
    }

    #region "Sound Effect Methods"

    public void PlaySFXMenu(SoundEffect se) {
        sourceSoundFX.pitch = 1f;
        switch (se) {
            case SoundEffect.MenuClick:
            case SoundEffect.MenuHover:
            case SoundEffect.Alert:
                // Only these three values play, each using the menu clip at the index equal to its
                // enum value; any other value does nothing.
                sourceSoundFX.PlayOneShot(sfxMenu[(int) se]);
                break;
        }
    }

    public void PlaySFXGame(GameEventType se, Tile tile = null) {
        // Skipped during instant turns and when a given tile is not currently visible; a null tile
        // always plays. Hits pick a random sfxHit clip, other events index sfxGame by enum value.
        if (!Turn.isInstantTurn) {
            if (tile == null || tile.currentlyVisible) {
                switch (se) {
                    case GameEventType.Hit:
                        sourceSoundFX.PlayOneShot(sfxHit[UnityEngine.Random.Range(0, sfxHit.Length)]);
                        break;
                    default:
                        sourceSoundFX.PlayOneShot(sfxGame[(int) se]);
                        break;
                }
            }
        }
    }

    public void PlaySFXCry(CreatureSpecies name, LoudnessMode volume, Tile tile = null) {
        if (!Turn.isInstantTurn) {
            if (tile == null || tile.currentlyVisible) {
                AudioClip[] chosenCries = null;
                // Loud picks sfxCry2 and Normal sfxCry1, and the species' enum value selects the
                // clip.
                switch (volume) {
                    case LoudnessMode.Loud:
                        chosenCries = sfxCry2;
                        break;
                    case LoudnessMode.Normal:
                        chosenCries = sfxCry1;
                        break;
                }
                sourceSoundFX.PlayOneShot(chosenCries[(int)name]);
            }
        }
    }

    #endregion
    #endregion
}
