// Stand-in for Unity's UnityEngine.BoxCollider: a box around its object's position, met by Physics.Raycast.
namespace UnityEngine
{
    public class BoxCollider : Behaviour
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }
}
