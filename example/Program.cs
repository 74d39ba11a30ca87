// 유니티 대신: 씬을 불러와 프레임을 돌리고, 한 줄씩 입력한 명령으로 보고 버튼을 누른다
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    //한 프레임 시간 (초)
    public const float STEP = 0.125f;

    public static void Main()
    {
        // Builds the scene once; every input line then runs against the same RaycastMain until
        // ReadLine returns null at end of input.
        RaycastMain main = Scene.Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(main, line));
        }
    }

    //look NAME, wait SECONDS, show NAME, 그 밖의 단어는 RaycastMain의 버튼 함수
    public static string Run(RaycastMain main, string line)
    {
        // Splitting into at most two parts keeps everything after the first space as the name; an
        // empty line gives the single word "", which reaches the method branch and prints "no
        // method ".
        string[] words = line.Trim().Split(' ', 2);
        string name = words.Length > 1 ? words[1] : "";
        if (words[0] == "look")
        {
            // Find sees only objects active in the hierarchy, so things under a hidden stage are
            // reported missing, while show searches Engine.objects directly.
            GameObject target = GameObject.Find(name);
            if (target == null) return "no active object " + name;
            //바로 앞에서 바라보기
            main.mainCamera.transform.position = target.transform.position - new Vector3(0, 0, 1);
            Engine.Frame(STEP);
        }
        else if (words[0] == "wait")
        {
            // The bound is parsed again on every pass; "wait 1" runs eight frames of 0.125 s,
            // "wait 0" runs none, and a non-number throws.
            for (float time = 0f; time < float.Parse(name); time += STEP)
            {
                Engine.Frame(STEP);
            }
        }
        else if (words[0] == "show")
        {
            GameObject ob = Engine.objects.Find(g => g.name == name);
            if (ob == null) return "no object " + name;
            string text = name + ": active " + OnOff(ob.activeSelf) + ", at " + ob.transform.position;
            foreach (Component component in ob.GetComponents<Component>())
            {
                text += ", " + component.GetType().Name + (component is Behaviour behaviour ? " " + OnOff(behaviour.enabled) : "");
                if (component is Image image) text += " alpha " + image.color.a;
            }
            return text;
        }
        else
        {
            // Only public, parameterless instance methods declared on RaycastMain itself are
            // found, with exact case, so inherited methods such as StartCoroutine are out of
            // reach.
            MethodInfo method = typeof(RaycastMain).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (method == null) return "no method " + words[0];
            method.Invoke(main, null);
            Engine.Frame(STEP);
        }
        //손, 켜진 아이템, 도움말
        var items = main.item_list_4.Concat(main.item_list_3).Concat(main.item_list_2).Concat(main.item_list_1)
            .Where(icon => icon.GetComponent<Image>()?.enabled == true).Select(icon => icon.name.Substring(5));
        // Substring(5) strips the "Icon_" prefix; the art frames in item_list_3 have no Image, so
        // the null check drops them before Substring runs.
        string status = "hand " + OnOff(main.Hand_ob.activeSelf) + " | items: " + string.Join(", ", items);
        if (main.helpMessage.activeSelf) status += " | help: " + main.helpMessage.GetComponent<Text>().text;
        return status;
    }

    static string OnOff(bool on) => on ? "on" : "off";
}
