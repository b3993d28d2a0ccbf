/*
 * Creates one AudioSource per configured Sound on this object and plays sounds by name, with one
 * shared instance kept across scene loads. Awake copies each entry's clip, volume, pitch and loop
 * onto its new source. It then starts the first entry. Play finds an entry by exact name and
 * starts its source.
 */
using UnityEngine;


[System.Serializable]
public class Sound
{
    public string name;

    public AudioClip clip;

    [Range(0, 200)]
    public float volume;
    [Range(.1f, 50f)]
    public float pitch;
    public bool loop;

    /// <summary>
    /// Filled in by Awake, so it is hidden from the inspector.
    /// </summary>
    [HideInInspector]
    public AudioSource source;
}

public class AudioManager : MonoBehaviour
{
    public GameManager gameManager;
    public Sound[] sounds;
    public bool mute;

    public static AudioManager instance;

    void Awake()
    {
        // When gameManager.mute is set, Awake returns here, so no AudioSource is created and
        // instance stays unset. Otherwise the first sound plays once the sources below exist.
        if (gameManager.mute)
        {
            return;
        }

        if (instance == null)
            instance = this;
        else
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);

        foreach (Sound s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;

            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
            s.source.playOnAwake = false;
        }

        // Needs at least one entry in sounds, or indexing throws.
        sounds[0].source.Play();
    }

    public void Play(string name)
    {
        // Array.Find returns the first entry whose name matches exactly and case-sensitively, or
        // null when none does.
        Sound s = System.Array.Find(sounds, sound => sound.name == name);

        if (s == null)
        {
            Debug.LogWarning("Cant Find Sound: " + name);
            return;
        }

        s.source.Play();
    }
}
