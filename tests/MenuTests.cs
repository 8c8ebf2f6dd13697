/*
 * xUnit tests that drive the menu through the Play helpers and the Scenes press and tap calls,
 * seed PlayerPrefs before the scene loads, then check texts, animator flags, saved keys and
 * allstatics. Every test starts with Play.Reset, because the engine and allstatics are static and
 * carry over between tests. Play.Press runs 120 frames after a press. Where a test calls
 * Scenes.Press or Scenes.Tap directly and steps Engine.Frame itself, it can look at a state
 * partway through, before a fade or a timer has run out.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void BothScenesRunWithNoException()
    {
        Play.Reset();
        Play.Load("menu");
        // Sixty frames per scene let Start and the first Update calls run. Anything they log to
        // standard error lands in Play.Errors, which must stay empty.
        Engine.Run(60);
        Play.Load("game");
        Engine.Run(60);
        Assert.Equal("", Play.Errors.ToString());
    }

    [Fact]
    public void StartUpReadsTheSavedRecords()
    {
        Play.Reset();
        PlayerPrefs.SetFloat("hscr_2", 321f);
        PlayerPrefs.SetFloat("distance_1", 45f);
        PlayerPrefs.SetFloat("level_0", 2.5f);
        PlayerPrefs.SetInt("coin", 77);
        PlayerPrefs.SetFloat("ste2", 3f);
        PlayerPrefs.SetFloat("ste3", 4f);
        Play.Load("menu");
        Assert.Equal(321f, allstatics.hiscore2);
        Assert.Equal(45f, allstatics.hitakasa1);
        Assert.Equal(2.5f, allstatics.hiaccel);
        Assert.Equal(77, allstatics.coin);
        Assert.Equal(3f, allstatics.cur);
        Assert.Equal(4f, allstatics.luc);
        // The menu's start also fixes the capture framerate at 60.
        Assert.Equal(60, Time.captureFramerate);
    }

    [Fact]
    public void SettingsSwitchAndSave()
    {
        Play.Reset();
        PlayerPrefs.SetFloat("BGMmax", -0.5f);
        Play.Load("menu");
        Engine.Frame();
        Assert.Equal("ENG", Play.Text("language"));
        Assert.Equal(2, PlayerPrefs.GetInt("language"));
        // With a saved BGMmax of -0.5, the background volume comes out as 0.5. The button sound
        // has no saved value and stays at 1.
        Assert.Equal(0.5f, Play.Find<AudioSource>("main_bgm").volume);
        Assert.Equal(1f, Play.Find<AudioSource>("button_se").volume);
        Play.Press("set");
        Assert.True(Play.Find<Animator>("settings").GetBool("open"));
        Play.Press("lang");
        Play.Press("qua");
        Play.Press("tutorial");
        Play.Press("credit");
        Play.Press("revok");
        // One press of lang turns ENG into JPN, and one press of qua gives "low".
        Assert.Equal("JPN", Play.Text("language"));
        Assert.Equal("low", Play.Text("quality"));
        Assert.Equal("canvas", GameObject.Find("tutorial").transform.parent.gameObject.name);
        Assert.NotNull(GameObject.Find("credit"));
        // One of the pressed buttons prints the address it opens to the captured console output.
        Assert.Contains("open: https://play.google.com/", Play.Out.ToString());
        Play.Press("close_set");
        // The saved language and quality are checked only after close_set.
        Assert.Equal(1, PlayerPrefs.GetInt("language"));
        Assert.Equal(1, PlayerPrefs.GetInt("mat_cng"));
        Assert.Equal(-0.5f, PlayerPrefs.GetFloat("BGMmax"));
        Assert.False(Play.Find<Animator>("settings").GetBool("open"));
    }

    [Fact]
    public void FirstStartOfTheDayGivesTheLoginBonus()
    {
        Play.Reset();
        // An empty login string replaces the marker that Reset writes for today, so this start
        // counts as the first of the day.
        PlayerPrefs.SetString("login", "");
        PlayerPrefs.SetInt("coin", 10);
        Play.Load("menu");
        Engine.Frame();
        int bonus = PlayerPrefs.GetInt("coin") - 10;
        // The bonus is drawn from 5 to 19 inclusive. The same number shows in the text, and
        // today's date is saved as the new marker.
        Assert.InRange(bonus, 5, 19);
        Assert.Equal(bonus + "coinGET!", Play.Text("login_coin"));
        Assert.Equal(DateTime.Today.ToString(), PlayerPrefs.GetString("login"));
    }

    [Fact]
    public void SecondStartOfTheDayGivesNothing()
    {
        Play.Reset();
        // Reset's login marker is left in place, so no bonus object appears and the coins stay at
        // 10.
        PlayerPrefs.SetInt("coin", 10);
        Play.Load("menu");
        Engine.Run(2);
        Assert.Null(GameObject.Find("login_bonus"));
        Assert.Equal(10, PlayerPrefs.GetInt("coin"));
    }

    [Fact]
    public void StageSelectLoadsTheAreaAndHintsAtLockedOnes()
    {
        Play.Reset();
        Play.Load("menu");
        Play.Press("stage1");
        // With no saved hscr_0, stage1 stays locked. The press shows the score that unlocks it,
        // under stage_buttons, and the scene does not change.
        Assert.Equal("How to unlock\nRunelight Ruins 500scr", Play.Find<Text>("unlock_hint").text);
        Assert.Equal("stage_buttons", GameObject.Find("unlock_hint").transform.parent.gameObject.name);
        Assert.Equal("menu", Application.loadedLevelName);
        AdMobManger ads = Play.Find<AdMobManger>("admob");
        Assert.True(ads.bannerView.shown);
        // Pressed without the 120 frames that Play.Press adds, so one frame later the banner is
        // already hidden and the fader has begun. After 120 more frames the game scene is loaded
        // with diff 0.
        Scenes.Press("stage0");
        Engine.Frame();
        Assert.False(ads.bannerView.shown);
        Assert.True(Play.Find<Animator>("fader").GetBool("touch"));
        Engine.Run(120);
        Assert.Equal("game", Application.loadedLevelName);
        Assert.Equal(0, allstatics.diff);
    }

    [Fact]
    public void AHighScoreUnlocksTheNextStage()
    {
        Play.Reset();
        // A saved 500 on stage 0 meets the 500scr threshold, so stage1 unlocks and stage2 stays
        // locked.
        PlayerPrefs.SetFloat("hscr_0", 500f);
        Play.Load("menu");
        Engine.Run(2);
        Assert.Null(GameObject.Find("stage1_lock"));
        Assert.NotNull(GameObject.Find("stage2_lock"));
        Assert.Equal(1f, Play.Find<Image>("stage1_picture").color.r);
        Play.Press("stage2");
        Assert.Equal("menu", Application.loadedLevelName);
        Play.Press("stage1");
        Assert.Equal("game", Application.loadedLevelName);
        Assert.Equal(1, allstatics.diff);
    }

    [Fact]
    public void StatShopSellsAStatLevel()
    {
        Play.Reset();
        PlayerPrefs.SetInt("coin", 100);
        Play.Load("menu");
        Play.Press("agi", "ste");
        Assert.Equal("Increase the Agility ?", Play.Text("shop_prompt"));
        // The price follows the saved level: 5 at level 0, 10 at level 1 and 15 at level 2, as the
        // next test shows.
        Assert.Equal(":5", Play.Text("shop_price"));
        Assert.True(Play.Find<Animator>("shop_confirm").GetBool("open"));
        Play.Press("steup");
        Assert.Equal(95, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("ste0"));
        Assert.Equal(":10", Play.Text("agi_price"));
        Play.Press("eng", "ste");
        Play.Press("ste_close");
        // After ste_close, a press of steup buys nothing, so ste1 stays 0.
        Play.Press("steup");
        Assert.Equal(0f, PlayerPrefs.GetFloat("ste1"));
    }

    [Fact]
    public void StatShopRefusesWhenCoinsAreShort()
    {
        Play.Reset();
        PlayerPrefs.SetInt("coin", 4);
        PlayerPrefs.SetFloat("ste1", 2f);
        Play.Load("menu");
        Play.Press("eng", "ste");
        // At level 2 the price is 15, more than the 4 coins held. The warning appears under
        // eng_button, the confirm panel stays closed and no coins are taken.
        Assert.Equal(":15", Play.Text("eng_price"));
        Assert.Equal("Not enough coins", Play.Text("not_enough"));
        Assert.Equal("eng_button", GameObject.Find("not_enough").transform.parent.gameObject.name);
        Assert.False(Play.Find<Animator>("shop_confirm").GetBool("open"));
        Assert.Equal(4, PlayerPrefs.GetInt("coin"));
    }

    [Fact]
    public void CollectionShowsAnOwnedItem()
    {
        Play.Reset();
        PlayerPrefs.SetInt("arts4", 2);
        Play.Load("menu");
        Engine.Frame();
        Assert.Equal(99, UnityEngine.Object.FindObjectsOfType<Button>().Count(b => b.gameObject.name == "item"));
        // Index 4 of the 99 item buttons shows item4. Its saved count of 2 gives "x2" and the
        // rarity text. Item 5 has no saved count and shows the empty entry.
        Scenes.Tap("item", 4);
        Assert.Equal("Skill Icons/item4", Play.Find<Image>("item_icon").sprite.name);
        Assert.Equal("item4", Play.Text("item_name"));
        Assert.Equal("rarity : ¥¥", Play.Text("item_rarity"));
        Assert.Equal("x2", Play.Text("item_count"));
        Scenes.Tap("item", 5);
        Assert.Equal("none", Play.Text("item_name"));
        Assert.Equal("rarity : -", Play.Text("item_rarity"));
        Assert.Equal("x0", Play.Text("item_count"));
    }

    static Button Row(int k)
    {
        // Picks the k-th achievement button in the order that FindObjectsOfType returns.
        return UnityEngine.Object.FindObjectsOfType<Button>().Where(b => b.gameObject.name == "achievement").ElementAt(k);
    }

    static string RowText(int k, string child)
    {
        // Reads the Text on the named child of that row.
        return Row(k).transform.FindChild(child).GetComponent<Text>().text;
    }

    [Fact]
    public void AReachedAchievementPaysOnce()
    {
        Play.Reset();
        PlayerPrefs.SetInt("pnum", 10);
        PlayerPrefs.SetInt("coin", 5);
        Play.Load("menu");
        Engine.Frame();
        Assert.Equal("10/10", RowText(1, "now"));
        // A saved pnum of 10 meets row 1's goal of 10.
        Assert.Equal("pnum 10", RowText(1, "jyoken"));
        Scenes.Tap("achievement", 1);
        // The claim adds 30 coins (5 to 35), sets acv1 to 2, puts the effect under the row and
        // disables it. The second tap pays nothing.
        Assert.Equal(35, PlayerPrefs.GetInt("coin"));
        Assert.Equal(2, PlayerPrefs.GetInt("acv1"));
        Assert.Equal(Row(1).transform, GameObject.Find("coin_effect").transform.parent);
        Assert.False(Row(1).interactable);
        Scenes.Tap("achievement", 1);
        Assert.Equal(35, PlayerPrefs.GetInt("coin"));
    }

    [Fact]
    public void AchievementStatesLockOrShowTheirIcon()
    {
        Play.Reset();
        PlayerPrefs.SetInt("acv2", 2);
        PlayerPrefs.SetFloat("level_0", 2f);
        Play.Load("menu");
        Engine.Frame();
        // Row 0's goal is not reached, so it is disabled and a tap leaves acv0 at 0. An acv2 of 2
        // shows the row's own icon and disables the row.
        Assert.False(Row(0).interactable);
        Assert.Equal("Skill Icons/acv2", Row(2).GetComponentInChildren<Image>().sprite.name);
        Assert.False(Row(2).interactable);
        // A saved level_0 of 2 meets row 12's goal of 2.0, so the row shows the claimable sprite.
        Assert.Equal("2.0/2.0", RowText(12, "now"));
        Assert.Equal("claimable", Row(12).GetComponentInChildren<Image>().sprite.name);
        Scenes.Tap("achievement", 0);
        Assert.Equal(0, PlayerPrefs.GetInt("acv0"));
    }

    [Fact]
    public void PictureBookEntryOpensItsPage()
    {
        Play.Reset();
        Play.Load("menu");
        Engine.Frame();
        // The last image under an entry holds sprite entry21. Tapping entry index 3 opens page3
        // only.
        Assert.Equal("entry21", UnityEngine.Object.FindObjectsOfType<Image>().Where(i => i.transform.parent != null && i.transform.parent.gameObject.name == "entry").Last().sprite.name);
        Scenes.Tap("entry", 3);
        Engine.Frame();
        Assert.True(Play.Find<Animator>("page3").GetBool("open"));
        Assert.False(Play.Find<Animator>("page4").GetBool("open"));
    }

    [Fact]
    public void SixPromptsDeleteTheSaveData()
    {
        Play.Reset();
        PlayerPrefs.SetFloat("hscr_0", 900f);
        PlayerPrefs.SetInt("arts3", 2);
        Play.Load("menu");
        for (int i = 0; i < 5; i++)
        {
            Play.Press("del2");
        }
        // Five prompts reach the last notice and still leave the save intact.
        Assert.Equal("This is the last notice.", Play.Text("delete_prompt"));
        Assert.Equal(900f, PlayerPrefs.GetFloat("hscr_0"));
        // The sixth press deletes the saved keys within one frame. After 120 more frames, dcounter
        // is back to 0 and the first prompt returns.
        Scenes.Press("del2");
        Engine.Frame();
        Assert.Equal("deleted.", Play.Text("delete_prompt"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("hscr_0"));
        Assert.Equal(0, PlayerPrefs.GetInt("arts3"));
        Engine.Run(120);
        Assert.Equal(0, allstatics.dcounter);
        Assert.Equal("Do you want to delete save data?", Play.Text("delete_prompt"));
    }

    [Fact]
    public void ShareSendsTheMenuTextWithAScreenshot()
    {
        Play.Reset();
        Play.Load("menu");
        Play.Press("tweet");
        // The share text and the screenshot path go to the captured output, and the screenshot
        // file is written to the persistent data folder.
        Assert.Contains("share: What is a treasure in the ruins", Play.Out.ToString());
        Assert.Contains("image: " + Application.persistentDataPath + "/image.png", Play.Out.ToString());
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "image.png")));
    }
}
