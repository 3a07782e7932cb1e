// The start: the engine's part of starting the game, as Unity does it from the first scene.
// Settings (environment): GAMECENTER_DEVICE_ID, the device id the game logs in with;
// GAMECENTER_DATA, the folder of the device's stored data; GAMECENTER_WEB, the web server's
// address, read by the game's LoginUrl.
using System;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Boot(Path.Combine(FindRepoRoot(), "001_GameCenter"));
        while (!Engine.HasQuit)
        {
            Engine.RunFrame();
            Thread.Sleep(1000 / Math.Max(1, Application.targetFrameRate));
        }
    }

    static string FindRepoRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (dir != null && !File.Exists(Path.Combine(dir, "GameCenter.sln")))
            dir = Path.GetDirectoryName(dir);
        return dir ?? Directory.GetCurrentDirectory();
    }

    /// <summary>Sets up the engine for the project, registers the levels and creates the first
    /// scene's objects; the frames the host runs after it start the game.</summary>
    public static void Boot(string project)
    {
        Engine.ProjectPath = project;
        string device = Environment.GetEnvironmentVariable("GAMECENTER_DEVICE_ID");
        if (!string.IsNullOrEmpty(device))
            Engine.DeviceUniqueIdentifier = device;
        string data = Environment.GetEnvironmentVariable("GAMECENTER_DATA");
        if (!string.IsNullOrEmpty(data))
            Engine.PersistentDataPath = data;

        Engine.RegisterLevel("LoadOnce", delegate { new GameObject("WaitLoadOnceLoaded").AddComponent<WaitLoadOnceLoaded>(); });
        Engine.RegisterLevel("GameCenter", delegate { new GameObject("WaitGameCenterLoaded").AddComponent<WaitGameCenterLoaded>(); });

        new GameObject("GameCenterAI").AddComponent<GameCenterAI>();
        new GameObject("ConfigLoadMgr").AddComponent<ConfigLoadMgr>();
        new GameObject("DownloadMgr").AddComponent<DownloadMgr>();
        new GameObject("UpdateModule").AddComponent<UpdateModule>();
        new GameObject("GameCenterNet").AddComponent<GameCenterNet>();
        new GameObject("UserLogin").AddComponent<UserLogin>();
        new GameObject("UserRegister").AddComponent<UserRegister>();
        new GameObject("UserChangePassword").AddComponent<UserChangePassword>();
        new GameObject("LoginModule").AddComponent<LoginModule>();
        new GameObject("SendModule").AddComponent<SendModule>();
        CreateSoundManager();
        new GameObject("QuestionDataDownloader").AddComponent<QuestionDataDownloader>();
        new GameObject("goTiLiRefresh").AddComponent<goTiLiRefresh>();
        new GameObject("goRankRefresh").AddComponent<goRankRefresh>();
        new GameObject("WaitFirstSceneLoaded").AddComponent<WaitFirstSceneLoaded>();
    }

    /// <summary>The sound manager as the scene holds it: with the prefab each played sound is
    /// made from.</summary>
    public static SoundManager CreateSoundManager()
    {
        GameObject request = new GameObject("AudioRequest");
        Engine.MakePrefab(request);
        request.AddComponent<AudioSource>();
        SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
        sound.prefab = request.AddComponent<AudioRequest>();
        return sound;
    }
}
