// 유니티 씬 대신: RaycastMain이 쓰는 오브젝트를 코드로 만든다
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scene
{
    //오브젝트마다 x 2칸씩 떨어뜨려 한번에 하나만 보이게
    static int slot;

    //씬을 새로 만들고 플레이어의 RaycastMain을 돌려준다
    public static RaycastMain Load()
    {
        // Clearing first matters because every GameObject constructor appends to Engine.objects;
        // resetting slot makes a repeated Load lay objects out from x = 0 again.
        Engine.objects.Clear();
        slot = 0;
        // Player takes slot 0 (x = 0) and the camera, its child, slot 1 (x = 2), so the camera
        // moves with the player.
        GameObject player = Make("Player", null);
        RaycastMain main = player.AddComponent<RaycastMain>();
        main.Player_ob = player;
        main.mainCamera = Make("Main Camera", player).AddComponent<Camera>();
        main.Hand_ob = Hidden("Hand", null);

        //4층 비커
        main.stage4Ob = Make("Stage4", null);
        // Any tag other than Untagged makes Make add a BoxCollider, the only thing Physics.Raycast
        // can hit.
        main.ice_ob = Make("Ice", main.stage4Ob, "Item");
        main.ice_ob.AddComponent<Rigidbody>();
        main.ice_ob.AddComponent<MeshRenderer>();
        Make("Lighter", main.stage4Ob, "Item");
        Make("Key_Room", main.stage4Ob, "Item");
        main.next_stage_key = Make("Key_Stage3", main.stage4Ob, "Item");
        // With its collider disabled, the raycast passes through this key until some script
        // enables the collider.
        main.next_stage_key.GetComponent<BoxCollider>().enabled = false;
        main.Beaker_ob = Make("Beaker", main.stage4Ob, "Mission");
        main.ice_ob_position = Make("IcePosition", main.Beaker_ob);
        main.fire_ob = Hidden("Fire", main.Beaker_ob);
        main.item_list_4 = Icons("Ice", "Lighter", "Key_Room", "Key_Stage3");

        //3층 미술관, 정물 퍼즐
        main.stage3Ob = Hidden("Stage3", null);
        foreach (string item in new[] { "Key_Room3", "Item_3_1", "Item_3_2", "Item_3_3", "Item_3_4" })
        {
            Make(item, main.stage3Ob, "Item");
        }
        Make("ArtWall", main.stage3Ob, "Mission2");
        main.Art_m = new Material { name = "Art" };
        GameObject[] frames = Enumerable.Range(1, 4).Select(i => Make("ArtFrame" + i, main.stage3Ob)).ToArray();
        foreach (GameObject frame in frames)
        {
            frame.AddComponent<MeshRenderer>().material = new Material { name = "Blank" };
        }
        // item_list_3 mixes Image icons with the four frames, which carry only a MeshRenderer.
        main.item_list_3 = Icons("Key_Room3", "Item_3_1", "Item_3_2", "Item_3_3", "Item_3_4").Concat(frames).Concat(Icons("NextStageKey3")).ToArray();
        main.MissionStage3_ob = Hidden("MissionStage3", main.stage3Ob);
        foreach (string item in new[] { "Book", "Bottle", "Fruit", "Flowerpot" })
        {
            Make(item, main.MissionStage3_ob, "Item");
            // Each X_position carries the Mission3 tag and so a collider, with a hidden X_placed
            // child beneath it.
            Hidden(item + "_placed", Make(item + "_position", main.MissionStage3_ob, "Mission3"));
        }
        main.NextStageKey = Hidden("NextStageKey3", main.MissionStage3_ob, "Item");
        // These camera children keep their slot's world x when made, then follow the camera as it
        // moves.
        main.book_camera_ob = Hidden("BookCamera", main.mainCamera.gameObject);
        main.bootle_camera_ob = Hidden("BottleCamera", main.mainCamera.gameObject);
        main.fruit_camera_ob = Hidden("FruitCamera", main.mainCamera.gameObject);
        main.flowerpot_camera_ob = Hidden("FlowerpotCamera", main.mainCamera.gameObject);

        //2층 간호사방
        main.stage2Ob = Hidden("Stage2", null);
        foreach (string item in new[] { "Potion1", "Potion2", "Potion3", "Scissors", "BookKey" })
        {
            Make(item, main.stage2Ob, "Item");
        }
        main.NursingRoomMonster2 = Make("NursingRoomMonster2", main.stage2Ob, "Mission4");
        main.NursingRoomMonster2_2 = Hidden("NursingRoomMonster2_2", main.stage2Ob);
        main.BookMonsterOb = Make("BookMonster", main.stage2Ob);
        main.BookMonsterOb.AddComponent<Animator>();
        main.BookMonsterOb.AddComponent<BookMonster>().enabled = false;
        main.item_list_2 = Icons("Potion1", "Potion2", "Potion3", "Scissors", "BookKey");

        //1층 도서관
        main.stage1Ob = Hidden("Stage1", null);
        // Potion1 appears twice here and also in Stage2; a search by name, as show does, returns
        // the first created, the Stage2 one.
        foreach (string item in new[] { "MissionBook", "LibraryBook1", "LibraryBook2", "Potion1", "Potion1", "Crystal1", "Crystal2", "Crystal3", "Crystal4", "Pot", "FinishDoor1", "FinishDoor2" })
        {
            GameObject ob = Make(item, main.stage1Ob, "Mission5");
            if (item.StartsWith("LibraryBook"))
            {
                // Layer 15 goes only on the two library books; Physics.Raycast here takes no layer
                // mask, so it doesn't filter by it.
                ob.layer = 15;
                ob.AddComponent<Animator>().enabled = false;
            }
        }
        main.LastDoor = Make("LastDoor", main.stage1Ob);
        main.LastDoor.AddComponent<AudioSource>();
        main.LastDoor.AddComponent<Animator>().enabled = false;
        main.LastGame = Make("LastGame", main.stage1Ob);
        main.LastGame.AddComponent<Animator>().enabled = false;
        main.LastGame2 = Make("LastGame2", main.stage1Ob);
        // LastGame2 stays Untagged, so its collider is added here by hand.
        main.LastGame2.AddComponent<BoxCollider>();
        main.item_list_1 = Icons("Crystal1", "Crystal2", "Crystal3", "Crystal4", "Pot");

        //층별 몬스터, 마지막 몬스터 4마리
        main.Monster4 = Make("Monster4", null);
        main.Monster3 = Hidden("Monster3", null);
        main.MonsterPiano = Hidden("MonsterPiano", null);
        main.Monster2 = Hidden("Monster2", null);
        main.LastMonsterList = Hidden("LastMonsterList", null);
        GameObject[] monsters = Enumerable.Range(1, 4).Select(i => Make("LastMonster" + i, main.LastMonsterList)).ToArray();
        foreach (GameObject monster in monsters)
        {
            // += reads the world position and writes it back through the parent, so each monster
            // ends 20 units further along z than its slot.
            monster.transform.position += new Vector3(0, 0, 20);
            monster.AddComponent<AudioSource>();
            monster.AddComponent<NavMeshAgent>();
            monster.AddComponent<Animator>();
            // Agent speed is left at 0 and LastMonsterList is hidden, so no monster moves while
            // either stays so.
            monster.AddComponent<Monster_nav>().player = player.transform;
        }
        main.LastMonster1 = monsters[0];
        main.LastMonster2 = monsters[1];
        main.LastMonster3 = monsters[2];
        main.LastMonster4 = monsters[3];

        //UI
        main.helpMessage = Hidden("HelpMessage", null);
        main.helpMessage.AddComponent<Text>();
        main.HelpUI = Make("HelpUI", null);
        HelpPlayUI help = main.HelpUI.AddComponent<HelpPlayUI>();
        help.helpStage1 = Hidden("HelpStage1", main.HelpUI);
        help.helpStage2 = Hidden("HelpStage2", main.HelpUI);
        help.helpStage3 = Hidden("HelpStage3", main.HelpUI);
        main.Fade_ob = Make("Fade", null);
        // The fade image starts fully transparent black; Fade_main only raises its alpha.
        main.Fade_ob.AddComponent<Image>().color = new Color(0, 0, 0, 0);
        main.Fade_ob.AddComponent<Fade_main>();
        return main;
    }

    //자리에 놓인 오브젝트, 태그가 있으면 콜라이더도
    static GameObject Make(string name, GameObject parent, string tag = "Untagged")
    {
        GameObject ob = new GameObject(name) { tag = tag };
        ob.transform.parent = parent?.transform;
        // slot++ gives the nth object world x = 2n; under a parent the setter stores the
        // difference from the parent's position as local.
        ob.transform.position = new Vector3(slot++ * 2, 0, 0);
        if (tag != "Untagged") ob.AddComponent<BoxCollider>();
        return ob;
    }

    static GameObject Hidden(string name, GameObject parent, string tag = "Untagged")
    {
        GameObject ob = Make(name, parent, tag);
        // Hiding after Make means hidden objects still use a slot and keep any collider, which
        // only becomes hittable once they are active.
        ob.SetActive(false);
        return ob;
    }

    //인벤토리 아이콘, 이미지는 꺼둔다
    static GameObject[] Icons(params string[] items)
    {
        // ToArray runs the lazy Select now, so icons are created, and take slots, in argument
        // order.
        return items.Select(item =>
        {
            GameObject icon = Make("Icon_" + item, null);
            // Icons start with Image disabled, so Program's status lists an item only after a
            // script enables it.
            icon.AddComponent<Image>().enabled = false;
            return icon;
        }).ToArray();
    }
}
