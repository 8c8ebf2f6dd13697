/*
 * Scene tests for the game level, each starting from Play.Reset, loading the game scene through
 * Run and then setting the static run state in allstatics before driving frames with Engine.Frame
 * or Engine.Run. Buttons are pressed through Play and Scenes, and results are read from objects
 * found by name, from PlayerPrefs and from the output text in Play.Out. Because allstatics fields
 * are static they outlast a scene load, so each test sets what it needs after loading rather than
 * before.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class GameTests
{
    // The game scene, loaded with the run state that only the run itself would set.
    static void Run(float timer, bool awaker = false)
    {
        Play.Load("game");
        allstatics.timer = timer;
        allstatics.awaker = awaker;
    }

    static Transform[] Named(string name)
    {
        return Object.FindObjectsOfType<Transform>().Where(t => t.gameObject.name == name).ToArray();
    }

    [Fact]
    public void RunStartLaysTheAreaOut()
    {
        Play.Reset();
        allstatics.diff = 2;
        Run(10f);
        // One frame lets Start run on the freshly loaded scene before anything is checked.
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("tutorialed"));
        Assert.Equal("canvas", GameObject.Find("tutorial").transform.parent.gameObject.name);
        Transform[] floor = Named("floor2");
        // With diff 2 the floor2 and ceiling2 rows each hold 11 tiles, spaced 0.32 apart along x.
        Assert.Equal(11, floor.Length);
        Assert.Equal(11, Named("ceiling2").Length);
        Assert.Equal(0.32f, floor[1].position.x - floor[0].position.x, 4);
        Assert.NotNull(GameObject.Find("area2_part"));
        Assert.Equal("FFF Core-Unit", Play.Text("area_name"));
        Assert.Equal(0.5f, Play.Find<Text>("area_name").color.r);
        Assert.Equal("areadepth:002", Play.Text("area_depth"));
        Assert.Equal("back2", Play.Find<SpriteRenderer>("konch").sprite.name);
        Assert.Equal("area2", Play.Find<AudioSource>("main_bgm").clip.name);
        Assert.True(Play.Find<AudioSource>("main_bgm").isPlaying);
        // A second run, with tutorialed already 1, shows no tutorial.
        Run(10f);
        Engine.Frame();
        Assert.Null(GameObject.Find("tutorial"));
    }

    [Fact]
    public void AboutOneRunInFiveIsAnAwakening()
    {
        Play.Reset();
        int awakenings = 0;
        for (int i = 0; i < 100; i++)
        {
            Play.Load("game");
            awakenings += allstatics.awaker ? 1 : 0;
        }
        // The range 4 to 50 is wide around the expected 20 of 100 so that random loads seldom fail
        // it.
        Assert.InRange(awakenings, 4, 50);
    }

    [Fact]
    public void DashAddsTrackFromThePool()
    {
        Play.Reset();
        Run(10f);
        Play.Press("dash");
        Input.ReleaseKey("space");
        Engine.Run(2);
        Transform[] ceiling = Named("track_ceiling");
        Transform[] floor = Named("track_floor");
        // Two frames after one dash give two track pieces of each kind, the second at x 3.2.
        Assert.Equal(2, ceiling.Length);
        Assert.Equal(2, floor.Length);
        Assert.Equal(3.2f, ceiling[1].position.x);
        // With dmove set, a dash adds no track.
        allstatics.dmove = true;
        Play.Press("dash");
        Assert.Equal(2, Named("track_ceiling").Length);
        // Some steps narrow the passage by 0.32; none widens it.
        allstatics.dmove = false;
        for (int i = 0; i < 100; i++)
        {
            Scenes.Press("dash");
        }
        Engine.Frame();
        ceiling = Named("track_ceiling");
        floor = Named("track_floor");
        // Gaps are rounded to two places so float error cannot split one width into several
        // values; ceiling and floor are paired by index, so both lists must come in the same
        // order.
        float[] gaps = ceiling.Select((c, i) => (float)System.Math.Round(c.position.y - floor[i].position.y, 2)).Distinct().OrderBy(g => g).ToArray();
        Assert.Equal(new[] { 0.96f, 1.28f }, gaps);
    }

    [Fact]
    public void HudShowsTimeLevelAndGauges()
    {
        Play.Reset();
        PlayerPrefs.SetFloat("ste1", 5f);
        Run(12.34f);
        allstatics.vec = new Vector3(0.14f, 0f);
        allstatics.cgact = true;
        allstatics.cggnum = 3;
        Engine.Run(2);
        Assert.Equal("12.34s", Play.Text("time_text"));
        // The bar fills as timer over 20: 12.34 / 20 = 0.617.
        Assert.Equal(12.34f / 20f, Play.Find<Image>("time_bar").fillAmount, 4);
        Assert.Equal("x1.0", Play.Text("level_text"));
        Assert.Equal(-60f, Play.Find<RectTransform>("distance_gauge").offsetMax.x, 3);
        // Three counts give 60, that is 20 each, as 2 boxes give 40 in BoxGaugeGrowsAndShows.
        Assert.Equal(60f, Play.Find<RectTransform>("item_gauge_bar").offsetMax.x);
        allstatics.timer = 4f;
        allstatics.cggnum = 0;
        // Forty frames with timer 4 and cggnum 0 must turn the bar fully red, hide the item gauge
        // and clear cgact.
        Engine.Run(40);
        Assert.True(Play.Find<Image>("time_bar").color.r >= 1f && Play.Find<Image>("time_bar").color.g <= 0f);
        Assert.Equal(0f, Play.Find<CanvasGroup>("item_gauge").alpha);
        Assert.False(allstatics.cgact);
        allstatics.cgact = true;
        allstatics.cggnum = 1;
        Engine.Frame();
        Assert.Equal(1f, Play.Find<CanvasGroup>("item_gauge").alpha);
    }

    [Fact]
    public void BoxGaugeGrowsAndShows()
    {
        Play.Reset();
        Run(10f);
        Play.Find<CanvasGroup>("item_gauge").alpha = 0f;
        allstatics.bxact = true;
        allstatics.boxnum = 2;
        Engine.Run(2);
        Assert.Equal(40f, Play.Find<RectTransform>("item_gauge_bar").offsetMax.x);
        // The gauge shows again although the test set its alpha to 0.
        Assert.Equal(1f, Play.Find<CanvasGroup>("item_gauge").alpha);
    }

    [Fact]
    public void PauseAsksBeforeLeaving()
    {
        Play.Reset();
        allstatics.word = 2;
        Run(10f);
        Play.Press("menu");
        Assert.True(Play.Find<Animator>("pause_panel").GetBool("open"));
        Assert.Equal("Back to the menu?", Play.Text("pause_prompt"));
        Play.Press("no");
        Assert.False(Play.Find<Animator>("pause_panel").GetBool("open"));
        Play.Press("ok");
        // ok with the panel closed must leave the game scene in place.
        Assert.Equal("game", Application.loadedLevelName);
        Play.Press("retry");
        Assert.Equal("Retry?", Play.Text("pause_prompt"));
        GameObject before = GameObject.Find("fader");
        Play.Press("ok");
        // A different fader object after ok shows that retry rebuilt the scene.
        Assert.NotSame(before, GameObject.Find("fader"));
        Play.Press("menu");
        // With time left, menu only opens the prompt, so the scene stays game.
        Assert.Equal("game", Application.loadedLevelName);
    }

    [Fact]
    public void AfterTimeOutMenuGoesAtOnceAndTheBannerFollowsPause()
    {
        Play.Reset();
        Run(10f);
        Engine.Frame();
        AdMobManger ads = Play.Find<AdMobManger>("admob");
        Assert.False(ads.bannerView.shown);
        Play.Press("stop");
        // The banner is shown while stopped and hidden again on resume.
        Assert.True(ads.bannerView.shown);
        Play.Press("resume");
        Assert.False(ads.bannerView.shown);
        GameObject before = GameObject.Find("fader");
        // Tapping LevelReset leads, by the next frame, to a new fader object without any prompt.
        Scenes.Tap("LevelReset", 0);
        Engine.Frame();
        Assert.NotSame(before, GameObject.Find("fader"));
        allstatics.timer = 0f;
        // With timer 0, menu leaves for the menu scene without asking.
        Play.Press("menu");
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void GameOverSavesTheRunOnce()
    {
        Play.Reset();
        PlayerPrefs.SetInt("coin", 100);
        PlayerPrefs.SetInt("arts3", 1);
        PlayerPrefs.SetInt("pnum", 4);
        PlayerPrefs.SetInt("alldis", 10);
        Run(0f);
        allstatics.score = 1234.4f;
        allstatics.takasa = 56.7f;
        allstatics.zancoin = 20;
        allstatics.karibox[3] = 2;
        allstatics.karibox[5] = 1;
        Engine.Run(3);
        // A score of 1234.4 is saved as 1234, the distance 56.7 as given, and level 1.
        Assert.Equal(1234f, PlayerPrefs.GetFloat("hscr_0"));
        Assert.Equal(56.7f, PlayerPrefs.GetFloat("distance_0"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("level_0"));
        Assert.Contains("report score 1234 to score_0", Play.Out.ToString());
        Assert.Contains("analytics gameOver_area:0: score=1234", Play.Out.ToString());
        // Coins: 100 saved plus 20 from zancoin gives 120.
        Assert.Equal(120, PlayerPrefs.GetInt("coin"));
        // alldis: 10 saved plus the run's 56.7 counted as 56 gives 66.
        Assert.Equal(66, PlayerPrefs.GetInt("alldis"));
        // pnum counts plays: 4 becomes 5.
        Assert.Equal(5, PlayerPrefs.GetInt("pnum"));
        // arts3 is 1 plus karibox[3] of 2, giving 3; arts5 starts from nothing and gets karibox[5]
        // of 1.
        Assert.Equal(3, PlayerPrefs.GetInt("arts3"));
        Assert.Equal(1, PlayerPrefs.GetInt("arts5"));
        // Result items follow karibox index order, 3 then 5.
        Assert.Equal(new[] { "Skill Icons/item3", "Skill Icons/item5" }, Named("result_item").Select(t => t.FindChild("img").GetComponent<Image>().sprite.name));
        Assert.Null(GameObject.Find("no_items"));
    }

    [Fact]
    public void NoBestBelowTheRecordAndNoSaveInAnAwakening()
    {
        Play.Reset();
        PlayerPrefs.SetFloat("hscr_1", 2000f);
        allstatics.diff = 1;
        Run(0f);
        allstatics.score = 1500f;
        Engine.Run(2);
        // 1500 is below the 2000 record, so the record stays and no score report to score_1 is
        // made.
        Assert.Equal(2000f, PlayerPrefs.GetFloat("hscr_1"));
        Assert.DoesNotContain("to score_1", Play.Out.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("pnum"));
        // With no items collected the no_items marker shows.
        Assert.NotNull(GameObject.Find("no_items"));
        Run(0f, true);
        Engine.Run(2);
        // The awakening run leaves pnum at 1, so it adds no play.
        Assert.Equal(1, PlayerPrefs.GetInt("pnum"));
    }

    [Fact]
    public void InterstitialShowsOnTheFifthPlayAndPauses()
    {
        Play.Reset();
        // adcounter 4 makes this run the fifth play.
        allstatics.adcounter = 4;
        Run(0f);
        // A retry before the ad has loaded shows nothing and leaves the game running.
        CrossPlatformInputManager.SetButtonUp("retry");
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        Run(0f);
        Engine.Frame();
        Assert.True(Play.Find<AdMobManger>("admob").bannerView.shown);
        Scenes.Press("retry");
        Engine.Frame();
        Assert.Contains("interstitial shown", Play.Out.ToString());
        // The interstitial holds timeScale at 0 and resets adcounter; one frame later time runs
        // again.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0, allstatics.adcounter);
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        Engine.Run(120);
        // After 120 more frames adcounter reads 1.
        Assert.Equal(1, allstatics.adcounter);
    }

    [Fact]
    public void NoInterstitialWhenNotDue()
    {
        Play.Reset();
        FieldInfo rands = typeof(AdMobManger).GetField("rands", BindingFlags.NonPublic | BindingFlags.Instance);
        // Each pass loads a fresh run and reads the private rands by reflection; passes repeat
        // until a load leaves it nonzero, the case this test needs.
        do
        {
            allstatics.adcounter = 0;
            Run(0f);
            Engine.Frame();
        }
        while ((int)rands.GetValue(Play.Find<AdMobManger>("admob")) == 0);
        Play.Press("retry");
        Assert.DoesNotContain("interstitial shown", Play.Out.ToString());
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void RewardVideoChargesTheTime()
    {
        Play.Reset();
        Run(10f);
        Play.Press("ads");
        Assert.Equal("charge..", Play.Text("time_text"));
        Assert.Null(GameObject.Find("reward_offer"));
        // Calling resAds with a failed result makes the timer text read error after a frame.
        Play.Find<adsact>("reward_ads").resAds(ShowResult.Failed);
        Engine.Frame();
        Assert.Equal("error", Play.Text("time_text"));
        Run(10f);
        // Closing the offer instead leaves the timer text at the run's 10.00s.
        Play.Press("ads_close");
        Assert.Null(GameObject.Find("reward_offer"));
        Assert.Equal("10.00s", Play.Text("time_text"));
    }

    [Fact]
    public void MusicFollowsTheRun()
    {
        Play.Reset();
        allstatics.diff = 1;
        Run(10f);
        Engine.Frame();
        AudioSource main = Play.Find<AudioSource>("main_bgm");
        Assert.Equal("area1", main.clip.name);
        Assert.Equal(1f, main.volume);
        Time.timeScale = 0f;
        Engine.Frame();
        // A timeScale of 0 drops the main music to 0.2 volume.
        Assert.Equal(0.2f, main.volume, 4);
        Time.timeScale = 1f;
        allstatics.timer = 0f;
        Engine.Frame();
        // At time-out the main music stops and the game-over music does not start at once; it is
        // playing after 100 frames.
        Assert.False(main.isPlaying);
        Assert.False(Play.Find<AudioSource>("gameover_bgm").isPlaying);
        Engine.Run(100);
        Assert.True(Play.Find<AudioSource>("gameover_bgm").isPlaying);
        Scenes.Press("sed");
        Assert.True(Play.Find<AudioSource>("button_se").isPlaying);
    }

    [Fact]
    public void AwakeningStingAndFadeOut()
    {
        Play.Reset();
        Run(0f, true);
        Time.timeScale = 0f;
        Engine.Run(3);
        // With time stopped, the awakening plays awake_bgm in place of gameover_bgm.
        Assert.True(Play.Find<AudioSource>("awake_bgm").isPlaying);
        Assert.False(Play.Find<AudioSource>("gameover_bgm").isPlaying);
        Time.timeScale = 1f;
        allstatics.timer = 10f;
        Play.Press("ok");
        // Pressing ok with time running again fades the main music below 0.1.
        Assert.True(Play.Find<AudioSource>("main_bgm").volume < 0.1f);
    }

    [Fact]
    public void GameShareCarriesTheRun()
    {
        Play.Reset();
        allstatics.word = 2;
        Run(0f);
        allstatics.score = 1234.4f;
        allstatics.takasa = 56.7f;
        Input.ReleaseKey("t");
        Engine.Run(120);
        // The share text carries the depth, score 1234.4 as 1234, level 1.0 and distance 56.7 as
        // 56, in this order.
        Assert.Contains("share: areadepth:000…1234point!1.0lv\n56\n", Play.Out.ToString());
    }
}
