using UnityEngine;
using GameDefine;
using GameEnum;

/// <summary>
/// 땅의 대포 하나. 구입하지 않은 대포는 보이지 않는다.
/// </summary>
public class Cannon : MonoBehaviour
{
    public E_CANNON_TYPE cannon_type; // 대포 위치 타입

    public GameObject fire; // 발사 표시

    private bool is_buy = false;

    private float fire_tick = 0.0f; // 발사 표시 남은 시간

    void Update()
    {
        if (fire_tick > 0)
        {
            fire_tick -= Time.deltaTime;
            if (fire_tick <= 0)
            {
                fire.SetActive(false);
            }
        }
    }

    public E_CANNON_TYPE GetCannonType()
    {
        return cannon_type;
    }

    public void SetBuy(bool is_buy)
    {
        this.is_buy = is_buy;
        gameObject.SetActive(is_buy);
    }

    public bool IsBuy()
    {
        return is_buy;
    }

    // 잠깐 발사 표시
    public void SetFire()
    {
        fire.SetActive(true);
        fire_tick = MoneyLandDefine.CANNON_FIRE_TIME;
    }
}
