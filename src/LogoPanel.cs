/*
 * Shows the startup logo. Start fixes the screen settings and loads saved progress from
 * PlayerPrefs into GameDataManager, where saved numbers are stored as strings and parsed here.
 * During the E_LOGO_SHOW state, Update fades the logo in, then activates the game panel, advances
 * the state and destroys the logo object.
 */
using UnityEngine;
using System;
using DateTime = System.DateTime;

public class LogoPanel : MonoBehaviour
{
    /// <summary>
    /// Both managers are fetched when the component is constructed, before Awake.
    /// </summary>
    private GameManager gameManager = Singleton<GameManager>.GetInstance();
    private GameDataManager gamedataManager = Singleton<GameDataManager>.GetInstance();
    private bool is_end_fadein = false;
    public GameObject gamepanel;//游戏界面

    //--------------------------------------
    void Awake()
    {
        useGUILayout = false;
    }

    //--------------------------------------
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.SetResolution(1280, 720, true);
        // Runs before the loop below, which reads commodity info and sets shop prices through the
        // same manager.
        gamedataManager.SetGameData();
        //==========
        //GameData
        {
            // Restores the saved buy level for every commodity type. Convert.ToByte throws on
            // non-numeric text or values above 255.
            for (int i = 0; i < (int)GameEnum.E_COMMODITIES_TYPE.E_MAX; ++i)
            {
                GameStruct.CCommoditiesInfo info = gamedataManager.GetCommoditiesInfo((GameEnum.E_COMMODITIES_TYPE)i);
                byte cur_buylevel = Convert.ToByte(PlayerPrefs.GetString(info.player_prefs, "0"));
                info.SetBuyLevel(cur_buylevel);
                gamedataManager.SetShopBuyPrice((GameEnum.E_COMMODITIES_TYPE)i);
            }
            // Convert.ToUInt64 throws on non-numeric or negative text. On a first run the defaults
            // are: gain and accumulated gain 0, produce amount 1, two of each potion, sound on.
            ulong amount = Convert.ToUInt64(PlayerPrefs.GetString(GameDefine.PlayerPrefsDefine.PLAYER_PREFS_GAIN_AMOUNT, "0"));
            gamedataManager.SetGainAmount(amount);
            amount = Convert.ToUInt64(PlayerPrefs.GetString(GameDefine.PlayerPrefsDefine.PLAYER_PREFS_ACCUMULATE_GAIN_AMOUNT, "0"));
            gamedataManager.SetAccumulateGainAmount(amount);
            amount = Convert.ToUInt64(PlayerPrefs.GetString(GameDefine.PlayerPrefsDefine.PLAYER_PREFS_PRODUCE_AMOUNT, "1"));
            gamedataManager.SetProduceAmount(amount);
            // The cannon is always set to 1 and is not read from PlayerPrefs.
            gamedataManager.SetCannon(1);
            amount = Convert.ToUInt64(PlayerPrefs.GetString(GameDefine.PlayerPrefsDefine.PLAYER_PREFS_RED_POTION, "2"));
            gamedataManager.SetRedPotionCount((int)amount);
            amount = Convert.ToUInt64(PlayerPrefs.GetString(GameDefine.PlayerPrefsDefine.PLAYER_PREFS_BLUE_POTION, "2"));
            gamedataManager.SetBluePotionCount((int)amount);
            string sound = PlayerPrefs.GetString(GameDefine.PlayerPrefsDefine.PLAYER_PREFS_SOUND, GameDefine.StringDefine.ON);
            gamedataManager.SetSound(sound);
            // With no saved share time, the tick from one day before now is used; a start at noon
            // stores yesterday noon.
            DateTime datetime = DateTime.Now.AddDays(-1);
            string app_share_datetime_tick = PlayerPrefs.GetString(GameDefine.PlayerPrefsDefine.PLAYER_PREFS_APP_SHARE_DATETIME_TICK, GameDefine.StringDefine.NONE);
            long app_share_datetime_long = 0;
            if (app_share_datetime_tick.Equals(GameDefine.StringDefine.NONE))
            {
                app_share_datetime_long = datetime.Ticks;
            }
            else
            {
                app_share_datetime_long = Convert.ToInt64(app_share_datetime_tick);
            }
            gamedataManager.SetAppShareDateTimeTick(app_share_datetime_long);
        }
    }

    //--------------------------------------
    void Update()
    {
        if (gameManager.GetState().Equals(GameEnum.E_GAME_STATE.E_LOGO_SHOW))
        {
            //logo fadein
            if (!is_end_fadein)
            {
                // Adds 1 alpha per second, so at 60 fps each frame adds about 0.017 and a fade
                // from 0 takes about one second.
                GetComponent<CanvasGroup>().alpha += (Time.deltaTime / 1.0f);
                if (GetComponent<CanvasGroup>().alpha >= 1.0f)
                {
                    is_end_fadein = true;
                    GetComponent<CanvasGroup>().alpha = 1.0f;
                }
            }
            else
            {
                // Runs on the frame after the fade completes; the state change keeps this branch
                // from running again before the object is destroyed.
                gamepanel.SetActive(true);
                gameManager.SetState(GameEnum.E_GAME_STATE.E_LOGO_DESTROY);
                DestroyObject(gameObject);
            }
        }
    }
}
