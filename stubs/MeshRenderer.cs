// Stand-in for Unity's UnityEngine.MeshRenderer: draws nothing, keeps its material.
namespace UnityEngine
{
    public class MeshRenderer : Behaviour
    {
        public Material material;
    }
}
