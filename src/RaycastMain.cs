/*
 * Drives a first-person interaction loop: every LateUpdate casts a short ray from the centre of
 * the camera view, shows a hand cursor when it hits an object tagged Item or Mission through
 * Mission5, and keeps the hit in rayHit. itemPickUp then acts on that stored hit: picking an item
 * enables an icon Image in one of the item_list arrays, and mission objects use up those icons, so
 * whether an Image is enabled is the only record of what the player holds. Helper coroutines check
 * counters and flags shared between calls to unlock keys, doors and monster states once every step
 * of a puzzle is done. The Stage methods set Fade_main floor flags, choose which monsters are
 * active and, in the button variants, move the player.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RaycastMain : MonoBehaviour
{
    //캐릭터 카메라
    public Camera mainCamera;

    //레이를 쏴서 닿으면 리턴해주는 객체
    RaycastHit rayHit;
    /// <summary>
    /// Ray and rayHit are rewritten in every LateUpdate and read later by itemPick, so a pick acts
    /// on whatever the ray hit in the most recent frame.
    /// </summary>
    Ray ray;

    //레이의 길이
    public float MAX_RAY_DISTANCE = 0.8f;

    //손모양 커서
    public GameObject Hand_ob;
    public GameObject drop_ob;
    public GameObject cameraPosition;
    public GameObject itemPosition;
    /// <summary>
    /// Holds the picked Ice object after it has been parked under ice_ob_position, so the Mission
    /// branch can show it again there when the ice is used.
    /// </summary>
    public GameObject rayHitObject;
    public GameObject helpMessage;

    public GameObject ice_ob_position;

    public GameObject fire_ob;

    /// <summary>
    /// Set by the Mission branch when the ice and lighter icons are used; last_key acts only once
    /// both are true, in either order.
    /// </summary>
    private bool ice_check = false;
    private bool fire_check = false;
    public GameObject next_stage_key;
    public GameObject ice_ob;
    public GameObject Beaker_ob;

    //아이템  UI
    public GameObject[] item_list_4;
    /// <summary>
    /// Item icons per stage, where an enabled Image means the item is held. The code also reads
    /// MeshRenderers from item_list_3 at indices 5 to 8 and uses index 9 for the NextStageKey3
    /// icon.
    /// </summary>
    public GameObject[] item_list_3;
    public GameObject[] item_list_2;
    public GameObject[] item_list_1;

    //스테이지 시작함수 호출
    public GameObject HelpUI;
    public GameObject Monster4;
    public GameObject Monster3;
    public GameObject MonsterPiano;
    public GameObject Player_ob;
    public GameObject Fade_ob;

    //미술관 그림
    public Material Art_m;
    /// <summary>
    /// One flag per art piece placed on a Mission2 target; last_key3 needs all four before it shows
    /// MissionStage3_ob.
    /// </summary>
    private bool piece1, piece2, piece3, piece4;

    //미션 3 성공시 나오는 nextStage
    public GameObject NextStageKey;

    //미션 3 오브젝트
    public GameObject MissionStage3_ob;

    //스테이지 3 카메라
    public GameObject book_camera_ob; //책
    public GameObject bootle_camera_ob; //병
    public GameObject fruit_camera_ob; //과일
    public GameObject flowerpot_camera_ob; //화분
    /// <summary>
    /// object_check is true while one Stage 3 object is held; object_string keeps the first three
    /// letters of its name, which a Mission3 *_position target must match.
    /// </summary>
    public bool object_check = false;
    public string object_string = string.Empty;

    /// <summary>
    /// The held Stage 3 object, hidden while held, and the camera object shown for it; both are
    /// cleared when the object is placed, put back or dropped.
    /// </summary>
    public GameObject pickObject;
    public GameObject cameraObject;

    //스테이지 3 :  책 절구 과일 화분 다 놔울때 완료체크
    private int MissionStageCheck = 0;


    //스테이지 4미션
    public bool BookMonsterDie;
    public GameObject BookMonsterOb;
    public bool NursingRoomMission1;
    public bool NursingRoomMission2;
    public bool NursingRoomMission3;
    public bool NursingRoomMission4;
    public GameObject NursingRoomMonster2; //간호사방 몬스터1
    public GameObject NursingRoomMonster2_2; //간호사방 몬스터2
    

    //마지막 몬스터 4마리
    public GameObject LastDoor;
    public GameObject LastMonster1;
    public GameObject LastMonster2;
    public GameObject LastMonster3;
    public GameObject LastMonster4;
    public GameObject LastMonsterList;
    public GameObject LastGame;
    public GameObject LastGame2;

    //마지막 3번방 포션체크, 책 미션 체크
    private int potionCheck=0;
    /// <summary>
    /// potionCheck counts potions taken; potionCheck2 counts Potion coroutines that have finished
    /// their wait. Starting it at 1 means only the coroutine of the most recent potion finds the
    /// two values equal.
    /// </summary>
    private int potionCheck2 = 1;
    /// <summary>
    /// Set in order as books on layer 15 are taken: the first sets bookMission1ok and any later one
    /// sets bookMission2ok.
    /// </summary>
    public bool bookMission1ok=false;
    public bool bookMission2ok=false;

    //스테이지버튼에따라 몬스터있는지 없는지로 체크
    public GameObject stage4Ob;
    public GameObject stage3Ob;
    public GameObject stage2Ob;
    public GameObject stage1Ob;
    public GameObject itemOb;
    public GameObject Monster2;


    /// <summary>
    /// Runs after the Update calls of the frame, so the ray starts from the camera's final pose.
    /// Viewport point (0.5, 0.5) is the centre of the screen at any resolution, and the raycast
    /// only reaches MAX_RAY_DISTANCE world units, so with 0.8 the player must be within 0.8 units
    /// of an object to hover it.
    /// </summary>
    private void LateUpdate()
    {
        //카메라 중앙에서  Ray를 쏜다.
        //쏜레이는 ray 변수롤 저장
        ray = mainCamera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));

        //Ray를 쏴서 닿는 오브젝트가 있으면. 닿는 오
        //브젝트 정보는 rayHit변수에 저장    
        if (Physics.Raycast(ray, out rayHit, MAX_RAY_DISTANCE))
        {
            //Ray의 시작을 Ray와 닿은 오브젝트 위치로, 끝을 닿은 오브젝트 위치로 그린다.
            //중앙화면에 초록색선이 나온다.
            Debug.DrawLine(ray.origin, rayHit.point, Color.green);
            //중앙에 Ray가 닿은 오브젝트 이름 출력
            Debug.Log("캐릭터가 바라보고 있는 오브젝트 이름 -> " + rayHit.transform.name);
            // Logs the name and tag of the hit object on every frame that something is within
            // range.
            Debug.Log("rayHit.transform.gameObject.tag  =   " + rayHit.transform.gameObject.tag);

            // The hand cursor is shown only for the tags that itemPick handles; any other hit, or
            // no hit, hides it.
            if (rayHit.transform.gameObject.tag == "Item")
            {
                Hand_ob.SetActive(true);

            }
			else if ((rayHit.transform.gameObject.tag == "Mission")||(rayHit.transform.gameObject.tag == "Mission2")
				||(rayHit.transform.gameObject.tag == "Mission3")||(rayHit.transform.gameObject.tag == "Mission4")
				||(rayHit.transform.gameObject.tag == "Mission5"))
            {
                Hand_ob.SetActive(true);

            }

            else
            {
                Hand_ob.SetActive(false);
            }

        }
        else
        {
            Hand_ob.SetActive(false);
            //Ray를 캐릭터가 바라보고 있는 정면으로 그림.
            Debug.DrawRay(ray.origin, ray.direction * 100, Color.red);
        }
    }

    // 아이템 줍기 
    public void itemPickUp()
    {
        // itemPick is a coroutine because the finish-door branch waits 3 seconds; every other
        // branch completes within the frame it is started in.
        StartCoroutine(itemPick());
    }
    /// <summary>
    /// Branches first on the tag of the stored hit and then on the exact object name, so a name not
    /// listed under its tag does nothing.
    /// </summary>
    IEnumerator itemPick()
    {
        // Returns at once when the stored hit has no transform.
        if (rayHit.transform == null)
        {
            yield break;
        }
        if (rayHit.transform.gameObject.tag == "Item")
        {
            // The ice is kept rather than just hidden: it is made kinematic, its collider is
            // turned off, and it is parented under ice_ob_position with a fixed local pose and a
            // scale of 2. Only then is it deactivated, so the Mission branch can later show it in
            // place.
            if (rayHit.transform.gameObject.name == "Ice")
            {
                item_list_4[0].GetComponent<Image>().enabled = true;
                rayHitObject = rayHit.transform.gameObject;


                rayHitObject.GetComponent<Rigidbody>().isKinematic = true;
                rayHitObject.GetComponent<BoxCollider>().enabled = false;
                rayHitObject.transform.parent = ice_ob_position.transform;

                rayHitObject.transform.localPosition = new Vector3(0, 0, 0);
                rayHitObject.GetComponent<Transform>().localEulerAngles = new Vector3(0, 0, 150);
                rayHitObject.transform.localScale = new Vector3(2, 2, 2);
                rayHitObject.SetActive(false);

            }
            else if (rayHit.transform.gameObject.name == "Lighter")
            {
                // The other items are collected the same way: the icon at the matching index is
                // enabled and the world object is deactivated, so the ray can no longer hit it.
                item_list_4[1].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Key_Room")
            {
                item_list_4[2].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Key_Stage3")
            {
                item_list_4[3].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            //여기서부터 간호사방
            else if (rayHit.transform.gameObject.name == "Key_Room3")
            {
                item_list_3[0].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Item_3_1")
            {
                item_list_3[1].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Item_3_2")
            {
                item_list_3[2].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Item_3_3")
            {
                item_list_3[3].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Item_3_4")
            {
                item_list_3[4].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            //여기서 부터 스테이지 간호사방 3 - 퍼즐
            else if (rayHit.transform.gameObject.name == "Book")
            {
                // Only one Stage 3 object can be held at a time; picking another while holding one
                // returns without any change.
                if(object_check)
                {
                    yield break;
                }
                object_check = true;
                book_camera_ob.SetActive(true);
                // The first three letters of the name become the match key: Book gives "Boo", and
                // its target Book_position also gives "Boo".
                object_string = rayHit.transform.gameObject.name.Substring(0, 3);
                pickObject = rayHit.transform.gameObject;
                cameraObject = book_camera_ob;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Bottle")
            {
                if (object_check)
                {
                    yield break;
                }
                object_check = true;
                bootle_camera_ob.SetActive(true);
                object_string = rayHit.transform.gameObject.name.Substring(0, 3);
                pickObject = rayHit.transform.gameObject;
                cameraObject = bootle_camera_ob;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Fruit")
            {
                if (object_check)
                {
                    yield break;
                }
                object_check = true;
                fruit_camera_ob.SetActive(true);
                object_string = rayHit.transform.gameObject.name.Substring(0, 3);
                pickObject = rayHit.transform.gameObject;
                cameraObject = fruit_camera_ob;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Flowerpot")
            {
                if (object_check)
                {
                    yield break;
                }
                object_check = true;
                flowerpot_camera_ob.SetActive(true);
                object_string = rayHit.transform.gameObject.name.Substring(0, 3);
                pickObject = rayHit.transform.gameObject;
                cameraObject = flowerpot_camera_ob;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "NextStageKey3")
            {
                // The Stage 3 key is stored at index 9 of item_list_3, after the renderers at 5 to
                // 8.
                item_list_3[9].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            //스테이지 4 (마지막 스테이지) 포션들
            else if (rayHit.transform.gameObject.name == "Potion1")
            {
                // The Potion1 to Potion3 and Scissors icons are item_list_2 indices 0 to 3, which
                // the NursingRoomMonster2 branch checks together.
                item_list_2[0].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Potion2")
            {
                item_list_2[1].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Potion3")
            {
                item_list_2[2].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            else if (rayHit.transform.gameObject.name == "Scissors")
            {
                item_list_2[3].GetComponent<Image>().enabled = true;
                rayHit.transform.gameObject.SetActive(false);
            }
            //마지막 몬스터 1번방 책먹는놈
            else if (rayHit.transform.gameObject.name == "BookKey")
            {
                // The key is collected only once BookMonsterDie is true. Picking it before then
                // still hides it, but also sets the monster's Animator "Attack" bool and enables
                // its BookMonster component.
                if(BookMonsterDie)
                {
                    item_list_2[4].GetComponent<Image>().enabled = true;
                    rayHit.transform.gameObject.SetActive(false);
                }
                else
                {
                    rayHit.transform.gameObject.SetActive(false);
                    BookMonsterOb.GetComponent<Animator>().SetBool("Attack", true);
                    BookMonsterOb.GetComponent<BookMonster>().enabled = true;
                }
                
            }

        }//닿은놈이 아이템이면 줍기
        //use item
        else if (rayHit.transform.gameObject.tag == "Mission")
        {
            // The ice and lighter checks are separate ifs, so holding both uses both in one click.
            // Each one calls next_stage, which acts only once both flags are set.
            if (item_list_4[0].GetComponent<Image>().enabled == true)
            {
                Hand_ob.SetActive(true);
                // Shows again the ice that itemPick parked and deactivated under ice_ob_position.
                rayHitObject.SetActive(true);
                ice_check = true;
                item_list_4[0].GetComponent<Image>().enabled = false;

                next_stage();


            }
            if (item_list_4[1].GetComponent<Image>().enabled == true)
            {
                Hand_ob.SetActive(true);
                fire_ob.SetActive(true);
                fire_check = true;
                item_list_4[1].GetComponent<Image>().enabled = false;

                next_stage();

            }

        }
        else if (rayHit.transform.gameObject.tag == "Mission2")
        {
            // Each held art piece gives the renderer at index 5 to 8 the material Art_m. Its icon
            // is cleared only after next_stage2 has started, and the four separate ifs let several
            // pieces be placed in one click.
            if (item_list_3[1].GetComponent<Image>().enabled == true)
            {
                Hand_ob.SetActive(true);
                item_list_3[5].GetComponent<MeshRenderer>().material = Art_m;
                piece1 = true;
                next_stage2();
                item_list_3[1].GetComponent<Image>().enabled = false;

            }
            if (item_list_3[2].GetComponent<Image>().enabled == true)
            {
                Hand_ob.SetActive(true);
                item_list_3[6].GetComponent<MeshRenderer>().material = Art_m;
                piece2 = true;
                next_stage2();
                item_list_3[2].GetComponent<Image>().enabled = false;

            }
            if (item_list_3[3].GetComponent<Image>().enabled == true)
            {
                Hand_ob.SetActive(true);
                item_list_3[7].GetComponent<MeshRenderer>().material = Art_m;
                piece3 = true;
                next_stage2();
                item_list_3[3].GetComponent<Image>().enabled = false;

            }
            if (item_list_3[4].GetComponent<Image>().enabled == true)
            {
                Hand_ob.SetActive(true);
                item_list_3[8].GetComponent<MeshRenderer>().material = Art_m;
                piece4 = true;
                next_stage2();
                item_list_3[4].GetComponent<Image>().enabled = false;

            }
        }
        else if (rayHit.transform.gameObject.tag == "Mission3")
        {
            if (rayHit.transform.gameObject.name == "Book_position")
            {
                // Trace: holding Bottle makes object_string "Bot", which fails against
                // Book_position ("Boo"), so the held object goes back. Holding Book matches, shows
                // the first child of the target, clears the hold state and counts one placement.
                if (object_string == (rayHit.transform.gameObject.name).Substring(0, 3))
                {
                    ///책을 맞췄을때 맞는지 체크
                    rayHit.transform.GetChild(0).gameObject.SetActive(true);
                    book_camera_ob.SetActive(false);
                    object_string = null;
                    object_check = false;
                    pickObject = null;
                    cameraObject = null;
                    MissionStageCheck += 1;
                    MissionStage3Ok();
                }
                else
                {
                    // On a wrong target the held object is shown again where it was picked, its
                    // camera object is hidden and the hold state is cleared. With nothing held,
                    // pickObject is null and nothing happens.
                    if (pickObject != null)
                    {
                        pickObject.SetActive(true);
                        cameraObject.SetActive(false);
                        object_string = null;
                        pickObject = null;
                        cameraObject = null;
                        object_check = false;
                    }
                }
            }

            else if (rayHit.transform.gameObject.name == "Fruit_position")
            {
                if (object_string == (rayHit.transform.gameObject.name).Substring(0, 3))
                {
                    rayHit.transform.GetChild(0).gameObject.SetActive(true);
                    fruit_camera_ob.SetActive(false);
                    object_string = null;
                    object_check = false;
                    pickObject = null;
                    cameraObject = null;
                    MissionStageCheck += 1;
                    MissionStage3Ok();
                }
                else
                {
                    if (pickObject != null)
                    {
                        pickObject.SetActive(true);
                        cameraObject.SetActive(false);
                        object_string = null;
                        pickObject = null;
                        cameraObject = null;
                        object_check = false;
                    }
                }
            }

            else if (rayHit.transform.gameObject.name == "Bottle_position")
            {
                if (object_string == (rayHit.transform.gameObject.name).Substring(0, 3))
                {
                    rayHit.transform.GetChild(0).gameObject.SetActive(true);
                    bootle_camera_ob.SetActive(false);
                    object_string = null;
                    object_check = false;
                    pickObject = null;
                    cameraObject = null;
                    MissionStageCheck += 1;
                    MissionStage3Ok();
                }
                else
                {
                    if (pickObject != null)
                    {
                        pickObject.SetActive(true);
                        cameraObject.SetActive(false);
                        object_string = null;
                        pickObject = null;
                        cameraObject = null;
                        object_check = false;
                    }
                }
            }

            else if (rayHit.transform.gameObject.name == "Flowerpot_position")
            {
                if (object_string == (rayHit.transform.gameObject.name).Substring(0, 3))
                {
                    rayHit.transform.GetChild(0).gameObject.SetActive(true);
                    flowerpot_camera_ob.SetActive(false);
                    object_string = null;
                    object_check = false;
                    pickObject = null;
                    cameraObject = null;
                    MissionStageCheck += 1;
                    MissionStage3Ok();
                }
                else
                {
                    if (pickObject != null)
                    {
                        pickObject.SetActive(true);
                        cameraObject.SetActive(false);
                        object_string = null;
                        pickObject = null;
                        cameraObject = null;
                        object_check = false;
                    }
                }
            }
        }
        else if (rayHit.transform.gameObject.tag == "Mission4")
        {
            if (rayHit.transform.gameObject.name == "NursingRoomMonster2") //간호사방 몬스터
            {
                //가장마지막 부분 아이템 들고(네모)이동           
                if (item_list_2[0].GetComponent<Image>().enabled == true && item_list_2[1].GetComponent<Image>().enabled == true && item_list_2[2].GetComponent<Image>().enabled == true && item_list_2[3].GetComponent<Image>().enabled == true)
                {
                    // Runs only when all four item_list_2 icons 0 to 3 are on. They are all
                    // cleared together, and then next_stage3 swaps the nursing room monster.
                    item_list_2[0].GetComponent<Image>().enabled = false;
                    item_list_2[1].GetComponent<Image>().enabled = false;
                    item_list_2[2].GetComponent<Image>().enabled = false;
                    item_list_2[3].GetComponent<Image>().enabled = false;

                    next_stage3();

                }

            }
        }
        else if (rayHit.transform.gameObject.tag == "Mission5") {
            // MissionBook is only deactivated, with no other effect.
            if(rayHit.transform.gameObject.name =="MissionBook") //책 딱 한번만 꺼지기
            {
                rayHit.transform.gameObject.SetActive(false);

            }
            else if(rayHit.transform.gameObject.layer == 15) // 책이 열림
            {
                //꺼내는 순간 콜라이더를 꺼버려서 더이상 꺼내지지 않게
                rayHit.transform.gameObject.GetComponent<BoxCollider>().enabled = false;

                //책에 들어있는 애니메이터 켜기
                if(!rayHit.transform.gameObject.GetComponent<Animator>().enabled)
                {
                    rayHit.transform.gameObject.GetComponent<Animator>().enabled = true;

                }

                //책 2권 꺼냈을 때 미션완료
                if(bookMission1ok==false)
                {
                    // The collider turned off above keeps the same book from being hit and counted
                    // again, so two different books are needed before BookMissionCo opens the
                    // door.
                    bookMission1ok = true;
                }
                else if(bookMission1ok==true)
                {
                    bookMission2ok = true;
                }
                BookMission();
            }
            else if(rayHit.transform.gameObject.name == "Potion1")
            {
                // A Potion1 object under Mission5 adds one to potionCheck before starting a new
                // Potion coroutine. This is how overlapping potions are told apart, and it is
                // separate from the Potion1 item under the Item tag.
                potionCheck += 1;
                rayHit.transform.gameObject.SetActive(false);
                
                PotionItem();
            }
            else if (rayHit.transform.gameObject.name == "Crystal1") // 크리스탈 아이템 하나먹었을때 해당크리스탈꺼지기
            {
               
                rayHit.transform.gameObject.SetActive(false);
                item_list_1[0].GetComponent<Image>().enabled = true;
            }
            else if (rayHit.transform.gameObject.name == "Crystal2") // 크리스탈 아이템 하나먹었을때 해당크리스탈꺼지기
            {

                rayHit.transform.gameObject.SetActive(false);
                item_list_1[1].GetComponent<Image>().enabled = true;
            }
            else if (rayHit.transform.gameObject.name == "Crystal3") // 크리스탈 아이템 하나먹었을때 해당크리스탈꺼지기
            {

                rayHit.transform.gameObject.SetActive(false);
                item_list_1[2].GetComponent<Image>().enabled = true;
            }
            else if (rayHit.transform.gameObject.name == "Crystal4") // 크리스탈 아이템 하나먹었을때 해당크리스탈꺼지기
            {

                rayHit.transform.gameObject.SetActive(false);
                item_list_1[3].GetComponent<Image>().enabled = true;
            }
            else if (rayHit.transform.gameObject.name == "Pot") // 크리스탈 4개 가지고 있을때 pot에 넣기
            {
                // Needs all four crystal icons; they are replaced by the single icon at index 4,
                // which is what the finish doors check.
                if (item_list_1[0].GetComponent<Image>().enabled == true && item_list_1[1].GetComponent<Image>().enabled == true && item_list_1[2].GetComponent<Image>().enabled == true && item_list_1[3].GetComponent<Image>().enabled == true)
                {
                    item_list_1[0].GetComponent<Image>().enabled = false;
                    item_list_1[1].GetComponent<Image>().enabled = false;
                    item_list_1[2].GetComponent<Image>().enabled = false;
                    item_list_1[3].GetComponent<Image>().enabled = false;

                    item_list_1[4].GetComponent<Image>().enabled = true;
                }
            }
            else if (rayHit.transform.gameObject.name == "FinishDoor1" || rayHit.transform.gameObject.name == "FinishDoor2") // 클리어했을때 나가는 문
            {
                // The exit works only with the item_list_1[4] icon from the Pot step, which is
                // cleared here.
                if (item_list_1[4].GetComponent<Image>().enabled == true)
                {
                    LastMonsterList.SetActive(false);
                    LastGame2.GetComponent<BoxCollider>().enabled = false;
                    LastGame.GetComponent<Animator>().enabled = true;
                    item_list_1[4].GetComponent<Image>().enabled = false;

                    helpMessage.SetActive(true);
                    helpMessage.GetComponent<Text>().text = "플레이해주셔서 감사합니다";
                    // Keeps the thank-you text on screen for 3 seconds before clearing the three
                    // static Fade_main floor flags and calling FadeOutLast.
                    yield return new WaitForSeconds(3f);


                    Fade_main.floor_check1 = false;
                    Fade_main.floor_check2 = false;
                    Fade_main.floor_check3 = false;

                    Fade_ob.GetComponent<Fade_main>().FadeOutLast();
                }
            }
        }
        yield return null;
    }

    public void itemDropCtl()
    {
        StartCoroutine(itemDrop());

    }
    /// <summary>
    /// Puts a held Stage 3 object back where it was picked and clears the hold state, using the
    /// same steps as a wrong Mission3 target; with nothing held it does nothing.
    /// </summary>
    IEnumerator itemDrop()
    {
        //들고있는 오브젝트 제자리로
        if (pickObject != null)
        {
            pickObject.SetActive(true);
            cameraObject.SetActive(false);
            object_string = null;
            pickObject = null;
            cameraObject = null;
            object_check = false;
        }
        yield return null;

    }

    public void HelpMessage()
    {
        StartCoroutine(helpMsg());

    }

    /// <summary>
    /// Shows helpMessage for one second and then hides it.
    /// </summary>
    IEnumerator helpMsg()
    {
        helpMessage.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        helpMessage.SetActive(false);
        yield return null;

    }

    /// <summary>
    /// next_stage and next_stage2 start coroutines that act only once all their flags are set, so
    /// they can be called after every step. next_stage3 starts last_key4, which has no condition of
    /// its own.
    /// </summary>
    public void next_stage()
    {
        StartCoroutine(last_key());

    }

    public void next_stage2()
    {
        StartCoroutine(last_key3());
    }

    public void next_stage3()
    {
        StartCoroutine(last_key4());
    }

    /// <summary>
    /// Once both ice and fire are used, turns off the beaker collider and the cursor, then waits 2
    /// seconds. It then hides the ice mesh and enables the key's collider so the ray can hit it and
    /// it can be picked.
    /// </summary>
    private IEnumerator last_key()
    {
        if (ice_check && fire_check)
        {
            Beaker_ob.GetComponent<BoxCollider>().enabled = false;

            Hand_ob.SetActive(false);
            yield return new WaitForSeconds(2f);
            ice_ob.GetComponent<MeshRenderer>().enabled = false;
            next_stage_key.GetComponent<BoxCollider>().enabled = true;
        }
        yield return null;
    }

    /// <summary>
    /// Called after each placement, so only the call that finds all four pieces set shows
    /// MissionStage3_ob.
    /// </summary>
    private IEnumerator last_key3()
    {
        if (piece1 && piece2 && piece3 && piece4)
        {
            Hand_ob.SetActive(false);
            MissionStage3_ob.SetActive(true);
        }
        yield return null;
    }

    /// <summary>
    /// Swaps the first nursing room monster object for the second; the Mission4 branch guards the
    /// call with its four-icon check.
    /// </summary>
    private IEnumerator last_key4()
    {
        NursingRoomMonster2.SetActive(false);
        NursingRoomMonster2_2.SetActive(true);
        yield return null;
    }

    public void MissionStage3Ok()
    {
        StartCoroutine(MissionStage3Ok_c());

    }
    //스테이지3 오브젝트 4개를 다 제자리에 놓으면 다음 스테이지 키 표시
    IEnumerator MissionStage3Ok_c()
    {
        // MissionStageCheck goes up by one per correct Stage 3 placement; only the call after the
        // fourth placement finds it at 4 and shows NextStageKey.
        if (MissionStageCheck == 4)
        {
            NextStageKey.SetActive(true);
        }
        yield return null;
    }

    /// <summary>
    /// Stage4Start and Stage3 set the same floor flag and activate the same monsters; Stage3 also
    /// moves Player_ob to a fixed local position. The Stage2 and Stage1 pairs follow the same
    /// pattern, and the Stage1 variants also activate LastMonsterList.
    /// </summary>
    public void Stage4Start()
    {
        Fade_main.floor_check3 = true;
        HelpUI.GetComponent<HelpPlayUI>().HelpStage3();
        Monster4.SetActive(false);
        Monster3.SetActive(true);
        MonsterPiano.SetActive(true);
    }

    public void Stage3()
    {
        Fade_main.floor_check3 = true;
        //위치변경
        Player_ob.GetComponent<Transform>().localPosition = new Vector3(-22.16f, 11, -57.977f);
        HelpUI.GetComponent<HelpPlayUI>().HelpStage3();
        Monster4.SetActive(false);
        Monster3.SetActive(true);
        MonsterPiano.SetActive(true);
    }

    public void Stage2Start()
    {
        Fade_main.floor_check2 = true;
        HelpUI.GetComponent<HelpPlayUI>().HelpStage2();
        Monster2.SetActive(true);
        Monster4.SetActive(false);
        Monster3.SetActive(false);
        MonsterPiano.SetActive(false);
    }
    public void Stage2Button()
    {
        Fade_main.floor_check2 = true;
        Player_ob.GetComponent<Transform>().localPosition = new Vector3(-23, 6.7f, -29);
        HelpUI.GetComponent<HelpPlayUI>().HelpStage2();
        Monster2.SetActive(true);
        Monster4.SetActive(false);
        Monster3.SetActive(false);
        MonsterPiano.SetActive(false);
    }
    public void Stage1Start()
    {
        Fade_main.floor_check1 = true;
        HelpUI.GetComponent<HelpPlayUI>().HelpStage1();
        LastMonsterList.SetActive(true);
        Monster2.SetActive(false);
        Monster4.SetActive(false);
        Monster3.SetActive(false);
        MonsterPiano.SetActive(false);
    }
    public void Stage1Button()
    {
        Fade_main.floor_check1 = true;
        Player_ob.GetComponent<Transform>().localPosition = new Vector3(-18, 2.4f, -41);
        LastMonsterList.SetActive(true);
        HelpUI.GetComponent<HelpPlayUI>().HelpStage1();
        Monster2.SetActive(false);
        Monster4.SetActive(false);
        Monster3.SetActive(false);
        MonsterPiano.SetActive(false);
    }

    public void PotionItem()
    {
        StartCoroutine(Potion());
    }
    /// <summary>
    /// Freezes the four last monsters at once: speed 0, isDie true and Animator off, with
    /// LastMonster1's audio muted. It then waits 22 seconds before deciding whether to restore
    /// them.
    /// </summary>
    IEnumerator Potion()
    {
        Debug.Log("포션시작");
        LastMonster1.GetComponent<AudioSource>().mute = true;
        LastMonster1.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
        LastMonster1.GetComponent<Monster_nav>().isDie = true;
        LastMonster2.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
        LastMonster2.GetComponent<Monster_nav>().isDie = true;
        LastMonster3.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
        LastMonster3.GetComponent<Monster_nav>().isDie = true;
        LastMonster4.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
        LastMonster4.GetComponent<Monster_nav>().isDie = true;
        LastMonster1.GetComponent<Animator>().enabled = false;
        LastMonster2.GetComponent<Animator>().enabled = false;
        LastMonster3.GetComponent<Animator>().enabled = false;
        LastMonster4.GetComponent<Animator>().enabled = false;

        yield return new WaitForSeconds(22f);
        // Trace: potions at 0 s and 10 s make potionCheck 2. At 22 s potionCheck2 is 1, which does
        // not match, so it only becomes 2. At 32 s it is 2, which matches, so the monsters are
        // restored at speed 3 and potionCheck2 becomes 3. The freeze therefore lasts until 22 s
        // after the last potion.
        if(potionCheck2==potionCheck)
        {
            LastMonster1.GetComponent<Animator>().enabled = true;
            LastMonster2.GetComponent<Animator>().enabled = true;
            LastMonster3.GetComponent<Animator>().enabled = true;
            LastMonster4.GetComponent<Animator>().enabled = true;
            Debug.Log("포션시작25초후");
            potionCheck2++;
            LastMonster1.GetComponent<AudioSource>().mute = false;
            LastMonster1.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3;
            LastMonster1.GetComponent<Monster_nav>().isDie = false;
            LastMonster1.GetComponent<Monster_nav>().CheckMonsterSt();
            LastMonster2.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3;
            LastMonster2.GetComponent<Monster_nav>().isDie = false;
            LastMonster2.GetComponent<Monster_nav>().CheckMonsterSt();
            LastMonster3.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3;
            LastMonster3.GetComponent<Monster_nav>().isDie = false;
            LastMonster3.GetComponent<Monster_nav>().CheckMonsterSt();
            LastMonster4.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3;
            LastMonster4.GetComponent<Monster_nav>().isDie = false;
            LastMonster4.GetComponent<Monster_nav>().CheckMonsterSt();
        }
        else
        {
            potionCheck2 += 1;
        }
        yield return null;
    }

    public void BookMission()
    {
        StartCoroutine(BookMissionCo());
    }

    /// <summary>
    /// Once both book flags are set, waits 1 s, plays the door sound and starts its Animator. After
    /// 1 s more it plays LastMonster1's audio and gives all four last monsters traceCheck and speed
    /// 3. It is called after every book, and earlier calls do nothing.
    /// </summary>
    IEnumerator BookMissionCo()
    {
        if(bookMission1ok && bookMission2ok)
        {
            yield return new WaitForSeconds(1f);
            LastDoor.GetComponent<AudioSource>().Play();
            LastDoor.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1f);
            LastMonster1.GetComponent<AudioSource>().Play();
            LastMonster1.GetComponent<Monster_nav>().traceCheck = true;
            LastMonster1.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3;
            LastMonster2.GetComponent<Monster_nav>().traceCheck = true;
            LastMonster2.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3;
            LastMonster3.GetComponent<Monster_nav>().traceCheck = true;
            LastMonster3.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3;
            LastMonster4.GetComponent<Monster_nav>().traceCheck = true;
            LastMonster4.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3;
        }
    }

    /// <summary>
    /// Turns stage objects on and off. Stage2Ob also hides stage4Ob, and Stage1Ob also hides
    /// stage3Ob.
    /// </summary>
    public void Stage3Ob()
    {
        stage3Ob.SetActive(true);
    }
    public void Stage2Ob()
    {
        stage2Ob.SetActive(true);
        stage4Ob.SetActive(false);
    }
    public void Stage1Ob()
    {
        stage3Ob.SetActive(false);
        stage1Ob.SetActive(true);
    }
    public void Stage4ObOff()
    {
        stage4Ob.SetActive(false);
    }
    public void Stage3ObOff()
    {
        stage3Ob.SetActive(false);
    }
    public void Stage2ObOff()
    {
        stage2Ob.SetActive(false);
    }
}
