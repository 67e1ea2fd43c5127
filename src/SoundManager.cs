/*
 * Plays background music on one AudioSource kept on this object, and sound effects as separate
 * sources. Clips load from Resources under 'sound/' through a cache keyed by path. Two flags gate
 * effects and music separately. Turning music off pauses the source; turning it on resumes it, or
 * starts the last requested track if none has played yet. PlayNewSound names each temporary object
 * after its sound so that StopSound can later find and destroy it by that name.
 */
using UnityEngine;
using System.Collections;

public class SoundManager : MonoBehaviour
{
    private AudioSource audio;
    /// <summary>
    /// Becomes true once PlayBacksound has started a track; while it is false, resuming music
    /// starts the remembered track instead of only unpausing.
    /// </summary>
    private bool isFirstPlay;
    private Hashtable sounds = new Hashtable();
    private string backSoundName = string.Empty;
    public bool m_bIsCanPlaySound = true;
    public bool m_bIsCanPlayBackground = true;


    // Use this for initialization
    void Start() {
        // Reuses an AudioSource on this object or adds one; PlayBacksound uses it without a null
        // check, so Start must have run first.
        audio = GetComponent<AudioSource>();
        if (audio == null)
        {
            audio = gameObject.AddComponent<AudioSource>();
        }
        isFirstPlay = false;

    }
    /// <summary>
    /// Ignores null clips and keys already present, so a failed load is not cached and is retried
    /// on the next request.
    /// </summary>
    private void Add(string key, AudioClip value)
    {

        if (sounds[key] != null || value == null)
        {
            return;
        }
        sounds.Add(key, value);
    }

    private AudioClip Get(string key)
    {
        if (sounds[key] == null)
        {
            return null;
        }
        return sounds[key] as AudioClip;
    }
    public AudioClip LoadAudioClip(string path)
    {
        AudioClip clip = Get(path);
        if (clip == null)
        {
            // A missing key reads as null from the Hashtable, so the first request for a path
            // loads from Resources and caches the clip under that path.
            clip = (AudioClip)Resources.Load("sound/" + path, typeof(AudioClip));
            Add(path, clip);
        }
        return clip;
    }

    public bool CanPlayBackSound()
    {
        return true;
    }
    public void PlayBacksound(string name,bool canPlay = true)
    {
        // The name is kept even while music is off, so turning music back on can start it.
        backSoundName = name;
        if(m_bIsCanPlayBackground == false)
        {
            return;
        }
        // A request counts as the current track when the playing clip's name occurs inside the
        // requested name: with clip 'bg' playing, 'bg2' is treated as the same and keeps playing.
        // With canPlay false the source stops and clears the clip instead.
        if(audio.clip != null && name.IndexOf(audio.clip.name) > -1)
        {
            if(canPlay == false)
            {
                audio.Stop();
                audio.clip = null;
            }
            return;
        }
        if(canPlay)
        {
            audio.volume = 0.1f;
            audio.loop = true;
            audio.clip = LoadAudioClip(name);
            audio.Play();
            isFirstPlay = true;
        }else
        {
            audio.Stop();
            audio.clip = null;
        }
    }
    public void SetBackSoundVolume(float fValue)
    {
        if(audio != null)
        {
            audio.volume = fValue;
        }
    }
    public void PauseBackSound(bool isPause = true)
    {
        Debug.Log("PauseBackSound");
        if(audio != null)
        {
            Debug.Log("PauseBackSound 00" + isPause);
            if (isPause)
            {
                audio.Pause();
            }else
            {
                audio.UnPause();
            }        
        }
        // Resuming before any track has started plays the remembered name from the beginning.
        if(isPause == false && isFirstPlay == false)
        {
            PlayBacksound(backSoundName, true);
        }
    }

    public bool CanPlaySoundEffect()
    {
        return m_bIsCanPlaySound;
    }
    public void Play(AudioClip clip, Vector3 position)
    {
        if (!CanPlaySoundEffect())
        {
            return;
        }
        AudioSource.PlayClipAtPoint(clip, position);
    }



    public void PlaySound(string name)
    {

        // This name is dropped before anything is logged or loaded.
        if(name == "-9999")
        {
            return;
        }
        Debug.Log("PlaySound name = " + name);
        if(!CanPlaySoundEffect())
        {
            return;
        }
        AudioClip clip = LoadAudioClip(name);
        if (clip != null)
        {
            // Sets the name of the cached clip object, which is shared by every later load of this
            // path.
            clip.name = name;
            AudioSource.PlayClipAtPoint(clip, Vector3.zero);
        }
    }
    public void PlayNewSound(string name, bool isLoop = false)
    {
        if (!CanPlaySoundEffect())
        {
            return;
        }
        AudioClip clip = LoadAudioClip(name);
        if (clip != null)
        {
            clip.name = name;
            PlayClipAtPoint(clip, name, isLoop);
        }
    }


    /// <summary>
    /// Plays a fully 3D source at the origin on a new object named after the sound. A non-looping
    /// object is destroyed after clip length times timeScale, with timeScale floored at 0.01: a 2 s
    /// clip at timeScale 0.5 gets a 1 s delay. Looping objects stay until StopSound.
    /// </summary>
    private AudioSource PlayClipAtPoint(AudioClip clip, string name, bool isLoop)
    {
        GameObject go = new GameObject(name);
        go.transform.position = Vector3.zero;
        AudioSource source = (AudioSource)go.AddComponent(typeof(AudioSource));
        source.clip = clip;
        source.spatialBlend = 1.0f;
        source.volume = 1.0f;
        source.loop = isLoop;
        source.Play();
        if (!isLoop)
        {
            GameObject.Destroy(go, clip.length * ((Time.timeScale >= 0.01f) ? Time.timeScale : 0.01f));
        }
        return source;
    }

    /// <summary>
    /// Searches the whole scene by name, so it destroys one match per call, and that match need not
    /// come from PlayNewSound.
    /// </summary>
    public void StopSound(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go != null)
        {
            GameObject.Destroy(go);
        }
    }

    public void StopAllSounds()
    {
        
    }

    public bool IsCanPlaySound
    {
        set
        {
            m_bIsCanPlaySound = value;
        }
        get
        {
            return m_bIsCanPlaySound;
        }
    }

    public bool IsCanPlayBackground
    {
        set
        {
            // Turning music on calls PauseBackSound(false), which unpauses the source or starts
            // the remembered track; turning it off pauses the source.
            m_bIsCanPlayBackground = value;
            if (m_bIsCanPlayBackground)
            {
                PauseBackSound(false);
            }
            else
            {
                PauseBackSound(true);
            }
        }
        get
        {
            return m_bIsCanPlayBackground;
        }
    }
    public void ChangePlaySoundState()
    {
        IsCanPlaySound = !IsCanPlaySound;
    }
    public void ChangePlayBackgroundState()
    {
        IsCanPlayBackground = !IsCanPlayBackground;
    }
    public void ResetData()
    {
        StopSound(SoundType.strPropRoleSprint);
    }
}
