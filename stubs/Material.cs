// Stand-in for Unity's UnityEngine.Material: only a name, there is no renderer.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
