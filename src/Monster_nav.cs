using UnityEngine;
using UnityEngine.AI;

public class Monster_nav : MonoBehaviour
{
    //포션 먹으면 멈춤, 책 미션 끝나면 추적
    public bool isDie = false;
    public bool traceCheck = false;

    //쫓아갈 플레이어
    public Transform player;

    void Update()
    {
        CheckMonsterSt();
    }

    //추적중이고 살아있으면 플레이어에게 이동
    public void CheckMonsterSt()
    {
        if (traceCheck && !isDie)
        {
            GetComponent<NavMeshAgent>().SetDestination(player.position);
        }
    }
}
