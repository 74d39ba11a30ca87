// Stand-in for Unity's UnityEngine.Object: the base of everything with a name.
namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }
}
