// Stand-in for Unity's UnityEngine.RaycastHit: transform stays null when nothing is hit.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Transform transform;
        public Vector3 point;
    }
}
