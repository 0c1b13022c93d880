using UnityEngine;

/// <summary>
/// Plays the background music (Resources/Sound/&lt;BGMType&gt;) on one looping source kept across
/// scenes.
/// </summary>
public class SoundMgr : PureSingleton<SoundMgr>
{
    private AudioSource bgSource;

    public void PlayBgMusic(BGMType type)
    {
        if (bgSource == null)
        {
            GameObject go = new GameObject("SoundMgr");
            Object.DontDestroyOnLoad(go);
            bgSource = go.AddComponent<AudioSource>();
            bgSource.loop = true;
        }
        bgSource.clip = Resources.Load<AudioClip>("Sound/" + type);
        bgSource.Play();
    }
}
