/*
 * Drives the loading screen and the main menu frame by frame and checks their timed effects. For
 * the loading screen it checks how the bar fills and when the chosen scene loads. For the main
 * menu it checks the banner, the glows that start one after another, the store links and the
 * delayed move to the loading screen after Play. Each test builds the objects its script is given
 * and ends by checking that no script logged an error.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs A1 (loading screen) and B1 (street food main menu).</summary>
public class StartTests : World
{
    [Fact]
    public void LoadingBarFillsThenLoadsTheChosenScene()
    {
        // The scene to open is a static value that must be set before the loading screen's objects
        // exist; the loop below waits for build index 8.
        LoadingScene.SceneNumber = 8;
        Image bar = Obj("bar", 0, 0, typeof(Image)).GetComponent<Image>();
        Obj("Loading", 0, 0, typeof(loading), typeof(LoadingScene));

        EngineHost.Frame();
        // The bar is at 0.005 after one frame and at 0.305 a second later, so it gains 0.3 over
        // that second.
        Assert.Equal(0.005f, bar.fillAmount, 4);
        Run(1f);
        Assert.Equal(0.305f, bar.fillAmount, 3);
        // While the bar is still filling, the load preference stays 0 and no scene is active
        // (build index -1).
        Assert.Equal(0, PlayerPrefs.GetInt("load"));
        Assert.Equal(-1, SceneManager.GetActiveScene().buildIndex);

        // The loop runs at most 200 frames. At 0.005 a frame the bar reaches 1 at frame 200 (200 ×
        // 0.005 = 1), which matches the check that frameCount is at least 200 once scene 8 is
        // active.
        for (int frame = 0; frame < 200 && SceneManager.GetActiveScene().buildIndex != 8; frame++) EngineHost.Frame();
        Assert.Equal(8, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, PlayerPrefs.GetInt("load"));
        Assert.True(Time.frameCount >= 200);
        NoScriptErrors();
    }

    [Fact]
    public void MainMenuBouncesGlowsAndPlays()
    {
        Ads();
        Obj("tk2dCamera", 0, 0, typeof(tk2dCamera));
        GameObject menu = Obj("menu");
        MainMenu script = menu.AddComponent<MainMenu>();
        script.rate_us = Obj("rate_us", 2, -3);
        script.more_game = Obj("more_game", -2, -3);
        script.palybtn = Obj("playbtn", 0, 1);
        script.hit1 = Obj("hit1", 0, 0, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        script.hit2 = Obj("hit2", 0, 0, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        script.glow = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            script.glow[i] = Obj("glow" + i, 0, 0, typeof(Animator));
            script.glow[i].GetComponent<Animator>().enabled = false;
        }

        Run(1f);
        // The menu shows a banner, and the last BannerView created is checked for its top-right
        // position.
        Assert.Equal(AdPosition.TopRight, BannerView.last.position);
        Assert.True(BannerView.last.isShown);
        // After one second glow 1 animates but glow 3 does not; glow 3 follows within the next
        // second.
        Assert.True(script.glow[1].GetComponent<Animator>().enabled);
        Assert.False(script.glow[3].GetComponent<Animator>().enabled);
        Assert.NotEqual(-3f, script.more_game.transform.localPosition.y);
        Run(1f);
        Assert.True(script.glow[3].GetComponent<Animator>().enabled);

        script.Rate_Us();
        Assert.Contains("details?id=", Application.lastOpenedURL);
        // Rate_Us opens a store page and moves the hit1 particles onto the rate button.
        Assert.Equal(script.rate_us.transform.position, script.hit1.transform.position);
        script.More_Game();
        Assert.Contains("developer?id=", Application.lastOpenedURL);

        script.playbtn();
        Assert.True(script.hit1.isPlaying && script.hit2.isPlaying);
        // Play starts both particle systems. The scene is unchanged at 0.9 s, and the loading
        // screen for scene 8 is up by 1.1 s.
        Run(0.9f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Run(0.2f);
        AssertLoading(8);
        Assert.True(GameObject.Find("Ads"));
        NoScriptErrors();
    }
}
