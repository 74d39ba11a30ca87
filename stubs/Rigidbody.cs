// Stand-in for Unity's UnityEngine.Rigidbody: there is no physics simulation.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic;
    }
}
