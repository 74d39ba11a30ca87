// Stand-in for Unity's UnityEngine.Physics: a ray against the box colliders of the scene.
using System;

namespace UnityEngine
{
    public static class Physics
    {
        //켜진 콜라이더 중 레이가 maxDistance 안에서 처음 닿는 것
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            float nearest = maxDistance;
            foreach (GameObject ob in Engine.objects)
            {
                BoxCollider box = ob.GetComponent<BoxCollider>();
                if (box == null || !box.enabled || !ob.activeInHierarchy)
                {
                    continue;
                }
                // Boxes here are axis-aligned at the object's position, without rotation or scale,
                // and a ray starting inside one hits at distance 0, which Unity's Raycast doesn't
                // report.
                float distance = Enter(ray, ob.transform.position, box.size);
                if (distance <= nearest)
                {
                    nearest = distance;
                    hit.transform = ob.transform;
                    hit.point = ray.origin + ray.direction * distance;
                }
            }
            return hit.transform != null;
        }

        //레이가 상자에 들어가는 거리, 안 닿으면 무한대
        static float Enter(Ray ray, Vector3 centre, Vector3 size)
        {
            float near = 0f, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float from = ray.origin[i] - centre[i], half = size[i] / 2;
                if (ray.direction[i] == 0)
                {
                    if (Math.Abs(from) > half) return float.PositiveInfinity;
                    continue;
                }
                float t1 = (-half - from) / ray.direction[i], t2 = (half - from) / ray.direction[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : float.PositiveInfinity;
        }
    }
}
