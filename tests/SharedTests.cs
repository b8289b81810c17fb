/*
 * Checks the scripts that every game shares: the game chooser, the ad manager and its banners,
 * interstitials and videos, the two rewarded-video unlock buttons (one on a Unity UI Button, one
 * on a tk2dButton), the exit dialog, the level timer, the single button-sound manager, a few small
 * motion scripts, and dragging a gift. Each test creates its objects, moves frames and input
 * through EngineHost, and checks what the scripts left behind. Scene reloads ("Menu") are used to
 * show which objects and saved unlocks last past a load. Each test ends by checking that no script
 * logged an error.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs A2 to A9: game chooser, ads, rewarded buttons, exit, timer, button sound, motions, gift drag.</summary>
public class SharedTests : World
{
    [Fact]
    public void GameChooserLoadsTheChosenGame()
    {
        // Choice 5 is outside the four games, so nothing loads and the active scene keeps an empty
        // name.
        Obj("chooser", 0, 0, typeof(Sellection_Games)).GetComponent<Sellection_Games>().Sellection_game(5);
        EngineHost.Frame();
        Assert.Equal("", SceneManager.GetActiveScene().name);
        // Game n loads scenes[n - 1]: game 1 goes to scene 1, game 2 to 29, game 3 to 8, game 4 to
        // 28.
        int[] scenes = { 1, 29, 8, 28 };
        for (int game = 1; game <= 4; game++)
        {
            Obj("chooser", 0, 0, typeof(Sellection_Games)).GetComponent<Sellection_Games>().Sellection_game(game);
            EngineHost.Frame();
            AssertLoading(scenes[game - 1]);
        }
        NoScriptErrors();
    }

    [Fact]
    public void AdsShowBannersInterstitialsAndVideos()
    {
        GameObject ads = Ads();
        EngineHost.Frame();
        Assert.Equal("app", MobileAds.appId);
        Assert.Equal("unity", Advertisement.gameId);
        BannerView first = BannerView.last;
        // At start a banner is loaded at TopLeft but not shown, and an interstitial is already
        // loaded.
        Assert.True(first.isLoaded && !first.isShown);
        Assert.Equal(AdPosition.TopLeft, first.position);
        InterstitialAd interstitial = InterstitialAd.last;
        Assert.True(interstitial.IsLoaded());
        Assert.Equal("interstitial", interstitial.adUnitId);

        // BannerPosition values 0 to 7 map in order to these spots; value 4, for example, gives
        // TopRight.
        AdPosition[] spots = { AdPosition.Top, AdPosition.Bottom, AdPosition.TopLeft, AdPosition.Top,
            AdPosition.TopRight, AdPosition.BottomLeft, AdPosition.BottomRight, AdPosition.Bottom };
        for (int pos = 0; pos < spots.Length; pos++)
        {
            BannerView before = BannerView.last;
            // Each call hides the banner shown before it and makes a new one, which is shown at
            // the mapped spot.
            ElneRexAds.ShowBanner((ElneRexAds.BannerPosition)pos);
            Assert.False(before.isShown);
            Assert.Equal(spots[pos], BannerView.last.position);
            Assert.True(BannerView.last.isShown);
            Assert.Equal("banner", BannerView.last.adUnitId);
        }
        // all[1] is the first banner made by ShowBanner, and it uses the smart size.
        Assert.Equal(AdSize.SmartBanner, BannerView.all[1].size);
        ElneRexAds.Hide_Banner();
        Assert.False(BannerView.last.isShown);

        // Showing the interstitial shows it once and replaces it with a new one that is already
        // loaded.
        ElneRexAds.Show_Interstatial();
        Assert.Equal(1, interstitial.showCount);
        Assert.NotSame(interstitial, InterstitialAd.last);
        Assert.True(InterstitialAd.last.IsLoaded());

        // The rewarded video is shown once and then loaded again, so it is ready for the next
        // show.
        AdsManager.instance.Load_RewardBasedVideo();
        ads.GetComponent<ElneRexAds>().Show_Rewarded_Video();
        Assert.Equal(1, RewardBasedVideoAd.Instance.showCount);
        Assert.Equal("rewarded", RewardBasedVideoAd.Instance.adUnitId);
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        // The next video, after that reload, runs each of its handlers once.
        var log = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Out;
        // Console output is captured only while the second video is shown, so the log holds just
        // that show's messages.
        System.Console.SetOut(log);
        ads.GetComponent<ElneRexAds>().Show_Rewarded_Video();
        System.Console.SetOut(console);
        // The closed handler has to log exactly once, which holds only if reloading did not attach
        // its handlers a second time.
        Assert.Single(log.ToString().Split('\n'), line => line == "HandleRewardBasedVideoClosed event received");
        ElneRexAds.Show_Unity_video_Ad();
        Assert.Equal(1, Advertisement.showCount);

        GameObject second = Obj("Ads2", 0, 0, typeof(AdsManager));
        // A second AdsManager is destroyed at once, so the first one stays the only instance.
        Assert.False(second);
        // The ads object outlives the scene load and is still the manager's instance.
        SceneManager.LoadScene("Menu");
        EngineHost.Frame();
        Assert.True(ads);
        Assert.Same(ads.GetComponent<AdsManager>(), AdsManager.instance);
        NoScriptErrors();
    }

    /// <summary>
    /// The icon checks compare these sprites by reference, so each must be a single instance.
    /// </summary>
    static Sprite video = new Sprite(), locked = new Sprite();

    static ElneRex_Rewarded_Canvas CanvasButton()
    {
        var button = new GameObject("Level5");
        // The object stays inactive while the fields are set, so the script's startup, which runs
        // when the object is activated, already sees the icon and lock sprite.
        button.SetActive(false);
        var script = button.AddComponent<ElneRex_Rewarded_Canvas>();
        script.videoIcon = Obj("icon5", 0, 0, typeof(Image));
        script.videoIcon.GetComponent<Image>().sprite = video;
        script.lockIcon = locked;
        button.SetActive(true);
        return script;
    }

    [Fact]
    public void CanvasRewardedButtonUnlocksForGood()
    {
        ElneRex_Rewarded_Canvas script = CanvasButton();
        Button button = script.GetComponent<Button>();
        Image icon = script.videoIcon.GetComponent<Image>();
        EngineHost.Frame();
        // With no video loaded, the button is not interactable and shows the lock sprite.
        RewardBasedVideoAd.Instance.isLoaded = false;
        EngineHost.Frame();
        Assert.False(button.interactable);
        Assert.Same(locked, icon.sprite);

        RewardBasedVideoAd.Instance.isLoaded = true;
        EngineHost.Frame();
        Assert.True(button.interactable);
        Assert.Same(video, icon.sprite);
        // Clicking shows the video once, saves Level5 = 1 and destroys the script and its icon.
        button.onClick.Invoke();
        EngineHost.Frame();
        Assert.Equal(1, RewardBasedVideoAd.Instance.showCount);
        Assert.Equal(1, PlayerPrefs.GetInt("Level5"));
        Assert.False(script);
        Assert.False(icon);
        // The video was just used and no other ad is ready: the unlocked button stays usable.
        Assert.True(button.interactable);

        SceneManager.LoadScene("Menu");
        EngineHost.Frame();
        // Offline at the next start: the video the button asks for never becomes ready.
        RewardBasedVideoAd.Instance.OnAdLoaded += (sender, args) => RewardBasedVideoAd.Instance.isLoaded = false;
        script = CanvasButton();
        button = script.GetComponent<Button>();
        icon = script.videoIcon.GetComponent<Image>();
        // The saved Level5 key alone unlocks the new button on its first frame: the script and
        // icon are destroyed and the button stays interactable.
        EngineHost.Frame();
        Assert.False(script);
        Assert.False(icon);
        Assert.True(button.interactable);
        button.onClick.Invoke();
        // A click now shows no video; the show count stays at 1.
        Assert.Equal(1, RewardBasedVideoAd.Instance.showCount);
        NoScriptErrors();
    }

    static ElneRex_Rewarded_tk2d Tk2dButton()
    {
        GameObject button = Obj("Level6", 0, 0, typeof(SpriteRenderer), typeof(BoxCollider), typeof(tk2dButton));
        // Kept off while locked; the test later checks that the unlock turns it back on.
        button.GetComponent<tk2dButton>().enabled = false;
        var script = button.AddComponent<ElneRex_Rewarded_tk2d>();
        script.videoIcon = Obj("icon6", 0, 0, typeof(SpriteRenderer));
        script.videoIcon.GetComponent<SpriteRenderer>().sprite = video;
        script.lockIcon = locked;
        script.RewardedPopUp = Obj("popup", 0, 0, typeof(Animator));
        // The popup's Animator starts off so the test can see a locked press enable it.
        script.RewardedPopUp.GetComponent<Animator>().enabled = false;
        return script;
    }

    [Fact]
    public void Tk2dRewardedButtonUnlocksForGood()
    {
        ElneRex_Rewarded_tk2d script = Tk2dButton();
        GameObject button = script.gameObject;
        SpriteRenderer tint = button.GetComponent<SpriteRenderer>(), icon = script.videoIcon.GetComponent<SpriteRenderer>();
        Animator popup = script.RewardedPopUp.GetComponent<Animator>();
        EngineHost.Frame();
        RewardBasedVideoAd.Instance.isLoaded = false;
        EngineHost.Frame();
        Assert.Same(locked, icon.sprite);
        Assert.NotEqual(Color.white, tint.color);
        // Pressing while locked and with no video ready plays the "RewardedPop" popup instead of a
        // video.
        EngineHost.MouseDown(button, Vector3.zero);
        Assert.True(popup.enabled);
        Assert.Equal("RewardedPop", popup.playing);

        RewardBasedVideoAd.Instance.isLoaded = true;
        EngineHost.Frame();
        Assert.Same(video, icon.sprite);
        // With a video ready, a press shows it, saves Level6 = 1, destroys the script and its
        // icon, turns the tint back to white and enables the tk2dButton.
        EngineHost.MouseDown(button, Vector3.zero);
        EngineHost.Frame();
        Assert.Equal(1, RewardBasedVideoAd.Instance.showCount);
        Assert.Equal(1, PlayerPrefs.GetInt("Level6"));
        Assert.False(script);
        Assert.False(icon);
        Assert.Equal(Color.white, tint.color);
        Assert.True(button.GetComponent<tk2dButton>().enabled);

        SceneManager.LoadScene("Menu");
        EngineHost.Frame();
        script = Tk2dButton();
        button = script.gameObject;
        icon = script.videoIcon.GetComponent<SpriteRenderer>();
        // Even with no video loaded, the saved Level6 key unlocks the new button at start.
        RewardBasedVideoAd.Instance.isLoaded = false;
        EngineHost.Frame();
        Assert.False(script);
        Assert.False(icon);
        Assert.Equal(Color.white, button.GetComponent<SpriteRenderer>().color);
        Assert.True(button.GetComponent<tk2dButton>().enabled);
        NoScriptErrors();
    }

    [Fact]
    public void ExitDialogButtons()
    {
        GameObject dialog = Obj("exit");
        exit_script script = Obj("exit_btns", 0, 0, typeof(exit_script)).GetComponent<exit_script>();
        script.exit = dialog;
        EngineHost.Frame();
        // Choice 1 opens the store page, 4 the developer page, 3 closes the dialog and sets
        // GameManager.Instance.play without quitting, and 2 quits.
        script.exit_btns(1);
        Assert.Contains("store/apps/details?id=", Application.lastOpenedURL);
        script.exit_btns(4);
        Assert.Contains("store/apps/developer?id=", Application.lastOpenedURL);
        script.exit_btns(3);
        Assert.False(dialog.activeSelf);
        Assert.True(GameManager.Instance.play);
        Assert.False(Application.quitCalled);
        script.exit_btns(2);
        Assert.True(Application.quitCalled);
        NoScriptErrors();
    }

    [Fact]
    public void LevelTimerEmptiesTheBarThenShowsGameOver()
    {
        GameObject health = Obj("health"), gameover = Obj("Gameover");
        gameover.SetActive(false);
        TimeManage timer = Obj("timer", 0, 0, typeof(TimeManage)).GetComponent<TimeManage>();
        timer.health = health;
        timer.Gameover = gameover;
        // With a 2-second time, the bar's y scale goes down with elapsed time: after 1 second it
        // is 0.5 (checked to one decimal).
        timer.time = 2f;
        Run(1f);
        Assert.Equal(0.5f, health.transform.localScale.y, 1);
        Assert.False(gameover.activeSelf);
        // At 2.05 seconds the time is over, so game over is shown and the bar is hidden.
        Run(1.05f);
        Assert.True(gameover.activeSelf);
        Assert.False(health.activeSelf);
        NoScriptErrors();
    }

    static BtnSoundManager SoundManager(AudioClip[] clips)
    {
        var sound = Obj("BtnSound", 0, 0, typeof(AudioSource), typeof(BtnSoundManager)).GetComponent<BtnSoundManager>();
        sound._BtnSound = clips;
        return sound;
    }

    [Fact]
    public void ButtonSoundPlaysOneClipAndOneManagerStays()
    {
        AudioClip[] clips = { new AudioClip(), new AudioClip(), new AudioClip() };
        BtnSoundManager first = SoundManager(clips);
        EngineHost.Frame();
        BtnSoundManager.instance.PlayBtnSound();
        // A press plays one of the given clips as a one-shot on the manager's AudioSource.
        Assert.Contains(first.GetComponent<AudioSource>().lastOneShot, clips);

        // The scene is loaded again with its own copy of the manager; only the first stays.
        SceneManager.LoadScene("Menu");
        EngineHost.Frame();
        BtnSoundManager second = SoundManager(clips);
        // After the next load only the first manager is left; the second copy is destroyed, and
        // instance still points to the first.
        EngineHost.Frame();
        SceneManager.LoadScene("Menu");
        EngineHost.Frame();
        Assert.True(first);
        Assert.False(second);
        Assert.Same(first, BtnSoundManager.instance);
        NoScriptErrors();
    }

    [Fact]
    public void SmallMotions()
    {
        Transform spin = Obj("spin", 0, 0, typeof(RotationZ)).transform;
        spin.GetComponent<RotationZ>().speed = 0.0001f;
        Transform flare = Obj("flare", 0, 0, typeof(RotateFlareHolder)).transform;
        Transform target = Obj("target").transform;
        Follow follow = Obj("follower", 0, 0, typeof(Follow)).GetComponent<Follow>();
        follow.target = target;
        follow.offset = new Vector3(1, 2, 0);
        GameObject hero = Obj("hero", 0, 0, typeof(Animator), typeof(CharacterMotion));
        Run(1f);
        // After one second the spinner's z angle is 240 and the flare holder's angles are close to
        // (330, 300, 348).
        Assert.Equal(240f, spin.eulerAngles.z, 1);
        Assert.True((new Vector3(330, 300, 348) - flare.eulerAngles).magnitude < 0.1f);

        target.position = new Vector3(3, 4, 0);
        Input.SetAxis("Horizontal", -0.5f);
        EngineHost.Frame();
        // The follower sits at the target plus the offset: (3, 4, 0) + (1, 2, 0) = (4, 6, 0).
        Assert.Equal(new Vector3(4, 6, 0), follow.transform.position);
        // A negative axis turns the hero to face y 180, and Forward gets the size of the axis,
        // 0.5; an axis of 1 faces y 0 with Forward 1.
        Assert.Equal(180f, hero.transform.localEulerAngles.y);
        Assert.Equal(0.5f, hero.GetComponent<Animator>().floats["Forward"]);
        Input.SetAxis("Horizontal", 1f);
        EngineHost.Frame();
        Assert.Equal(0f, hero.transform.localEulerAngles.y);
        Assert.Equal(1f, hero.GetComponent<Animator>().floats["Forward"]);

        // The mesh is shared, so the test can check that the script changes a copy and leaves this
        // one as it was.
        var shared = new Mesh { normals = new[] { Vector3.forward, Vector3.forward, Vector3.forward }, subMeshCount = 1 };
        shared.SetTriangles(new[] { 0, 1, 2 }, 0);
        GameObject sky = Obj("sky", 0, 0, typeof(MeshCollider), typeof(MeshFilter));
        sky.GetComponent<MeshFilter>().sharedMesh = shared;
        sky.AddComponent<ReverseNormals>();
        EngineHost.Frame();
        Mesh mesh = sky.GetComponent<MeshFilter>().mesh;
        // On the copy the normals point the other way and the first two indices of each triangle
        // swap, turning 0, 1, 2 into 1, 0, 2; the collider gets the copy while the shared mesh
        // keeps 0, 1, 2.
        Assert.Equal(Vector3.back, mesh.normals[2]);
        Assert.Equal(new[] { 1, 0, 2 }, mesh.GetTriangles(0));
        Assert.Same(mesh, sky.GetComponent<MeshCollider>().sharedMesh);
        Assert.Equal(new[] { 0, 1, 2 }, shared.GetTriangles(0));

        tk2dCamera cam = Obj("tk2dCamera", 0, 0, typeof(tk2dCamera)).GetComponent<tk2dCamera>();
        Mouse_Down tap = Item("tap", 0, 0, typeof(Mouse_Down)).GetComponent<Mouse_Down>();
        tap.obj = Obj("spot", 5, 1);
        tap.hit = Obj("hit", 0, 0, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        // With value 3, a press plays the hit effect at the spot object's position (5, 1, 0); with
        // value 2 it does not play.
        Mouse_Down.value = 3;
        EngineHost.Frame();
        Assert.Equal(tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit, cam.CurrentResolutionOverride.autoScaleMode);
        EngineHost.MouseDown(tap.gameObject, Vector3.zero);
        Assert.True(tap.hit.isPlaying);
        Assert.Equal(new Vector3(5, 1, 0), tap.hit.transform.position);
        tap.hit.Stop();
        Mouse_Down.value = 2;
        EngineHost.MouseDown(tap.gameObject, Vector3.zero);
        Assert.False(tap.hit.isPlaying);
        NoScriptErrors();
    }

    [Fact]
    public void GiftDragsAndSnapsBack()
    {
        string[] spots = { "s1", "s2", "dot1" };
        // The drop spots' colliders start off, so the test can see the drag turn them on.
        foreach (string name in spots) Obj(name, 0, 0, typeof(BoxCollider2D)).GetComponent<BoxCollider2D>().enabled = false;
        GameObject gift = Obj("gift", 1, 1, typeof(Drag1));
        Vector3 dropped = Vector3.zero;
        gift.GetComponent<Drag1>().ActionUpEvent += () => dropped = gift.transform.position;
        EngineHost.Frame();
        // Pressed 0.5 to the right of the gift's centre at (1, 1), the gift keeps that offset:
        // dragging to (4.5, 3) puts it at (4, 3).
        EngineHost.MouseDown(gift, new Vector3(1.5f, 1, 0));
        EngineHost.MouseDrag(gift, new Vector3(4.5f, 3, 0));
        Assert.Equal(new Vector3(4, 3, 0), gift.transform.position);
        // On release the ActionUpEvent handler sees the gift at (4, 3); after that the gift snaps
        // back to (1, 1), the spots' colliders are on again and the gift flag is set.
        EngineHost.MouseUp(gift, new Vector3(4.5f, 3, 0));
        Assert.Equal(new Vector3(4, 3, 0), dropped);
        Assert.Equal(new Vector3(1, 1, 0), gift.transform.position);
        foreach (string name in spots) Assert.True(GameObject.Find(name).GetComponent<BoxCollider2D>().enabled);
        Assert.True(GameManager.Instance.b_gift_p_1);
        NoScriptErrors();
    }
}
