using UnityEngine;

//책 열쇠를 일찍 집으면 켜지는 책 몬스터
public class BookMonster : MonoBehaviour
{
}
