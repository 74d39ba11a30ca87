/*
 * Each public method activates one floor's help panel and deactivates the other two through a
 * shared helper; all three panel fields must be assigned, or SetActive throws.
 */
using UnityEngine;

public class HelpPlayUI : MonoBehaviour
{
    //층별 도움말 패널
    public GameObject helpStage1;
    public GameObject helpStage2;
    public GameObject helpStage3;

    public void HelpStage1()
    {
        ShowHelp(helpStage1);
    }
    public void HelpStage2()
    {
        ShowHelp(helpStage2);
    }
    public void HelpStage3()
    {
        ShowHelp(helpStage3);
    }

    //해당 층 도움말만 켜기
    void ShowHelp(GameObject help)
    {
        helpStage1.SetActive(help == helpStage1);
        helpStage2.SetActive(help == helpStage2);
        helpStage3.SetActive(help == helpStage3);
    }
}
