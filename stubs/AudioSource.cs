// Stand-in for Unity's UnityEngine.AudioSource: there is no sound device, it keeps its state.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
