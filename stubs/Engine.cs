// Stand-in for Unity's player loop: the objects of the scene and the frame that runs them.
using System;
using System.Collections.Generic;
using UnityEngine.AI;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        //한 프레임: 시간, Update, 에이전트 이동, 코루틴, LateUpdate
        public static void Frame(float step)
        {
            Time.deltaTime = step;
            Time.time += step;
            Each<MonoBehaviour>(b => b.Call("Update"));
            Each<NavMeshAgent>(agent => agent.Move());
            Each<MonoBehaviour>(b => b.StepCoroutines());
            Each<MonoBehaviour>(b => b.Call("LateUpdate"));
        }

        //켜진 오브젝트의 켜진 컴포넌트마다
        static void Each<T>(Action<T> action) where T : Behaviour
        {
            foreach (GameObject ob in objects.ToArray())
            {
                foreach (T behaviour in ob.GetComponents<T>())
                {
                    if (ob.activeInHierarchy && behaviour.enabled) action(behaviour);
                }
            }
        }
    }
}
