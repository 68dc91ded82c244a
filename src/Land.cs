/*
 * Drives the playing field: it pools copies of the commodity prefabs, lets the bought cannons
 * launch them onto the land and merges grounded items into the next commodity type. Awake caches
 * the camera, stores the land size in GameDataManager, builds the pools and cannon list, and shows
 * the score. After that, each Update in the E_GAME_PLAY state refreshes the score and runs one
 * production step. That step either fires cannons when the produce timer passes the produce speed
 * or runs a merge pass. Pooled objects are found again by their Commodities state, and when a type
 * has no hidden copy one more batch is cloned. hierarchy_commodities orders the registered items'
 * draw order by Y.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDefine;
using GameEnum;
using System;
using System.Linq;
using UnityEngine.UI;

public class Land : MonoBehaviour
{
   
    /// <summary>
    /// Both managers are fetched once, when the component is constructed, and every method reads
    /// and writes the shared game data through gamedataManager.
    /// </summary>
    private GameManager gameManager = Singleton<GameManager>.GetInstance();
    private GameDataManager gamedataManager = Singleton<GameDataManager>.GetInstance();

    // 현재 로드된 땅의 카메라
    private Camera main_camera;

    // 현재 로드된 땅의 점수 타입
    private E_SCORE_TYPE score_type;

    public Image cannon;// 대포의 좌표를 구하기 위해 이미지 크기를 가지고 있는 변수

    public GameObject touched_object; // 땅을 탭한 좌표 표시용 변수

    public GameObject commodities_collision_object; // 물건의 충돌영역을 확인하기 위한 변수

    /// <summary>
    /// Must be filled in the inspector with MAX_BUY_CANNON scene cannons, because SetGameObject
    /// calls GetComponent on every slot. Slot i here matches list_cannon_src[i].
    /// </summary>
    public GameObject[] array_cannon = new GameObject[MoneyLandDefine.MAX_BUY_CANNON]; // 대포 객체 담음
    private List<Cannon> list_cannon_src = new List<Cannon>();

    /// <summary>
    /// Indexed by the E_COMMODITIES_TYPE value. A null slot gets no pool, and
    /// GetCommoditiesGameObject hands out these prefabs, not the clones.
    /// </summary>
    public GameObject[] array_commodities_org = new GameObject[(int)E_COMMODITIES_TYPE.E_MAX]; // Prefab 상품들을 가지고 있는 변수

    /// <summary>
    /// For each type, the list here and list_commodities_clone_src hold the same clones at the same
    /// positions. Every scan pairs entry i of one list with entry i of the other.
    /// </summary>
    private List<GameObject>[] list_commodities_clone = new List<GameObject>[(int)E_COMMODITIES_TYPE.E_MAX]; // 상품을 복제 했을 경우 담기는 리스트

    private List<Commodities>[] list_commodities_clone_src = new List<Commodities>[(int)E_COMMODITIES_TYPE.E_MAX]; // 복제된 상품에 붙어 있는 클래스 스크립트 담는 리스트

    public Text score_title; // 점수 타이틀 변수

    public Text score_value; // 점수 값 변수

    public GameObject decrease_produce_time; // 생산 속도 증가 시 필요한 객체
    public GameObject add_cannon; // 대포 추가 시 필요한 객체
    public GameObject black_hole; // 블랙홀 시 필요한 객체

    public Image sound_on;

    public Image sound_off;

    public Image sound_state;

    private BlackHole black_hole_src;

    private AudioSource bomb;

    /// <summary>
    /// Keyed by the unique index each clone gets from NewCommoditiesIndex, so registering the same
    /// object twice keeps one entry.
    /// </summary>
    private Dictionary<int, GameObject> hierarchy_commodities = new Dictionary<int, GameObject>();
    
    // 소리 관련 이미지 출력
    public void ShowSoundImage()
    {
        // 소리나는 상태일 경우 sound_on 이미지 출력
        if (gamedataManager.GetSound().Equals(StringDefine.ON))
        {
            // Only the sprite is copied, so sound_on and sound_off act as sprite holders and
            // sound_state is the one visible icon.
            sound_state.sprite = sound_on.sprite;
        }
        // 무음일 경우 sound_off 이미지 출력
        else
        {
            sound_state.sprite = sound_off.sprite;
        }
    }

    // 상품 객체 계층순서구하기
    public void AddCommodities(GameObject commodities)
    {
        // Registers the object, then re-sorts every registered object, not just the new one.
        Commodities commodities_src = commodities.GetComponent<Commodities>();
        if (!hierarchy_commodities.ContainsKey(commodities_src.GetIndex()))
        {
            hierarchy_commodities.Add(commodities_src.GetIndex(), commodities);
        }

        // 현재 등록된 상품 객체들의 sibling index를 0으로 바꾸기
        List<GameObject> list_commodities = hierarchy_commodities.Values.ToList();

        // Every registered object is first moved to the front of its parent's children before the
        // indices are handed out again below.
        for(int i= 0; i < list_commodities.Count; i++)
        {
            list_commodities[i].transform.SetSiblingIndex(0);
        }
        
        // Y좌표 기준으로 정렬하기
        list_commodities.Sort(CommoditiesCompare);

        // 정렬된 순서대로 sibling index를 MAX_SIBLINGINDEX부터 차례로 설정하기
        int current_sibling_index = MoneyLandDefine.MAX_SIBLINGINDEX;
        for (int i = 0; i < list_commodities.Count; i++)
        {
            // Sorting is ascending by Y, so the lowest item gets MAX_SIBLINGINDEX and each higher
            // one gets one less. Example: Y values -50, 10 and 80 get MAX, MAX-1 and MAX-2, which
            // puts the lowest item last among these, so it draws over the others.
            list_commodities[i].transform.SetSiblingIndex(current_sibling_index--);
        }
    }

    // Y좌표 기준으로 비교하기
    private int CommoditiesCompare(GameObject a, GameObject b)
    {
        Commodities a_src = a.GetComponent<Commodities>();
        Commodities b_src = b.GetComponent<Commodities>();

        // Plain float comparison of the Y values reported by Commodities, with smaller Y sorting
        // first.
        return a_src.GetPositionY().CompareTo(b_src.GetPositionY());
    }

    public void RemoveCommodities(GameObject commodities)
    {
        Commodities commodities_src = commodities.GetComponent<Commodities>();
        // Removes by the same unique index used in AddCommodities. An object that was never added
        // leaves the dictionary unchanged.
        hierarchy_commodities.Remove(commodities_src.GetIndex());
    }

    private void Awake()
    {
        // The order below matters: the land size must be stored before CheckTouchPosition reads
        // it, and the pools and cannon list must exist before any production happens.
        black_hole_src = black_hole.GetComponent<BlackHole>();
        bomb = GameObject.Find("SoundBomb").GetComponent<AudioSource>(); // 대포 소리 source

        // The cached camera is used by CheckTouchPosition. The land image's rect width and height
        // are then cut to int and stored as the land size.
        main_camera = Camera.main;
        // 로딩 시 땅의 사이즈 읽어서 현재 데이터에 적용
        gamedataManager.SetLandSize((int)gameObject.GetComponent<Image>().rectTransform.rect.width, (int)gameObject.GetComponent<Image>().rectTransform.rect.height);

        // 상품, 대포의 게임 오브젝트 구하기
        SetGameObject();

        // 점수타입 출력
        ShowScoreType();

        // 점수 결과 출력
        ShowScoreValue();

        //생산지시
        gamedataManager.MakeProduceCommodities();

        // 이펙트 남은 시간 숫자
        decrease_produce_time.SetActive(false);

        // 이펙트 추가된 새로운 대포
        add_cannon.SetActive(false);

    }

    private void Start()
    {
        // Sound on / off 출력
        ShowSoundImage();
    }

    private void OnApplicationFocus()
    {
    }

    private void OnApplicationPause()
    {
    }

    // 상품, 대포의 게임 오브젝트 구하기
    private void SetGameObject()
    {
        // Lists are made for every type, even those with no prefab, so later scans by type index
        // see an empty list rather than null.
        for (int i = 0; i < (int)E_COMMODITIES_TYPE.E_MAX; i++)
        {
            list_commodities_clone[i] = new List<GameObject>();
            list_commodities_clone_src[i] = new List<Commodities>();
        }

        // 상품을 복제해서 리스트에 추가
        for (int i = 0; i < array_commodities_org.Length; i++)
        {
            if (array_commodities_org[i] != null) // 등록되지 않은 상품은 복제X
                MakeCommoditiesClone(i);
        }

        // 대포 Hierarchy에서 등록해서 저장하고 있음(대포는 복제하여 사용하지 않은 데이터)
        for (int i = 0; i < array_cannon.Length; i++)
        {
            // Not cloned: the scene cannons are wrapped in order, so list_cannon_src[i] is the
            // Cannon of array_cannon[i].
            list_cannon_src.Add(array_cannon[i].GetComponent<Cannon>());
        }

        // Marks which cannon slots are bought without firing, because is_produce is false.
        ShowCannon(false);
    }

    public void ShowCannon(bool is_produce)
    {
        // The slot count is the number of bought cannons, plus one while the E_ADD_CANNON effect
        // runs. Example: 2 bought with the effect active marks slots 0, 1 and 2 as bought and the
        // rest as not bought.
        int cannon_cnt = gamedataManager.GetBuyCannon();

        if (gamedataManager.GetProduceType() == E_PRODUCE_TYPE.E_ADD_CANNON)
        {
            cannon_cnt++;
        }

        for (int i = 0; i < MoneyLandDefine.MAX_BUY_CANNON; i++)
        {
            if (i < cannon_cnt)
            {
                list_cannon_src[i].SetBuy(true);
            }
            else
            {
                list_cannon_src[i].SetBuy(false);
            }
        }

        // 생산 요청이 있을 때만 발사 처리
        if (is_produce)
        {
            // 구입된 대포 중 뒤쪽부터 발사
            for (int i = MoneyLandDefine.MAX_BUY_CANNON - 1; i >= 0; i--)
            {
                // Only the highest bought slot that produces successfully fires, and the bomb
                // sound plays once before returning.
                if (list_cannon_src[i].IsBuy())
                {
                    if (ProduceCommodities(i))
                    {
                        PlaySoundBomb();
                        return;
                    }
                }
            }
        }
    }

    private void PlaySoundBomb()
    {
        // The bomb sound plays only when the stored sound setting equals StringDefine.ON, the same
        // check ShowSoundImage uses.
        if (gamedataManager.GetSound().Equals(StringDefine.ON))
        {
            bomb.Play();
        }
    }

    public void ClearCannon()
    {
        // Un-buys only the highest bought slot. The loop stops before slot 0, so slot 0 is never
        // cleared here. It is called when the add-cannon effect expires, to drop the extra slot.
        for (int i = MoneyLandDefine.MAX_BUY_CANNON - 1; i > 0; i--)
        {
            if (list_cannon_src[i].IsBuy())
            {
                list_cannon_src[i].SetBuy(false);
                return;
            }
        }
    }

    // 상품의 클론을 생성하여 리스트에 추가하기
    private void MakeCommoditiesClone(int commodities_type)
    {
        // Clones ALLOC_COUNT copies under the prefab's parent with the prefab's scale and local
        // position. Each copy gets a fresh index from NewCommoditiesIndex. Pools only grow:
        // nothing here destroys a clone.
        for (int i = 0; i < MoneyLandDefine.ALLOC_COUNT; i++)
        {
            GameObject new_commodities = Instantiate(array_commodities_org[commodities_type], array_commodities_org[commodities_type].transform.position, Quaternion.identity) as GameObject;
            new_commodities.transform.SetParent(array_commodities_org[commodities_type].transform.parent);
            new_commodities.transform.localScale = array_commodities_org[commodities_type].transform.localScale;
            new_commodities.transform.localPosition = array_commodities_org[commodities_type].transform.localPosition;

            list_commodities_clone[commodities_type].Add(new_commodities);

            Commodities commodities_src = new_commodities.GetComponent<Commodities>();
            commodities_src.SetIndex(gamedataManager.NewCommoditiesIndex());
            list_commodities_clone_src[commodities_type].Add(commodities_src);
        }
    }

    // 숨겨진 상품 꺼내기(고유식별자로 각각의 상품 처리하기)
    private GameObject GetHideCommodities(E_COMMODITIES_TYPE commodities_type, bool is_active)
    {
        // Takes the first E_HIDE clone of the type in list order, marks it E_READY_FALL_GROUND and
        // sets its active flag. If there is none, it clones one more batch and scans again. When
        // that second scan also fails, is_alloc is already true, so it returns null.
        bool is_alloc = false;

        for (;;)
        {
            List<GameObject> list_clone = list_commodities_clone[(int)commodities_type];
            List<Commodities> list_clone_src = list_commodities_clone_src[(int)commodities_type];

            for (int i = 0; i < list_clone.Count; i++)
            {
                if (list_clone_src[i].GetState() == E_COMMODITIES_STATE.E_HIDE)
                {
                    list_clone_src[i].SetState(E_COMMODITIES_STATE.E_READY_FALL_GROUND);
                    list_clone[i].SetActive(is_active);
                    return list_clone[i];
                }
            }

            // 상품 공백이 없을 경우
            if (is_alloc == false)
            {
                is_alloc = true;
                MakeCommoditiesClone((int)commodities_type);
            }
            else
            {
                return null;
            }
        }
    }

    // 바 객체를 수량만큼 생성(가지고 있는 객체를 꺼내 쓰고 이상이 없으면 복제하도록 하기)
    private void ProduceCommodities()
    {
        // Per-frame production step. Its cannon count follows the same rule as ShowCannon, with
        // one extra while E_ADD_CANNON is active.
        int cannon_cnt = gamedataManager.GetBuyCannon();

        if (gamedataManager.GetProduceType() == E_PRODUCE_TYPE.E_ADD_CANNON)
        {
            cannon_cnt++;
        }

        bool is_produce = false; // 대포 소리 재생용 변수

        // The comparison is strict. Example: with a produce speed of 2.0, the timer must pass 2.0.
        // It is then reset to 0 and every counted cannon slot from 0 up fires once.
        if (gamedataManager.GetProduceAccumulateTick() > gamedataManager.GetProduceSpeed())
        {
            gamedataManager.SetProduceAccumulateTick(0);

            for (int i = 0; i < cannon_cnt; i++)
            {
                if (ProduceCommodities(i))
                {
                    is_produce = true;
                }
            }
        }
        else
        {
            // Merging only runs on frames that don't fire, so the two never happen in the same
            // frame.
            gamedataManager.IncreaseProduceAccumulateTick(Time.deltaTime);

            CombineCommodities();
        }

        // The produce type is read again after production, to switch the effect indicators and
        // advance the active effect's timer by this frame's deltaTime.
        switch(gamedataManager.GetProduceType())
        {
            case E_PRODUCE_TYPE.E_NORMAL_PRODUCE:
                add_cannon.SetActive(false);
                decrease_produce_time.SetActive(false);
                break;
            case E_PRODUCE_TYPE.E_ADD_CANNON:
                add_cannon.SetActive(true);
                decrease_produce_time.SetActive(false);
                gamedataManager.IncreaseAddCannonAccumulateTick(Time.deltaTime);
                if(gamedataManager.GetAddCannonAccumulateTick() >= MoneyLandDefine.ADD_CANNON_PERIOD)
                {
                    // When the add-cannon timer reaches ADD_CANNON_PERIOD, the effect is cleared
                    // in the data, and ClearCannon un-buys the highest bought slot.
                    gamedataManager.ClearAddCannon();
                    ClearCannon();
                }
                    
                break;
            case E_PRODUCE_TYPE.E_DECREASE_PRODUCE_TIME:
                add_cannon.SetActive(false);
                decrease_produce_time.SetActive(true);
                gamedataManager.IncreaseDecreaseProduceTimeAccumulateTick(Time.deltaTime);
                if (gamedataManager.GetDecreaseProduceTimeAccumulateTick() >= MoneyLandDefine.DECREASE_PRODUCE_PERIOD)
                    gamedataManager.ClearDecreaseProduceTime();
                break;
        }
            
        if (is_produce)
        {
            // The sound plays at most once per frame, however many cannons fired.
            PlaySoundBomb();
        }
    }

    private void Update()
    {
       
        // 게임의 상태가 게임 플레이일 경우
        if (gameManager.GetState() == E_GAME_STATE.E_GAME_PLAY)
        {
            // 점수 갱신
            ShowScoreValue();

            // 상품생산
            ProduceCommodities();
        }
    }

    // 중력에 영향을 받는 상품의 개수
    private byte GetFallGroundCommoditiesCount(E_COMMODITIES_TYPE commodities_type)
    {
        // Counts the clones of one type in the E_FALL_GROUND state and returns the count as a
        // byte.
        byte cnt = 0;

        // 내려진 바 개수
        for (int i = 0; i < list_commodities_clone[(int)commodities_type].Count; i++)
        {
            if (list_commodities_clone_src[(int)commodities_type][i].GetState() == E_COMMODITIES_STATE.E_FALL_GROUND)
            {
                cnt++;
            }
        }

        return cnt;
    }

    private void MakeCombineCommodities(E_COMMODITIES_TYPE commodities_type, byte loop_count)
    {
        // The merge result is the next enum value after the source type. The number of source
        // items per result comes from that next type's demand_combine_count.
        int new_commodities_type = (int)commodities_type + 1;
        byte combine_cnt = gamedataManager.GetCommoditiesInfo((E_COMMODITIES_TYPE)new_commodities_type).demand_combine_count;

        for (byte i = 0; i < loop_count; i++)
        {
            GameObject new_commodities = GetHideCommodities((E_COMMODITIES_TYPE)new_commodities_type, true);

            // Stops creating merge results as soon as the next type's pool can't supply a hidden
            // clone.
            if (new_commodities == null) return;

            Vector3 position;

            // 대포가 하나 buy 이면
            if (gamedataManager.GetBuyCannon() == 1)
            {
                // (땅을 좌우로 나눈뒤)
                // 범위 : *시작 지점 - 땅의 왼쪽 중앙 * / *시작 지점 - 땅의 오른쪽 중앙*
                position = gamedataManager.GetRandomPositionL();
            }
            else
            {
                // 범위 : *대포 시작지점 - 오른쪽 중앙* / *대포 시작지점 - 왼쪽 중앙*
                if (gameManager.Next(0, 1) == 0)
                {
                    position = gamedataManager.GetRandomPositionL();
                }
                else
                {
                    position = gamedataManager.GetRandomPositionR();
                }
            }

            // 모아줄 물건 
            new_commodities.GetComponent<Commodities>().SetReadyCombine(position);

            // The result's unique index is passed to each source item so they can refer to the
            // object they merge into.
            int combine_index = new_commodities.GetComponent<Commodities>().GetIndex();

            SetCombineCommodities(commodities_type, position, combine_cnt, combine_index, new_commodities);
        }
    }

    private void SetCombineCommodities(E_COMMODITIES_TYPE commodities_type, Vector3 end_position, byte combine_cnt, int combine_index, GameObject combine_commodities)
    {
        // Walks the source type's clones from the start of the list. It hands end_position and the
        // merge result to grounded items until combine_cnt of them have been given.
        byte cnt = 0;

        List<GameObject> list_clone = list_commodities_clone[(int)commodities_type];
        List<Commodities> list_clone_src = list_commodities_clone_src[(int)commodities_type];

        for (int i = 0; i < list_clone.Count; i++)
        {
            if (list_clone_src[i].GetState() == E_COMMODITIES_STATE.E_FALL_GROUND)
            {
                list_clone_src[i].SetCombine(end_position, combine_index, combine_commodities);

                cnt++;
                if (combine_cnt == cnt)
                {
                    return;
                }
            }
        }
    }

    // 떨어진 상품을 모았을 때 블록 생성
    private void CombineCommodities()
    {
        //땅 위에 상품의 수량 조회
        for (int i = 0; i < (int)E_COMMODITIES_TYPE.E_TOPAZ; i++)
        {
            // 증축에 필요한 상품의 개수
            byte combine_cnt = gamedataManager.GetCommoditiesInfo((E_COMMODITIES_TYPE)(i + 1)).demand_combine_count;
            // Only types below E_TOPAZ are checked, so E_TOPAZ and later types are never merge
            // sources here. Example: a demand of 3 with 7 grounded items makes 7/3 = 2 results,
            // which use up to 6 items.
            byte fall_ground_cnt = GetFallGroundCommoditiesCount((E_COMMODITIES_TYPE)i);
            if (combine_cnt <= fall_ground_cnt)
            {
                // 각각의 모아줄 상품 생성
                MakeCombineCommodities((E_COMMODITIES_TYPE)i, (byte)(fall_ground_cnt / combine_cnt));
            }
        }

    }

    // 바 객체를 수량만큼 생성(가지고 있는 객체를 꺼내 쓰고 이상이 없으면 복제하도록 하기)
    private bool ProduceCommodities(int position)
    {
        // 생산할 상품을 구하기
        gamedataManager.MakeProduceCommodities();

        // This starts true, so the cannon still fires and the method returns true when nothing was
        // launched, for example when every produce_count is 0 or no pooled item could be had.
        bool is_produce = true;

        // A new production order is built on every call. For each entry, produce_count items are
        // taken from the pool of that entry's commodity type.
        for (int i = 0; i < gamedataManager.GetProduceCommoditiesLength(); i++)
        {
            // 생산지시에 따른 수량만큼 생성하기
            for (ulong j = 0; j < gamedataManager.GetProduceCommodities((E_COMMODITIES_TYPE)i).produce_count; j++)
            {
                GameObject new_commodities = GetHideCommodities(gamedataManager.GetProduceCommodities((E_COMMODITIES_TYPE)i).GetCommoditiesType(), true);

                // If the pool returns nothing, the item is skipped and the loop goes on.
                if (new_commodities != null)
                {
                    Vector3 start_position, end_position;
                    // Cannons on the left aim at a random point from GetRandomPositionR and
                    // cannons on the right aim at one from GetRandomPositionL. Every launch starts
                    // from the cannon's local position.
                    switch (list_cannon_src[position].GetCannonType())
                    {
                        case E_CANNON_TYPE.E_LEFT_FRONT:
                            start_position = array_cannon[position].transform.localPosition;
                            end_position = gamedataManager.GetRandomPositionR();
                            break;
                        case E_CANNON_TYPE.E_LEFT_REAR:
                            start_position = array_cannon[position].transform.localPosition;
                            end_position = gamedataManager.GetRandomPositionR();
                            break;
                        case E_CANNON_TYPE.E_RIGHT_FRONT:
                            start_position = array_cannon[position].transform.localPosition;
                            end_position = gamedataManager.GetRandomPositionL();
                            break;
                        case E_CANNON_TYPE.E_RIGHT_REAR:
                            start_position = array_cannon[position].transform.localPosition;
                            end_position = gamedataManager.GetRandomPositionL();
                            break;
                        // Any other cannon type ends production at once, returns false and skips
                        // SetFire.
                        default:
                            start_position = new Vector3();
                            end_position = new Vector3();
                            is_produce = false;
                            break;
                    }

                    // 대포의 상태가 구입인 경우만 대포소리 출력하도록 함.
                    if (is_produce == false)
                    {
                        return false;
                    }

                    Commodities commodities_new = new_commodities.GetComponent<Commodities>();
                    commodities_new.SetFallingGround(start_position, end_position);
                }
            }
        }

        if (is_produce)
            list_cannon_src[position].SetFire();

        return is_produce;
    }

    // 땅을 클릭(터치)해서 대포의 각도를 구하기 위한 함수
    public void CheckTouchPosition(Vector3 pos)
    {
        // 현재 Land의 카메라
        Vector3 world_position = main_camera.ScreenToWorldPoint(pos);
        // The screen point goes to world space with z forced to 0. The marker moves even when the
        // touch turns out to be out of bounds below.
        touched_object.transform.position = new Vector3(world_position.x, world_position.y, 0f);
        
        // 물건의 충돌 영역의 상하 좌우 길이를 벗어나는 경우 입력 처리 X
        if(System.Math.Abs(touched_object.transform.localPosition.x) > gamedataManager.GetLandWidth() / 2)
        {
            return;
        }

        if(System.Math.Abs(touched_object.transform.localPosition.y) > gamedataManager.GetLandHeight() / 2)
        {
            return;
        }

        // Only touches inside the land move the collision area.
        commodities_collision_object.transform.position = touched_object.transform.position;
    }

    // 점수 타입 출력
    private void ShowScoreType()
    {
        // Only the title changes here. If score_type matches none of the three cases, the title is
        // left as it is.
        switch (score_type)
        {
            case E_SCORE_TYPE.E_ACCUMULATE_GAIN_AMOUNT:
                score_title.text = StringDefine.ACCUMULATE_GAIN_AMOUNT;
                break;
            case E_SCORE_TYPE.E_PRODUCE_AMOUNT:
                score_title.text = StringDefine.PRODUCE_AMOUNT1;
                break;
            case E_SCORE_TYPE.E_GAIN_AMOUNT:
                score_title.text = StringDefine.GAIN_AMOUNT1;
                break;

        }
    }

    // 점수 결과 출력
    public void ShowScoreValue()
    {
        // Called every playing frame from Update, so the value follows the data without any other
        // refresh.
        switch (score_type)
        {
            case E_SCORE_TYPE.E_ACCUMULATE_GAIN_AMOUNT:
                score_value.text = gamedataManager.GetAccumulateGainAmount().ToString();
                break;
            case E_SCORE_TYPE.E_PRODUCE_AMOUNT:
                score_value.text = gamedataManager.GetProduceAmount().ToString();
                break;
            case E_SCORE_TYPE.E_GAIN_AMOUNT:
                score_value.text = gamedataManager.GetGainAmount().ToString();
                break;

        }
    }

    public void SetScoreType(E_SCORE_TYPE type)
    {
        // Changes the title at once. The value is shown by the next ShowScoreValue call.
        score_type = type;
        ShowScoreType();
    }

    public void OnScoreTypeLeft()
    {
        // Cycles backwards: accumulated gain goes to gain, gain goes to produce, and produce goes
        // to accumulated gain.
        switch (score_type)
        {
            case E_SCORE_TYPE.E_ACCUMULATE_GAIN_AMOUNT:
                score_type = E_SCORE_TYPE.E_GAIN_AMOUNT;
                break;
            case E_SCORE_TYPE.E_PRODUCE_AMOUNT:
                score_type = E_SCORE_TYPE.E_ACCUMULATE_GAIN_AMOUNT;
                break;
            case E_SCORE_TYPE.E_GAIN_AMOUNT:
                score_type = E_SCORE_TYPE.E_PRODUCE_AMOUNT;
                break;

        }

        ShowScoreType();
    }

    public void OnScoreTypeRight()
    {
        // Cycles forwards, the reverse of OnScoreTypeLeft: accumulated gain goes to produce,
        // produce goes to gain, and gain goes back to accumulated gain.
        switch (score_type)
        {
            case E_SCORE_TYPE.E_ACCUMULATE_GAIN_AMOUNT:
                score_type = E_SCORE_TYPE.E_PRODUCE_AMOUNT;
                break;
            case E_SCORE_TYPE.E_PRODUCE_AMOUNT:
                score_type = E_SCORE_TYPE.E_GAIN_AMOUNT;
                break;
            case E_SCORE_TYPE.E_GAIN_AMOUNT:
                score_type = E_SCORE_TYPE.E_ACCUMULATE_GAIN_AMOUNT;
                break;
        }

        ShowScoreType();
    }

    public GameObject GetCommoditiesGameObject(E_COMMODITIES_TYPE type)
    {
        // Returns the prefab kept for the type, which can be null, and not any of its pooled
        // clones.
        return array_commodities_org[(int)type];
    }

    // 대포 이미지 얻기
    public Sprite GetCannonSprite()
    {
        // Reads the sprite of the Image component on the cannon field's object.
        return cannon.GetComponent<Image>().sprite;
    }

}
