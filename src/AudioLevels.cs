/*
 * Passes a decibel value unchanged to a named exposed parameter of one AudioMixer, with separate
 * public setters for music, sound effects and overall volume.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Audio;

public class AudioLevels : MonoBehaviour
{
    public AudioMixer MasterMixer;

    public void SetMusicVolume (float volumeDb)
    {
        MasterMixer.SetFloat("musicVolume", volumeDb);
    }

    public void SetSoundEffectVolume(float volumeDb)
    {
        MasterMixer.SetFloat("sfxVolume", volumeDb);
    }

    public void SetVolume(float volumeDb)
    {
        MasterMixer.SetFloat("Volume", volumeDb);
    }

}
