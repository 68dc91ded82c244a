/*
 * Wraps the current Unity Android activity so other scripts can call its Java methods by name
 * through a shared instance. The activity is captured once in Awake. Every call helper skips the
 * call when the activity is null, and the generic versions then return default(T). Share requests
 * go out through CallShareMessage, while RecvShareMessage only caches the GamePanel.
 */
using UnityEngine;

public class AndroidManager : MonoBehaviour
{
    private AndroidJavaObject cur_activity = null;
    private GamePanel game_panel_src = null;

    //======================================================================
    // 執行緒索取
    private static AndroidManager instance = null;
    private static System.Object syncRoot = new System.Object();
    /// <summary>
    /// Returns the cached instance, otherwise an AndroidManager already in the scene, otherwise one
    /// added to a new GameObject; the lock covers only the lookup-or-create step.
    /// </summary>
    public static AndroidManager GetInstance()
    {
        if (instance == null)
        {
            lock (syncRoot)
            {
                instance = FindObjectOfType(typeof(AndroidManager)) as AndroidManager;
                if (instance == null)
                {
                    instance = new GameObject("AndroidManager").AddComponent<AndroidManager>();
                }
            }
        }
        return instance;
    }

    //======================================================================
    void Awake()
    {
        using (AndroidJavaClass cls_unityplayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            // The using block disposes only the UnityPlayer class handle; the activity object
            // itself is kept for the Call helpers.
            cur_activity = cls_unityplayer.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }
    //--------------------------------------
    void Start()
    {
    }
    //--------------------------------------
    void Update()
    {
    }

    //======================================================================
    //AndroidCall
    public AndroidJavaObject GetActivity()
    {
        return cur_activity;
    }

    public void Call(string funcName, params object[] args)
    {
        if (cur_activity != null)
        {
            cur_activity.Call(funcName, args);
        }
    }

    public T Call<T>(string funcName, params object[] args)
    {
        // With no activity the result stays the default, for example 0 for int and null for
        // reference types.
        T ret = default(T);
        if (cur_activity != null)
        {
            ret = cur_activity.Call<T>(funcName, args);
        }
        return ret;
    }

    public void CallStatic(string funcName, params object[] args)
    {
        if (cur_activity != null)
        {
            // Invokes a static Java method on the activity's class rather than on the activity
            // instance.
            cur_activity.CallStatic(funcName, args);
        }
    }

    public T CallStatic<T>(string funcName, params object[] args)
    {
        T ret = default(T);
        if (cur_activity != null)
        {
            ret = cur_activity.CallStatic<T>(funcName, args);
        }
        return ret;
    }

    //======================================================================
    public void CallShareMessage(string message)
    {
        //Unity to Android
        Call("CallShareMessage", GetActivity(), message);
    }

    public void RecvShareMessage(string str)
    {
        if (game_panel_src == null)
        {
            game_panel_src = GameObject.Find("GamePanel").GetComponent<GamePanel>();
        }
    }
}
