/*
 * Drives one pooled goods item on Land through a small state machine that Update checks each
 * frame. E_FALLING_GROUND moves the item to its target, then lands it: it is registered with Land
 * and scaled by its height. E_FALL_GROUND waits until the item lies inside the collection area,
 * adds its gain amount and hides it. E_COMBINE flies a material item to a combine target, hides it
 * and counts its arrival on that target, which lands once enough materials have arrived. Land
 * starts these paths through SetFallingGround, SetReadyCombine and SetCombine; Update does nothing
 * in E_HIDE, E_READY_COMBINE or E_GAIN.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDefine;
using GameEnum;

/// <summary>
/// 땅 위의 상품 하나: 대포에서 날아가 떨어지고, 모여서 다음 종류가 되고, 수집 영역 안에서 획득된다.
/// Positions are local to Land.
/// </summary>
public class Commodities : MonoBehaviour
{
    public E_COMMODITIES_TYPE commodities_type; // 상품 타입

    /// <summary>
    /// Taken from the singleton when the component is constructed, before Awake runs.
    /// </summary>
    private GameDataManager gamedataManager = Singleton<GameDataManager>.GetInstance();

    private E_COMMODITIES_STATE state = E_COMMODITIES_STATE.E_HIDE;

    private int index; // 고유 식별자

    private Vector3 end_position; // 날아가는 목표 지점

    private int combine_index; // 모아줄 상품의 식별자

    private GameObject combine_commodities; // 모아줄 상품

    private byte combine_count = 0; // 도착한 재료 상품 수

    private Land land_src = null;

    private GameObject collision_object = null; // 수집 영역

    void Awake()
    {
        // Needs an object named exactly Land with a Land component, and that Land's collision
        // object must already be assigned.
        land_src = GameObject.Find("Land").GetComponent<Land>();
        collision_object = land_src.commodities_collision_object;
    }

    void Update()
    {
        switch (state)
        {
            case E_COMMODITIES_STATE.E_FALLING_GROUND:
                if (Move())
                {
                    SetFallGround();
                }
                break;
            case E_COMMODITIES_STATE.E_FALL_GROUND:
                if (IsInCollision())
                {
                    gamedataManager.IncreaseGainAmount(gamedataManager.GetCommoditiesInfo(commodities_type).gain_amount);
                    state = E_COMMODITIES_STATE.E_GAIN;
                    Hide();
                }
                break;
            case E_COMMODITIES_STATE.E_COMBINE:
                if (Move())
                {
                    Hide();
                    // 모아줄 상품에 재료가 다 도착하면 땅 위에 놓는다.
                    Commodities combine_src = combine_commodities.GetComponent<Commodities>();
                    // Counts the arrival only if the target still has the index recorded at
                    // SetCombine; a target given another index since then ignores this material.
                    if (combine_src.GetIndex() == combine_index)
                    {
                        combine_src.combine_count++;
                        // The count is a byte, compared with >=, so extra arrivals after the
                        // target lands do not land it again.
                        if (combine_src.combine_count >= gamedataManager.GetCommoditiesInfo(combine_src.commodities_type).demand_combine_count)
                        {
                            combine_src.SetFallGround();
                        }
                    }
                }
                break;
        }
    }

    // 목표 지점으로 일정한 속도로 이동, 도착하면 true
    private bool Move()
    {
        // MoveTowards returns the target itself when it is within one step, so the exact-zero
        // distance test below does fire. For example, 5 units away with a 10-unit step lands
        // exactly on the target that frame.
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, end_position, MoneyLandDefine.COMMODITIES_SPEED * Time.deltaTime);
        return Vector3.Distance(transform.localPosition, end_position) == 0;
    }

    // 수집 영역(이미지 크기) 안에 있는지
    private bool IsInCollision()
    {
        // Half the rect is the reach on each axis, inclusive: with the 200 by 200 Collision image,
        // an item within 100 units in both x and y counts as collected.
        Rect rect = collision_object.GetComponent<Image>().rectTransform.rect;
        // Uses world positions, because the item and the collision object may sit under different
        // parents.
        Vector3 distance = transform.position - collision_object.transform.position;

        return System.Math.Abs(distance.x) <= rect.width / 2 && System.Math.Abs(distance.y) <= rect.height / 2;
    }

    private void SetFallGround()
    {
        state = E_COMMODITIES_STATE.E_FALL_GROUND;
        land_src.AddCommodities(gameObject);
        // The scale depends on where the item came to rest, so it is set only after it has landed.
        float scale = gamedataManager.GetCommoditiesScale(GetPositionY());
        transform.localScale = new Vector3(scale, scale, scale);
    }

    // 숨기기: 풀에서 다시 꺼낼 수 있다.
    private void Hide()
    {
        state = E_COMMODITIES_STATE.E_HIDE;
        gameObject.SetActive(false);
        land_src.RemoveCommodities(gameObject);
    }

    // 대포에서 발사
    public void SetFallingGround(Vector3 start_position, Vector3 end_position)
    {
        state = E_COMMODITIES_STATE.E_FALLING_GROUND;
        transform.localPosition = start_position;
        this.end_position = end_position;
    }

    // 모아서 새로 만들어질 상품: 재료가 다 도착할 때까지 기다린다.
    public void SetReadyCombine(Vector3 position)
    {
        // Resetting the count makes a reused item count its materials from zero.
        state = E_COMMODITIES_STATE.E_READY_COMBINE;
        transform.localPosition = position;
        combine_count = 0;
    }

    // 재료 상품: 모아줄 상품으로 날아간다.
    public void SetCombine(Vector3 end_position, int combine_index, GameObject combine_commodities)
    {
        state = E_COMMODITIES_STATE.E_COMBINE;
        this.end_position = end_position;
        this.combine_index = combine_index;
        this.combine_commodities = combine_commodities;
    }

    public Sprite GetIcon()
    {
        return GetComponent<Image>().sprite;
    }

    public void SetIndex(int index)
    {
        this.index = index;
    }

    public int GetIndex()
    {
        return index;
    }

    public E_COMMODITIES_STATE GetState()
    {
        return state;
    }

    public void SetState(E_COMMODITIES_STATE state)
    {
        this.state = state;
    }

    public float GetPositionY()
    {
        return transform.localPosition.y;
    }
}
