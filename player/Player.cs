// Stands in for the Unity player, which is not here: it builds the scene (a camera object carrying
// S35_main), adds to each prefab the scripts that prefab carries, and then turns typed commands into
// frames of game time, touches and keys:
//   tap NAME      press, then release, over the object NAME
//   key escape    the Android back button
//   wait SECONDS  that many seconds of game time (not real time)
// After each command it prints what the screen shows and the log. A seed as the first argument
// makes a run repeatable. Application.Quit ends it.
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
    public static void BuildScene()
    {
        SceneRunner.Reset();
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<S35_main>();
        Prefab("Prefabs/MessageBG").AddComponent<Message>();
        var playBG = Prefab("Prefabs/Slot3X5/S35_PlayBG");
        playBG.AddComponent<S35_Ani_Line>();
        playBG.AddComponent<S35_Ani_TxtMajor>();
        playBG.AddComponent<S35_Ani_TxtMinor>();
        playBG.AddComponent<S35_Ani_TxtRandomJackpot>();
        Prefab("Prefabs/Slot3X5/S35_PicAct1").AddComponent<S35_Ani_PicAct>();
        Prefab("Prefabs/Slot3X5/S35_PicAct5").AddComponent<S35_Ani_PicAct>();
        Prefab("Prefabs/Slot3X5/S35_BigWin").AddComponent<S35_Ani_BigWin>();
        Prefab("Prefabs/Slot3X5/S35_BoBoxWin").AddComponent<S35_Ani_BoBoxWin>();
        Prefab("Prefabs/Slot3X5/S35_FreeGame").AddComponent<S35_Ani_FreeGame>();
        Prefab("PrivacyUI/PrivacyUI").AddComponent<PrivacyUI>();
        Prefab("PrivacyUI/PrivacyUI_EN").AddComponent<PrivacyUI>();
        SceneRunner.Frame();
    }

    static GameObject Prefab(string path) => (GameObject)Resources.Load(path);

    public static void Tap(string name)
    {
        Input.Point(name, true);
        SceneRunner.Frame();
        Input.Point(name, false);
        if (!Application.hasQuit) SceneRunner.Frame();
    }

    public static void KeyEscape()
    {
        Input.ReleaseKey(KeyCode.Escape);
        SceneRunner.Frame();
    }

    public static void Wait(float seconds)
    {
        for (float t = 0; t < seconds && !Application.hasQuit; t += SceneRunner.FrameTime) SceneRunner.Frame();
    }

    public static void Main(string[] args)
    {
        if (args.Length > 0) UnityEngine.Random.InitState(int.Parse(args[0]));
        BuildScene();
        Print();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (words.Length == 0) continue;
            if (words.Length == 2 && words[0] == "tap") Tap(words[1]);
            else if (words.Length == 2 && words[0] == "key" && words[1] == "escape") KeyEscape();
            else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var s)) Wait(s);
            else
            {
                Console.WriteLine("commands: tap NAME | key escape | wait SECONDS");
                continue;
            }
            Print();
        }
        if (Application.hasQuit) Console.WriteLine("Application.Quit");
    }

    static void Print()
    {
        Console.WriteLine("--- screen at " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s");
        foreach (var shown in SceneRunner.Screen()) Console.WriteLine(shown);
        if (AdmobAd.Instance().bannerShown) Console.WriteLine("(banner ad)");
        foreach (var logged in SceneRunner.Log) Console.WriteLine("log: " + logged);
        SceneRunner.Log.Clear();
    }
}
