// Stand-in for Unity's UnityEngine.WaitForSeconds: a coroutine waits that much Time.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
