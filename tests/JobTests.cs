// 게임의 일마다 짧은 테스트: 시작 프로그램처럼 씬을 불러와 명령으로 플레이한다
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    /// <summary>
    /// xUnit builds a new JobTests for every Fact, so each test plays its own freshly loaded scene
    /// through this field.
    /// </summary>
    readonly RaycastMain main = Scene.Load();

    //명령을 차례로 돌리고 마지막 상태줄을 돌려준다
    string Play(params string[] lines) => Play(main, lines);

    /// <summary>
    /// Only the status of the last command is returned and earlier ones are dropped; with no lines
    /// the result is the empty string.
    /// </summary>
    static string Play(RaycastMain main, string[] lines)
    {
        string status = "";
        foreach (string line in lines)
        {
            status = Program.Run(main, line);
        }
        return status;
    }

    /// <summary>
    /// Searches every object of the scene, inactive ones included, so hidden objects can still be
    /// checked; List.Find gives null when no name matches.
    /// </summary>
    static GameObject Ob(string name) => Engine.objects.Find(g => g.name == name);

    /// <summary>
    /// An icon counts as lit by its Image being enabled, not by its GameObject being active.
    /// </summary>
    static bool Lit(GameObject icon) => icon.GetComponent<Image>().enabled;

    /// <summary>
    /// The order 1 to 4 is kept, and Agents follows the same order.
    /// </summary>
    GameObject[] Monsters => new[] { main.LastMonster1, main.LastMonster2, main.LastMonster3, main.LastMonster4 };

    NavMeshAgent[] Agents => Monsters.Select(monster => monster.GetComponent<NavMeshAgent>()).ToArray();

    [Fact]
    public void HandShowsOnItemAndMissionOnly()
    {
        // The hand shows on pickable items, but not on LastGame2 while the first floor is shown,
        // nor on Monster4.
        Assert.StartsWith("hand on", Play("look Ice"));
        Assert.StartsWith("hand on", Play("look Beaker"));
        Assert.StartsWith("hand off", Play("Stage1Ob", "look LastGame2"));
        Assert.StartsWith("hand off", Play("look Monster4"));
    }

    [Fact]
    public void Floor4BeakerMeltsIceAndFreesKey()
    {
        // The beaker alone does nothing: the fire stays off and the beaker stays clickable.
        Play("look Beaker", "itemPickUp");
        Assert.False(main.fire_ob.activeSelf);
        Assert.True(main.Beaker_ob.GetComponent<BoxCollider>().enabled);

        Play("look Ice", "itemPickUp", "look Lighter", "itemPickUp", "look Beaker", "itemPickUp");
        // With the ice and the lighter picked first, the beaker lights the fire and stops being
        // clickable.
        Assert.True(main.fire_ob.activeSelf);
        Assert.False(main.Beaker_ob.GetComponent<BoxCollider>().enabled);
        // At 1.5 seconds the ice is still drawn and by 2 seconds it is gone, so the melt ends
        // between those times and frees the key.
        Play("wait 1.5");
        Assert.True(main.ice_ob.GetComponent<MeshRenderer>().enabled);
        Play("wait 0.5");
        Assert.False(main.ice_ob.GetComponent<MeshRenderer>().enabled);
        Assert.EndsWith("items: Key_Stage3", Play("look Key_Stage3", "itemPickUp"));
    }

    [Fact]
    public void Floor3GalleryNeedsAllFourPieces()
    {
        // Three pieces are not enough: using ArtWall then leaves the mission off.
        Play("Stage3Ob", "look Item_3_1", "itemPickUp", "look Item_3_2", "itemPickUp", "look Item_3_3", "itemPickUp", "look ArtWall", "itemPickUp");
        Assert.False(main.MissionStage3_ob.activeSelf);
        Play("look Item_3_4", "itemPickUp", "look ArtWall", "itemPickUp");
        // Entries 5 to 8 of item_list_3 are the four frames that get the art material.
        Assert.All(main.item_list_3.Skip(5).Take(4), frame => Assert.Same(main.Art_m, frame.GetComponent<MeshRenderer>().material));
        Assert.True(main.MissionStage3_ob.activeSelf);
    }

    [Fact]
    public void Floor3PuzzlePlacesEachObjectAtItsOwnPlace()
    {
        // The mission is switched on directly so the puzzle can be played without the gallery
        // steps.
        main.MissionStage3_ob.SetActive(true);
        Play("Stage3Ob", "look Book", "itemPickUp", "look Bottle", "itemPickUp");
        // While the book is carried, picking the bottle is refused and the bottle stays in the
        // scene.
        Assert.True(Ob("Bottle").activeSelf);
        // A wrong place puts the carried book back, closes its camera and places nothing.
        Play("look Fruit_position", "itemPickUp");
        Assert.True(Ob("Book").activeSelf);
        Assert.False(main.book_camera_ob.activeSelf);
        Assert.False(Ob("Fruit_placed").activeSelf);

        foreach (string item in new[] { "Book", "Bottle", "Fruit", "Flowerpot" })
        {
            // Checked before each placement, so the key stays hidden until the fourth object is in
            // its own place.
            Assert.False(main.NextStageKey.activeSelf);
            Play("look " + item, "itemPickUp", "look " + item + "_position", "itemPickUp");
            Assert.True(Ob(item + "_placed").activeSelf);
        }
        Assert.True(main.NextStageKey.activeSelf);
        Assert.EndsWith("items: NextStageKey3", Play("look NextStageKey3", "itemPickUp"));
    }

    [Fact]
    public void Floor2NursingMonsterNeedsFourItems()
    {
        // Three potions without the scissors leave the nursing monster unchanged.
        Play("Stage2Ob", "look Potion1", "itemPickUp", "look Potion2", "itemPickUp", "look Potion3", "itemPickUp", "look NursingRoomMonster2", "itemPickUp");
        Assert.True(main.NursingRoomMonster2.activeSelf);
        Play("look Scissors", "itemPickUp", "look NursingRoomMonster2", "itemPickUp");
        Assert.False(main.NursingRoomMonster2.activeSelf);
        Assert.True(main.NursingRoomMonster2_2.activeSelf);
        // After the swap, the first four floor-2 icons are all off.
        Assert.DoesNotContain(main.item_list_2.Take(4), Lit);
    }

    [Fact]
    public void BookKeyWakesTheBookMonsterUntilItDies()
    {
        // Taken while the book monster lives, the key vanishes, the monster attacks and is
        // enabled, and the key icon stays unlit.
        Play("Stage2Ob", "look BookKey", "itemPickUp");
        Assert.False(Ob("BookKey").activeSelf);
        Assert.True(main.BookMonsterOb.GetComponent<Animator>().GetBool("Attack"));
        Assert.True(main.BookMonsterOb.GetComponent<BookMonster>().enabled);
        Assert.False(Lit(main.item_list_2[4]));

        // A second scene with the monster marked dead: the same pick puts BookKey in the items and
        // the monster stays disabled.
        RaycastMain again = Scene.Load();
        again.BookMonsterDie = true;
        Assert.EndsWith("items: BookKey", Play(again, new[] { "Stage2Ob", "look BookKey", "itemPickUp" }));
        Assert.False(again.BookMonsterOb.GetComponent<BookMonster>().enabled);
    }

    [Fact]
    public void Floor1TwoBooksOpenTheDoorAndSetMonstersTracing()
    {
        Play("Stage1Start", "Stage1Ob", "look MissionBook", "itemPickUp");
        Assert.False(Ob("MissionBook").activeSelf);
        // One book, even after 3 seconds, only animates itself; the door stays shut.
        Play("look LibraryBook1", "itemPickUp", "wait 3");
        Assert.True(Ob("LibraryBook1").GetComponent<Animator>().enabled);
        Assert.False(main.LastDoor.GetComponent<Animator>().enabled);

        Play("look LibraryBook2", "itemPickUp", "wait 1");
        Assert.True(main.LastDoor.GetComponent<AudioSource>().isPlaying);
        Assert.True(main.LastDoor.GetComponent<Animator>().enabled);
        // One second after the second book the door sounds and opens, but the monsters do not
        // trace yet.
        Assert.False(main.LastMonster1.GetComponent<Monster_nav>().traceCheck);
        float before = main.LastMonster1.transform.position.magnitude;
        Play("wait 2");
        Assert.All(Monsters, monster => Assert.True(monster.GetComponent<Monster_nav>().traceCheck));
        Assert.All(Agents, agent => Assert.Equal(3, agent.speed));
        // Two seconds later all four trace at speed 3, and the first monster's distance from the
        // world origin has shrunk by over 2 units.
        Assert.True(main.LastMonster1.transform.position.magnitude < before - 2);
    }

    [Fact]
    public void Floor1PotionStopsMonstersFor22SecondsFromTheLastOne()
    {
        Play("Stage1Start", "Stage1Ob", "look Potion1", "itemPickUp");
        // A potion stops every agent, marks the monsters dead, stops their animation and mutes
        // them.
        Assert.All(Agents, agent => Assert.Equal(0, agent.speed));
        Assert.True(main.LastMonster1.GetComponent<Monster_nav>().isDie);
        Assert.False(main.LastMonster4.GetComponent<Animator>().enabled);
        Assert.True(main.LastMonster1.GetComponent<AudioSource>().mute);

        // The second potion comes at 10 seconds; at 22 seconds, 22 after the first, they are still
        // stopped, so the count restarted.
        Play("wait 10", "look Potion1", "itemPickUp", "wait 12");
        Assert.All(Agents, agent => Assert.Equal(0, agent.speed));
        // At 32 seconds, 22 after the second potion, every monster moves, animates and sounds
        // again.
        Play("wait 10");
        Assert.All(Agents, agent => Assert.Equal(3, agent.speed));
        Assert.False(main.LastMonster4.GetComponent<Monster_nav>().isDie);
        Assert.True(main.LastMonster4.GetComponent<Animator>().enabled);
        Assert.False(main.LastMonster1.GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void Floor1CrystalsInThePotOpenTheEnd()
    {
        // These floor flags are static, not part of the loaded scene, so the test sets all three
        // itself.
        Fade_main.floor_check1 = Fade_main.floor_check2 = Fade_main.floor_check3 = true;
        Play("Stage1Start", "Stage1Ob", "look FinishDoor1", "itemPickUp");
        // Before the crystals are in the pot, the first finish door does not start the ending.
        Assert.False(main.LastGame.GetComponent<Animator>().enabled);

        Play("look Crystal1", "itemPickUp", "look Crystal2", "itemPickUp", "look Crystal3", "itemPickUp", "look Crystal4", "itemPickUp");
        Assert.EndsWith("items: Pot", Play("look Pot", "itemPickUp"));
        Assert.EndsWith("help: 플레이해주셔서 감사합니다", Play("look FinishDoor2", "itemPickUp"));
        Assert.False(main.LastMonsterList.activeSelf);
        Assert.True(main.LastGame.GetComponent<Animator>().enabled);
        Assert.False(main.LastGame2.GetComponent<BoxCollider>().enabled);
        // Right after the ending starts the floor flags are still set; they are cleared within 3
        // seconds and the fade is fully opaque by 4.5.
        Assert.True(Fade_main.floor_check1);
        Play("wait 3");
        Assert.False(Fade_main.floor_check1 || Fade_main.floor_check2 || Fade_main.floor_check3);
        Play("wait 1.5");
        Assert.Equal(1f, main.Fade_ob.GetComponent<Image>().color.a);
    }

    [Fact]
    public void StageStartsSetTheirFloorHelpAndMonsters()
    {
        HelpPlayUI help = main.HelpUI.GetComponent<HelpPlayUI>();
        // Cleared so each start below is seen setting its own flag.
        Fade_main.floor_check1 = Fade_main.floor_check2 = Fade_main.floor_check3 = false;
        Play("Stage4Start");
        // Stage4Start shows the floor-3 help and monsters but not Monster4, and leaves the player
        // at x 0.
        Assert.True(Fade_main.floor_check3 && help.helpStage3.activeSelf && main.Monster3.activeSelf && main.MonsterPiano.activeSelf);
        Assert.False(main.Monster4.activeSelf);
        Assert.Equal(0, main.Player_ob.transform.localPosition.x);

        Play("Stage3");
        Assert.Equal(-22.16f, main.Player_ob.transform.localPosition.x);

        Play("Stage2Start");
        // Each start also hides the help and monsters of the floor started before it.
        Assert.True(Fade_main.floor_check2 && help.helpStage2.activeSelf && main.Monster2.activeSelf);
        Assert.False(help.helpStage3.activeSelf || main.Monster3.activeSelf || main.MonsterPiano.activeSelf);
        Play("Stage2Button");
        Assert.Equal(-23, main.Player_ob.transform.localPosition.x);

        Play("Stage1Start");
        Assert.True(Fade_main.floor_check1 && help.helpStage1.activeSelf && main.LastMonsterList.activeSelf);
        Assert.False(help.helpStage2.activeSelf || main.Monster2.activeSelf);
        Play("Stage1Button");
        Assert.Equal(-18, main.Player_ob.transform.localPosition.x);
    }

    [Fact]
    public void FloorObjectsShowAndHide()
    {
        Play("Stage3Ob", "Stage2Ob");
        // Two floors' objects can be shown together; Stage1Ob then hides stage3Ob.
        Assert.True(main.stage3Ob.activeSelf && main.stage2Ob.activeSelf);
        Assert.False(main.stage4Ob.activeSelf);
        Play("Stage1Ob");
        Assert.True(main.stage1Ob.activeSelf);
        Assert.False(main.stage3Ob.activeSelf);
        Play("Stage3Ob", "Stage4ObOff", "Stage3ObOff", "Stage2ObOff");
        Assert.False(main.stage3Ob.activeSelf || main.stage2Ob.activeSelf);
    }

    [Fact]
    public void HelpMessageShowsForASecond()
    {
        // The help message shows in the status and is gone one second later.
        Assert.Contains("| help:", Play("HelpMessage"));
        Assert.DoesNotContain("| help:", Play("wait 1"));
    }

    [Fact]
    public void ItemDropPutsTheCarriedObjectBack()
    {
        main.MissionStage3_ob.SetActive(true);
        Play("Stage3Ob", "look Book", "itemPickUp", "itemDropCtl");
        Assert.True(Ob("Book").activeSelf);
        Assert.False(main.book_camera_ob.activeSelf);
        // A second drop with nothing carried changes nothing and leaves object_check false.
        Play("look Bottle", "itemPickUp", "itemDropCtl", "itemDropCtl");
        Assert.True(Ob("Bottle").activeSelf);
        Assert.False(main.object_check);
    }

    [Fact]
    public void StartSaysUnknownObjectsAndMethods()
    {
        // A name with no active object and a command with no method each give their own status
        // line.
        Assert.Equal("no active object Nothing", Play("look Nothing"));
        Assert.Equal("no method Fly", Play("Fly"));
    }
}
