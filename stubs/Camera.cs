// Stand-in for Unity's UnityEngine.Camera: it only casts its centre ray.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        //화면 중앙: 카메라 위치에서 앞으로
        public Ray ViewportPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
    }
}
