/*
 * Configures AdColony for one zone at Start and registers the video callbacks. Each finished video
 * opens a potion message box on the GamePanel. MenuPanel starts playback through ShowRewardedAd.
 */
using UnityEngine;

public class AdColonyManager : MonoBehaviour
{
    private GamePanel game_panel_src = null;
    public string app_id = string.Empty;
    public string zone_id = string.Empty;

    // Use this for initialization
    private void Start()
    {
        AdColony.Configure("1.1", app_id, new string[] { zone_id });

        // Register for AdColony Video event callbacks
        AdColony.OnVideoStarted = OnVideoStarted;
        AdColony.OnVideoFinished = OnVideoFinished;

        // Found by name, so an active object called GamePanel must exist when Start runs, or
        // GetComponent is called on null.
        game_panel_src = GameObject.Find("GamePanel").GetComponent<GamePanel>();
    }

    //======================================================================
    void OnVideoStarted()
    {
    }

    void OnVideoFinished(bool ad_shown)
    {
        // Runs whatever value ad_shown has.
        AddPotion();
    }

    //======================================================================
    public bool IsRewardAd()
    {
        return AdColony.IsVideoAvailable(zone_id);
    }

    public void ShowRewardedAd()
    {
        if (AdColony.IsVideoAvailable(zone_id))
        {
            AdColony.ShowVideoAd(zone_id);
        }
    }

    private void AddPotion()
    {
        game_panel_src.GetPotionMessageBox();
    }
}
