/*
 * Runs the game screen's per-frame input and UI. Update switches the logo-destroy state to play,
 * rotates the tip text on a timer, opens a quit confirmation on Escape, and passes a finished
 * press and release to Land unless the message box is showing. The other methods serve buttons and
 * other scripts: the sound toggle, the blue potion reward, opening URLs, and writing counts and
 * levels to PlayerPrefs, each write followed by Save. Start finds Land and the SoundUsePotion
 * source by name, so those scene names must not change.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDefine;
using GameEnum;

/// <summary>
/// 게임 화면 패널: 터치, 팁, 사운드, 메세지 박스, 뒤로 가기 키와 저장을 맡는다.
/// </summary>
public class GamePanel : MonoBehaviour
{
    private GameManager gameManager = Singleton<GameManager>.GetInstance();
    private GameDataManager gamedataManager = Singleton<GameDataManager>.GetInstance();

    public GameObject messagebox; // 메세지 박스
    private MessageBox messagebox_src = null;

    public Text tip; // 팁 텍스트

    private Land land_src = null;

    private AudioSource sound_use_potion;

    /// <summary>
    /// Lets a release reach Land only when this panel also saw the press; CleanTouch clears it when
    /// a button takes the tap.
    /// </summary>
    private bool is_touch = false; // 화면을 누른 뒤 아직 떼지 않은 터치

    void Start()
    {
        land_src = GameObject.Find("Land").GetComponent<Land>();
        messagebox_src = messagebox.GetComponent<MessageBox>();
        sound_use_potion = GameObject.Find("SoundUsePotion").GetComponent<AudioSource>(); // 포션 사용 소리 source

        // Shows a tip at once, so the screen does not wait a full period for the first one.
        tip.text = gamedataManager.GetTip();
    }

    void Update()
    {
        // 로고가 사라지면 게임 시작
        if (gameManager.GetState() == E_GAME_STATE.E_LOGO_DESTROY)
        {
            gameManager.SetState(E_GAME_STATE.E_GAME_PLAY);
        }

        // 팁 변경
        gamedataManager.IncreaseChangeTipAccumulateTick(Time.deltaTime);
        // The accumulated time is cleared, not reduced by the period, so any overshoot is dropped.
        // With a period of 5, a total of 5.02 becomes 0, not 0.02.
        if (gamedataManager.GetChangeTipAccumulateTick() >= MoneyLandDefine.CHANGE_TIP_PERIOD)
        {
            gamedataManager.ClearChangeTipAccumulateTick();
            tip.text = gamedataManager.GetTip();
        }

        // 뒤로 가기 키: 종료 확인
        if (Input.GetKeyDown(KeyCode.Escape) && !IsShowMessageBox())
        {
            ShowMessageBox(StringDefine.APP_DESTROY, E_MESSAGEBOX_TYPE.E_APP_DESTROY);
        }

        // 누른 뒤 뗀 터치만 땅으로 전달
        if (Input.GetMouseButtonDown(0))
        {
            is_touch = true;
        }

        if (Input.GetMouseButtonUp(0) && is_touch)
        {
            is_touch = false;
            // The flag is cleared even when the box is showing, so a tap made while the box is
            // open is lost and not delivered later.
            if (!IsShowMessageBox())
            {
                land_src.CheckTouchPosition(Input.mousePosition);
            }
        }
    }

    /// <summary>
    /// Runs when Application.Quit sends OnApplicationQuit to the active components, and saves the
    /// money gathered since the last save.
    /// </summary>
    void OnApplicationQuit()
    {
        // 마지막 구매 이후 모은 돈도 저장
        SetPlayerPrefsAmount();
    }

    // 버튼을 누른 터치는 땅의 터치로 처리하지 않는다.
    public void CleanTouch()
    {
        is_touch = false;
    }

    public bool IsShowMessageBox()
    {
        return messagebox_src.IsShow();
    }

    public void ShowMessageBox(string message, E_MESSAGEBOX_TYPE type)
    {
        messagebox_src.ShowMessageBox(message, type);
    }

    // 동영상 시청, 공유 키 입력의 보상: 블루 포션 하나
    public void GetPotionMessageBox()
    {
        gamedataManager.IncreaseBluePotionCount();
        SetPlayerPrefsBluePotion();
        ShowMessageBox(StringDefine.GET_POTION, E_MESSAGEBOX_TYPE.E_OK);
    }

    public void MoveGooglePlay()
    {
        Application.OpenURL(gameManager.GetGooglePlayURL());
    }

    public void MoveHomePage()
    {
        Application.OpenURL(gameManager.GetCalneRelURL());
    }

    public void PlaySoundUsePotion()
    {
        // Sound is stored as a string and compared with StringDefine.ON.
        if (gamedataManager.GetSound().Equals(StringDefine.ON))
        {
            sound_use_potion.Play();
        }
    }

    // 사운드 버튼: 켜기 / 끄기
    public void OnSound()
    {
        if (gamedataManager.GetSound().Equals(StringDefine.ON))
        {
            gamedataManager.SetSound(StringDefine.OFF);
        }
        else
        {
            gamedataManager.SetSound(StringDefine.ON);
        }

        // The new setting is saved at once and the Land images updated, so the choice survives a
        // restart even without a normal quit.
        PlayerPrefs.SetString(PlayerPrefsDefine.PLAYER_PREFS_SOUND, gamedataManager.GetSound());
        PlayerPrefs.Save();
        land_src.ShowSoundImage();
    }

    public void SetPlayerPrefsRedPotion()
    {
        PlayerPrefs.SetString(PlayerPrefsDefine.PLAYER_PREFS_RED_POTION, gamedataManager.GetRedPotionCount().ToString());
        PlayerPrefs.Save();
    }

    public void SetPlayerPrefsBluePotion()
    {
        PlayerPrefs.SetString(PlayerPrefsDefine.PLAYER_PREFS_BLUE_POTION, gamedataManager.GetBluePotionCount().ToString());
        PlayerPrefs.Save();
    }

    public void SetPlayerPrefsAppShareDateTimeTick()
    {
        PlayerPrefs.SetString(PlayerPrefsDefine.PLAYER_PREFS_APP_SHARE_DATETIME_TICK, gamedataManager.GetAppShareDateTimeTick().ToString());
        PlayerPrefs.Save();
    }

    public void SetPlayerPrefsAppShareKey(string key)
    {
        PlayerPrefs.SetString(PlayerPrefsDefine.PLAYER_PREFS_APP_SHARE_KEY, key);
        PlayerPrefs.Save();
    }

    public void SetPlayerPrefsBuyLevel(GameStruct.CCommoditiesInfo info)
    {
        // The key is info.player_prefs, which SetCommoditiesType builds from the goods type.
        PlayerPrefs.SetString(info.player_prefs, info.GetBuyLevel().ToString());
        PlayerPrefs.Save();
    }

    // 돈, 누적 금액, 생산량 저장
    public void SetPlayerPrefsAmount()
    {
        // All three amounts go out in one Save.
        PlayerPrefs.SetString(PlayerPrefsDefine.PLAYER_PREFS_GAIN_AMOUNT, gamedataManager.GetGainAmount().ToString());
        PlayerPrefs.SetString(PlayerPrefsDefine.PLAYER_PREFS_ACCUMULATE_GAIN_AMOUNT, gamedataManager.GetAccumulateGainAmount().ToString());
        PlayerPrefs.SetString(PlayerPrefsDefine.PLAYER_PREFS_PRODUCE_AMOUNT, gamedataManager.GetProduceAmount().ToString());
        PlayerPrefs.Save();
    }
}
