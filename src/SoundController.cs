/*
 * Plays a sound effect by clip name through one shared instance, which is found in the scene on
 * first use.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
    //自身のインスタンス
    protected static SoundController mInstance;

    //効果音(シーンで設定)
    public AudioClip[] seClips;

    //FlagControllerと同じく、Sceneから自身を探す
    public static SoundController Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = (SoundController)FindObjectOfType(typeof(SoundController));
            }
            return mInstance;
        }
    }

    public void PlaySE(string _name)
    {
        foreach (var clip in seClips)
        {
            // Every clip with a matching name plays; an unknown name plays nothing.
            if (clip.name == _name) { GetComponent<AudioSource>().PlayOneShot(clip); }
        }
    }
}
