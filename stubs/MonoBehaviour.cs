// Stand-in for Unity's UnityEngine.MonoBehaviour: scripts, their Update and LateUpdate, and coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        //돌고있는 코루틴과 다음에 깨어날 시간
        readonly List<(IEnumerator routine, float wake)> routines = new List<(IEnumerator, float)>();

        //첫 yield 까지 바로 돌리고, 그 뒤는 한 프레임에 한 걸음
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
                routines.Add((routine, Time.time + wait));
            }
        }

        internal void StepCoroutines()
        {
            foreach (var r in routines.ToArray())
            {
                if (Time.time >= r.wake)
                {
                    routines.Remove(r);
                    StartCoroutine(r.routine);
                }
            }
        }

        //유니티처럼 이름으로 찾아 부른다
        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }
}
