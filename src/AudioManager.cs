/*
 * PlayBGM puts bgmList[bgmID] on the object's AudioSource and plays it; an id outside the list
 * throws.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : ManagerBase<AudioManager>
{
    public List<AudioClip> bgmList = new List<AudioClip>();

    public void PlayBGM(int bgmID)
    {
        AudioSource source = GetComponent<AudioSource>();
        source.clip = bgmList[bgmID];
        source.Play();
    }
}
