using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the start program does, on fresh statics, and reads what it shows.</summary>
static class Game
{
    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "s35-tests-" + Environment.ProcessId + ".playerprefs");
    static readonly (FieldInfo field, object value)[] initial = Snapshot();

    static (FieldInfo, object)[] Snapshot()
    {
        var types = typeof(S35_main).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters).ToList();
        foreach (var t in types) RuntimeHelpers.RunClassConstructor(t.TypeHandle);
        return types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            .Where(f => !f.IsLiteral && !f.IsInitOnly)
            .Where(f => f.DeclaringType != typeof(AdmobInfo) && f.DeclaringType != typeof(UnityAdsInfo))   // only the ads' reports write these
            .Select(f => (f, Copy(f.GetValue(null)))).ToArray();
    }

    static object Copy(object value) => value is Array a ? a.Clone() : value;

    /// <summary>Puts the game's statics back to their values before its first start.</summary>
    public static void Reset()
    {
        foreach (var (field, value) in initial) field.SetValue(null, Copy(value));
    }

    /// <summary>A start with only these PlayerPrefs stored (none: the first start ever), or, as a
    /// restart, with those the last run left.</summary>
    public static void Boot(string lang = "en_US", bool ads = true, int seed = 1, bool restart = false, params (string key, int value)[] prefs)
    {
        Reset();
        Environment.SetEnvironmentVariable("LANG", lang);
        Environment.SetEnvironmentVariable("NO_ADS", ads ? null : "1");
        PlayerPrefs.path = prefsFile;
        if (!restart)
        {
            File.Delete(prefsFile);
            SceneRunner.Reset();
            foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }
        UnityEngine.Random.InitState(seed);
        Player.BuildScene();
    }

    /// <summary>A later start with `credit` stored, through the loading screen and the language picker (English).</summary>
    public static void Play(int credit = 5000, bool ads = true, int seed = 1)
    {
        Boot("en_US", ads, seed, false, ("UserCredit", credit), (Application.bundleIdentifier + "_PrivacyOK", 1));
        Player.Wait(4.5f);
        Player.Tap("S35_SL_Bt_E");
        Player.Tap("S35_SL_Bt_Ok");
    }

    public static string Screen => string.Join("\n", SceneRunner.Screen());

    /// <summary>Whether the active object `name` is on screen.</summary>
    public static bool Shows(string name) => SceneRunner.Screen().Select(l => l.TrimStart()).Any(l => l == name || l.StartsWith(name + " "));

    /// <summary>Runs frames until `done` holds, for at most `seconds` of game time.</summary>
    public static void WaitUntil(Func<bool> done, float seconds = 60)
    {
        for (float t = 0; t < seconds && !done(); t += SceneRunner.FrameTime) SceneRunner.Frame();
        Assert.True(done(), "not reached within " + seconds + " s");
    }

    /// <summary>Spins, stopping the reels at once, until a spin draws result class `spinType`; the
    /// credit is kept up so that a long draw never runs short.</summary>
    public static void SpinUntil(int spinType)
    {
        for (int spin = 0; spin < 20000; spin++)
        {
            S35_main.UserCredit = 90000;
            Player.Tap("S35_BtSpin");
            if (S35_main.SpinType == spinType && S35_Play.PA_State == S35_Play.PA_SPIN) return;
            Player.Tap("S35_BtSpin");
            WaitUntil(() => S35_Play.PA_State != S35_Play.PA_SPIN, 10);
        }
        Assert.Fail("class " + spinType + " never came up");
    }
}
