using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Plays sound effects from Resources through one AudioSource on the managers' object.
    /// </summary>
    public class SoundManager : Manager
    {
        AudioSource audioSource;

        void Awake()
        {
            audioSource = gameObject.AddComponent<AudioSource>();
        }

        /// <summary>
        /// Plays the clip at the Resources path (without extension) once.
        /// </summary>
        public void playEffest(string path)
        {
            AudioClip clip = Resources.Load(path) as AudioClip;
            audioSource.PlayOneShot(clip);
        }
    }
}
