// Stand-in for UnityEngine.AudioSource and AudioClip: nothing is heard. A clip is a blank
// placeholder (Resources.Load makes one for a .wav file); playing it is logged.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("AudioSource plays " + clip.name);
        }
    }
}
