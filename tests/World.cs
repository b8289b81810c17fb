using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a fresh world (objects, time, PlayerPrefs, scene, GameManager and
/// LoadingScene.SceneNumber), and the host's part of building scene objects.
/// </summary>
public abstract class World : IDisposable
{
    protected World()
    {
        EngineHost.Reset();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        LoadingScene.SceneNumber = 0;
        Camera();
    }

    public void Dispose() { }

    /// <summary>A scene object with the given components, at (x, y).</summary>
    protected static GameObject Obj(string name, float x = 0, float y = 0, params Type[] components)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    /// <summary>A scene object with a SpriteRenderer, BoxCollider, AudioSource, Animator and ParticleSystem.</summary>
    protected static GameObject Item(string name, float x = 0, float y = 0, params Type[] more)
    {
        GameObject go = Obj(name, x, y, typeof(SpriteRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(Animator), typeof(ParticleSystem));
        foreach (Type t in more) go.AddComponent(t);
        return go;
    }

    /// <summary>
    /// The persistent ads object (ElneRexAds with its ids set before it wakes, and AdsManager); made
    /// before the scene's scripts, its Start runs first.
    /// </summary>
    protected static GameObject Ads()
    {
        var ads = new GameObject("Ads");
        ads.SetActive(false);
        ElneRexAds ids = ads.AddComponent<ElneRexAds>();
        ids.AndroidAppID = "app";
        ids.AndroidBannerID = "banner";
        ids.AndroidInterstatialID = "interstitial";
        ids.AndroidRewardedID = "rewarded";
        ids.UnityAndroidID = "unity";
        ads.AddComponent<AdsManager>();
        ads.SetActive(true);
        return ads;
    }

    protected static GameObject Camera()
    {
        GameObject cam = Obj("Main Camera", 0, 0, typeof(Camera));
        cam.tag = "MainCamera";
        return cam;
    }

    /// <summary>The player drags the item from where it is onto the target, which it meets.</summary>
    protected static void DragOnto(GameObject item, GameObject target)
    {
        Vector3 from = item.transform.position;
        EngineHost.MouseDown(item, from);
        EngineHost.MouseDrag(item, target.transform.position);
        EngineHost.Trigger(item, target);
        EngineHost.Frame();
        EngineHost.MouseUp(item, target.transform.position);
    }

    protected static void Run(float seconds) { EngineHost.Run(seconds); }

    protected static void NoScriptErrors() { Assert.Empty(EngineHost.errors); }

    /// <summary>SN n: SceneNumber n and a load of "LoadingScene".</summary>
    protected static void AssertLoading(int sceneNumber)
    {
        Assert.Equal(sceneNumber, LoadingScene.SceneNumber);
        Assert.Equal("LoadingScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }
}
