/*
 * Fades the attached Image from clear to opaque black over about one second of frame time through
 * a coroutine, and holds three static floor flags shared by every instance.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Fade_main : MonoBehaviour
{
    //층 스테이지 시작 체크, 끝나면 끔
    public static bool floor_check1 = false;
    public static bool floor_check2 = false;
    public static bool floor_check3 = false;

    //마지막 화면 페이드아웃
    public void FadeOutLast()
    {
        StartCoroutine(FadeOut());
    }
    IEnumerator FadeOut()
    {
        Image fade = GetComponent<Image>();
        //투명에서 검정으로 1초
        for (float alpha = 0f; alpha < 1f; alpha += Time.deltaTime)
        {
            fade.color = new Color(0, 0, 0, alpha);
            yield return null;
        }
        fade.color = new Color(0, 0, 0, 1);
    }
}
