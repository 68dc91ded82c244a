/*
 * Base for xUnit tests that run the game in-process: each test gets its own PlayerPrefs file,
 * captured console output and a restart-like Start that saves given preferences and builds the
 * scene afresh. Helpers then read the UI by object path, tap objects, read saved values back from
 * the file and count printed lines. Tests run one at a time because Host, Console, the environment
 * variable and the singletons are shared static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GameDefine;
using GameEnum;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Starts the game as the example does: a fresh scene from Scene.Build, fresh singletons and PlayerPrefs
/// in a file of the test's own.
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// The process id keeps separate test processes apart; tests within one process share this
    /// file, which is why the constructor and Dispose both delete it.
    /// </summary>
    protected static readonly string prefs_file = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".txt");
    protected StringWriter output = new StringWriter();
    private TextWriter console = Console.Out;

    protected GameTest()
    {
        // PlayerPrefs reads this variable on every file access, so setting it here redirects all
        // later loads and saves.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs_file);
        File.Delete(prefs_file);
        // Captures everything the game and stubs print, so Count can search it.
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs_file);
    }

    protected static GameManager Manager { get { return Singleton<GameManager>.GetInstance(); } }
    protected static GameDataManager Data { get { return Singleton<GameDataManager>.GetInstance(); } }

    /// A new process: the singletons and the loaded objects go, PlayerPrefs is read again.
    protected static void ResetSingletons()
    {
        // If Singleton<T> has no non-public static field named instance, GetField gives null and
        // SetValue throws.
        foreach (Type type in new[] { typeof(Singleton<GameManager>), typeof(Singleton<GameDataManager>) })
            type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    /// Starts the game with the given saved PlayerPrefs and waits until play begins.
    protected static void Start(params (string key, string value)[] prefs)
    {
        // Drops the in-memory preferences so that the values below are added to what the file
        // already holds.
        Host.Reset();
        foreach (var pref in prefs) PlayerPrefs.SetString(pref.key, pref.value);
        PlayerPrefs.Save();
        // Forgets the memory again, so the game reads the saved values from the file as after a
        // real restart.
        Host.Reset();
        ResetSingletons();
        Scene.Build();
        // 1.5 seconds rounds to 90 frames, fewer if the game quits.
        Player.Wait(1.5f);
    }

    protected static string LevelKey(E_COMMODITIES_TYPE type)
    {
        // Builds the same key as CCommoditiesInfo.SetCommoditiesType.
        return PlayerPrefsDefine.PLAYER_PREFS_BUY_LEVEL + type;
    }

    /// What the PlayerPrefs file holds for the key.
    protected static string Saved(string key)
    {
        // Matching key plus "=" keeps a longer key that starts with this one from matching; gives
        // null when the key was never saved, and reads only what was last Saved to the file.
        return File.ReadAllLines(prefs_file).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();
    }

    protected static T Get<T>(string path)
    {
        return GameObject.Find(path).GetComponent<T>();
    }

    protected static string TextOf(string path)
    {
        return Get<Text>(path).text;
    }

    protected static bool IsOn(string path)
    {
        // Enabled is the flag Host.Frame checks before it lets a queued click through.
        return Get<Button>(path).enabled;
    }

    /// The goods shown on the land.
    protected static List<Commodities> Goods()
    {
        // Only direct children of Land count, and only active ones that carry a Commodities
        // component.
        Transform land = GameObject.Find("Land").transform;
        return Enumerable.Range(0, land.childCount).Select(i => land.GetChild(i).gameObject)
            .Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Commodities>()).Where(c => c != null).ToList();
    }

    protected static void Tap(GameObject go)
    {
        Vector3 position = Host.ScreenPosition(go);
        // Press and release each run one frame, so a tap costs two frames.
        Player.Touch(position.x, position.y);
    }

    protected int Count(string text)
    {
        string all = output.ToString();
        int count = 0;
        // The search restarts one character after each hit, so overlapping hits count: "aa" in
        // "aaa" gives 2.
        for (int i = all.IndexOf(text); i >= 0; i = all.IndexOf(text, i + 1)) count++;
        return count;
    }

    protected static string ScoreOf(string title)
    {
        // Steps right at most three times; if no title matches by then, the value of whatever
        // score is shown is returned.
        for (int i = 0; i < 3 && TextOf("ScoreTitle") != title; i++) Player.Click("ScoreRight");
        return TextOf("ScoreValue");
    }
}
