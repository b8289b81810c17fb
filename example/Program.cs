// The start: does the engine's part for the game's opening and no more. It builds the persistent
// ads object and the main menu, runs frames, presses play as the button would, builds the loading
// scene when it is requested and runs frames until scene 8 loads.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static GameObject Obj(string name, params Type[] components)
    {
        var go = new GameObject(name);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    static void Main()
    {
        var cam = Obj("tk2dCamera", typeof(Camera), typeof(tk2dCamera));
        cam.tag = "MainCamera";

        // The ads object: inspector ids are set before it wakes, as the engine loads them.
        var ads = new GameObject("Ads");
        ads.SetActive(false);
        var ids = ads.AddComponent<ElneRexAds>();
        ids.AndroidAppID = "app-id-example";
        ids.AndroidBannerID = "banner-id-example";
        ids.AndroidInterstatialID = "interstitial-id-example";
        ids.AndroidRewardedID = "rewarded-id-example";
        ids.UnityAndroidID = "unity-id-example";
        ads.AddComponent<AdsManager>();
        ads.SetActive(true);
        EngineHost.Frame();

        Console.WriteLine("Main menu");
        var menu = new GameObject("MainMenu");
        menu.SetActive(false);
        var script = menu.AddComponent<MainMenu>();
        script.rate_us = Obj("rate_us");
        script.more_game = Obj("more_game");
        script.palybtn = Obj("playbtn");
        script.hit1 = Obj("hit1", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        script.hit2 = Obj("hit2", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        script.glow = new GameObject[4];
        for (int i = 0; i < 4; i++) script.glow[i] = Obj("glow" + (i + 1), typeof(Animator));
        menu.SetActive(true);
        EngineHost.Run(2f);

        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name != "LoadingScene") return;
            var bar = Obj("bar", typeof(Image));
            Obj("Loading", typeof(loading), typeof(LoadingScene));
        };
        Console.WriteLine("Play pressed");
        script.playbtn();
        while (SceneManager.GetActiveScene().name != "LoadingScene") EngineHost.Frame();
        for (int frame = 1; SceneManager.GetActiveScene().buildIndex != 8; frame++)
        {
            EngineHost.Frame();
            GameObject bar = GameObject.Find("bar");
            if (bar && frame % 40 == 0) Console.WriteLine("Loading bar " + bar.GetComponent<Image>().fillAmount.ToString("F2"));
        }
        Console.WriteLine("Scene " + SceneManager.GetActiveScene().buildIndex + " is loaded");
    }
}
