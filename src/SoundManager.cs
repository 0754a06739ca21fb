/*
 * Plays music on one AudioSource and effects as one-shots on another, each public method naming a
 * clip. Both paths check GameConfig.isSound at call time. Turning sound off therefore blocks new
 * plays, but music already playing goes on until OffBGMusic. OnBGMusic does not restart music that
 * is already playing, and the static instance is set in Awake.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    // the music
    public AudioSource source;
    public AudioSource effects;

    public AudioClip title;
    public AudioClip buttonPlay;
    public AudioClip coin;
    public AudioClip thanks;
    public AudioClip best;
    public AudioClip fireworks;

    void Awake()
    {
        instance = this;
    }

    public void OnBGMusic()
    {
        if (GameConfig.instance.isSound && !source.isPlaying)
            source.Play();
    }

    public void OffBGMusic()
    {
        source.Stop();
    }

    public void ReadTitle()
    {
        Play(title);
    }

    public void ButtonPlayer()
    {
        Play(buttonPlay);
    }

    public void CoinTick()
    {
        Play(coin);
    }

    public void ThanksPurchase()
    {
        Play(thanks);
    }

    public void Best()
    {
        Play(best);
    }

    public void Fireworks()
    {
        Play(fireworks);
    }

    void Play(AudioClip clip)
    {
        if (GameConfig.instance.isSound)
            effects.PlayOneShot(clip);
    }
}
