// The scenes "menu" and "game", laid out as the editor would: every script of the game on a named
// object, with the fields that it reads filled. Prefabs are inactive templates; no art ships, so
// sprites and clips are blank.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

/// <summary>
/// Builds both scenes in code and feeds them taps and virtual button presses; Program calls
/// Register once, then Tap or Press for each typed line.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Run this before the first LoadScene: the builder is looked up by name only when the pending
    /// load runs, so a name never registered throws KeyNotFoundException there.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register("menu", Menu);
        SceneManager.Register("game", Game);
    }

    // A tap on the Nth active object of that name.
    public static void Tap(string name, int n)
    {
        // n counts from 0 over the objects with that exact name, in the order FindObjectsOfType
        // returns them; with fewer than n + 1 matches ElementAt throws
        // ArgumentOutOfRangeException. For "tap item 2" the third object named item is taken.
        Transform target = Object.FindObjectsOfType<Transform>().Where(t => t.gameObject.name == name).ElementAt(n);
        // The click goes straight to the component that handles pointer clicks, with an empty
        // event and no raycast or position, so the named object itself must carry such a
        // component.
        target.GetComponent<IPointerClickHandler>().OnPointerClick(new PointerEventData());
    }

    // A tap on a button that sends all these virtual buttons: down, a frame, then up.
    public static void Press(params string[] names)
    {
        foreach (string name in names)
        {
            CrossPlatformInputManager.SetButtonDown(name);
        }
        // The frame between the two loops is the one in which scripts see GetButtonDown for all
        // the names together; the ups are set only after it, so the down and the up of a press
        // fall in different frames.
        Engine.Frame();
        foreach (string name in names)
        {
            CrossPlatformInputManager.SetButtonUp(name);
        }
    }

    static GameObject Obj(string name, GameObject parent = null)
    {
        GameObject g = new GameObject(name);
        if (parent != null)
        {
            // Passing false keeps the child's local position, rotation and scale as they are
            // instead of keeping its world pose, so a new child starts at its parent's origin.
            g.transform.SetParent(parent.transform, false);
        }
        return g;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Obj(name, parent).AddComponent<T>();
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Add<Text>(name, parent);
        // A blank label compares equal to the empty string that Program's Step assumes for a Text
        // it has not seen, so it prints nothing until a script writes to it.
        label.text = text;
        return label;
    }

    // A prefab with a button and a label, and children by the names that the scripts look up.
    static GameObject Prefab(string name, params string[] children)
    {
        GameObject root = Obj(name);
        root.AddComponent<Button>();
        root.AddComponent<ButtonHandler>();
        root.AddComponent<Text>();
        foreach (string child in children)
        {
            GameObject c = Obj(child, root);
            c.AddComponent<Image>();
            c.AddComponent<ButtonHandler>();
            c.AddComponent<Text>();
        }
        // Left inactive so that it serves as a template: the load switches on only objects active
        // in the hierarchy, which skips the root and all its children, and a copy is switched on
        // by whoever takes it, as ObjectPool.GetGameObject does.
        root.SetActive(false);
        return root;
    }

    static AudioSource Audio(string name)
    {
        AudioSource source = Add<AudioSource>(name);
        // Each source sits on its own object named after it, and its clip carries the same name,
        // since no audio is loaded.
        source.clip = new AudioClip { name = name };
        return source;
    }

    static Sprite[] Sprites(string name, int count)
    {
        // Sprites("spark", 4), for example, yields sprites named spark0 to spark3.
        return Enumerable.Range(0, count).Select(i => new Sprite { name = name + i }).ToArray();
    }

    static AudioSource Common()
    {
        // Both scenes call this, so each scene build creates its own system, bgm and audio
        // objects.
        GameObject system = Obj("system");
        system.AddComponent<record_getter>();
        system.AddComponent<staticreseter>();
        system.AddComponent<tweetsys>();
        se_taminal se = system.AddComponent<se_taminal>();
        se.buttonSE = Audio("button_se");

        bgm_taminal bgm = Add<bgm_taminal>("bgm");
        bgm.mainBGM = Audio("main_bgm");
        bgm.bgms = new[] { Audio("gameover_bgm"), Audio("awake_bgm") };
        bgm.ados = new[] { new AudioClip { name = "area0" }, new AudioClip { name = "area1" }, new AudioClip { name = "area2" } };
        bgm.waittime = 1.5f;
        // Returns the button sound source rather than the system object; Menu hangs se_contollrer
        // on that source's object and hands the source to the item and achievement lists, while
        // Game drops it.
        return se.buttonSE;
    }

    static AdMobManger Ads()
    {
        // Each scene passes the result to Fader, and Game also adds adgame to this same object.
        AdMobManger adm = Add<AdMobManger>("admob");
        adm.Android_Banner = "banner";
        adm.Android_Interstitial = "interstitial";
        return adm;
    }

    static void Fader(AdMobManger adm)
    {
        GameObject f = Obj("fader");
        f.AddComponent<Animator>();
        fader fade = f.AddComponent<fader>();
        fade.lockicon = new[] { Obj("stage1_lock"), Obj("stage2_lock") };
        fade.stgback = new[] { Add<Image>("stage1_picture"), Add<Image>("stage2_picture") };
        foreach (Image picture in fade.stgback)
        {
            // Vector4 converts implicitly to Color, so each picture gets r, g and b of 0.3 with
            // alpha 1.
            picture.color = new Vector4(0.3f, 0.3f, 0.3f, 1f);
        }
        fade.unlockpt = new float[] { 500f, 1000f, 1500f };
        fade.sdt = Obj("stage2_secret");
        fade.tarimasen = Prefab("unlock_hint");
        fade.btns = Obj("stage_buttons");
        fade.sss = new[] { "Runelight Ruins", "REMsleep Reacter", "FFF Core-Unit" };
        fade.adm = adm;
    }

    static void Items(GameObject owner)
    {
        artsDatabase db = owner.AddComponent<artsDatabase>();
        // 99 entries give ids 0 to 98, one for each slot of allstatics.hadbox and karibox; a
        // larger count would give ids past the end of those arrays.
        for (int i = 0; i < 99; i++)
        {
            // The last argument cycles 1, 2, 3 with the id: item0 gets 1, item4 gets 2, item8 gets
            // 3.
            db.arts.Add(new Artifact("item" + i, i, "A find from the ruins.", 0, i % 3 + 1));
        }
    }

    static void Menu()
    {
        GameObject canvas = Obj("canvas");
        AudioSource se = Common();
        // se_contollrer lives on the button sound's own object, the one Common returned.
        se.gameObject.AddComponent<se_contollrer>();

        GameObject settings = Obj("settings", canvas);
        settings.AddComponent<Animator>();
        setting_sys set = settings.AddComponent<setting_sys>();
        set.tuton = Prefab("tutorial");
        set.cre = Prefab("credit");
        set.lang = Label("language", settings);
        set.qqq = Label("quality", settings);
        set.canvasObject = canvas;
        set.BGMer = Add<Slider>("bgm_slider", settings);
        set.SEer = Add<Slider>("se_slider", settings);
        set.QUAer = Add<Slider>("quality_slider", settings);

        GameObject login = Obj("login_bonus", canvas);
        login.AddComponent<Animator>();
        login.AddComponent<loginbounus>().uoo = Label("login_coin", login);

        Fader(Ads());

        GameObject shop = Obj("shop", canvas);
        statussys status = shop.AddComponent<statussys>();
        string[] stats = { "agi", "eng", "cur", "luc" };
        status.steflv = Label("shop_prompt", shop);
        status.nedan = Label("shop_price", shop);
        // Index k in guage, stene and btns refers to the same stat, since all three are built from
        // stats in the same order; each cast needs the new object's transform to be a
        // RectTransform, or it throws InvalidCastException.
        status.guage = stats.Select(s => (RectTransform)Obj(s + "_gauge", shop).transform).ToArray();
        status.stene = stats.Select(s => Label(s + "_price", shop)).ToArray();
        status.btns = stats.Select(s => Obj(s + "_button", shop)).ToArray();
        status.capnl = Obj("shop_confirm", shop);
        status.capnl.AddComponent<Animator>();
        status.tarimasen = Prefab("not_enough");
        status.tarimasen.GetComponent<Text>().text = "Not enough coins";

        GameObject collection = Obj("collection", canvas);
        Items(collection);
        artsbuttongene arts = collection.AddComponent<artsbuttongene>();
        arts.cont = Obj("item_list", collection);
        arts.node = Prefab("item", "img");
        arts.se = se;
        arts.main = Add<Image>("item_icon", collection);
        arts.mtex = Label("item_name", collection);
        arts.hadnum = Label("item_count", collection);
        arts.rar = Label("item_rarity", collection);
        arts.ss = new Sprite { name = "unknown" };

        GameObject achievements = Obj("achievements", canvas);
        acvDataBase acv = achievements.AddComponent<acvDataBase>();
        // keys and goals are parallel and both hold 18 entries, matching the loop bound below;
        // coin, pnum and alldis each appear more than once with different goals.
        string[] keys = { "pnum", "pnum", "pnum", "alldis", "alldis", "coin", "hscr_0", "hscr_1", "hscr_2", "distance_0", "distance_1", "distance_2", "level_0", "level_1", "level_2", "coin", "pnum", "alldis" };
        int[] goals = { 1, 10, 50, 100, 1000, 100, 500, 1000, 1500, 100, 100, 100, 2, 2, 2, 500, 100, 10000 };
        for (int k = 0; k < 18; k++)
        {
            // For k = 6 this gives name "acv6", id 6, text "hscr_0 500", key hscr_0 and goal 500;
            // the final flag is true only for k from 6 to 14, the nine entries keyed hscr_,
            // distance_ and level_.
            acv.ach.Add(new achievement("acv" + k, k, keys[k] + " " + goals[k], keys[k] + " " + goals[k] + " たっせい", keys[k], goals[k], k >= 6 && k <= 14));
        }
        achievegene gene = achievements.AddComponent<achievegene>();
        gene.cont = Obj("achievement_list", achievements);
        gene.node = Prefab("achievement", "obj", "jyoken", "now");
        gene.coinget = Prefab("coin_effect");
        gene.se = se;
        gene.ss = new Sprite { name = "claimable" };

        zukancontroller book = Add<zukancontroller>("picture_book", canvas);
        // The field is non-public, so it is set by reflection; if it is renamed, GetField returns
        // null and this line throws a NullReferenceException only when the menu is built.
        typeof(zukancontroller).GetField("prefab", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(book, Prefab("entry", "img").transform);
        book.sss = Sprites("entry", 22);
        // The loop makes 22 pages to match the 22 sprites above; page i gets onname zukan followed
        // by i, and every page gets the same offname.
        for (int i = 0; i < 22; i++)
        {
            GameObject page = Obj("page" + i, canvas);
            page.AddComponent<Animator>();
            panelmover mover = page.AddComponent<panelmover>();
            mover.onname = "zukan" + i;
            mover.offname = "zukan_close";
        }

        nodeact node = Add<nodeact>("shop_node", canvas);
        // buy_button, equip_button and equiped_button are made at the top level rather than under
        // the canvas, and only buy_button gets an EventTrigger.
        node.but = Add<ButtonHandler>("buy_button").gameObject;
        node.but.AddComponent<EventTrigger>();
        node.eqn = Add<ButtonHandler>("equip_button").gameObject;
        node.end = Add<ButtonHandler>("equiped_button").gameObject;

        GameObject delete = Obj("delete_panel", canvas);
        delete.AddComponent<deletesys>().te = Label("delete_prompt", delete);

        GameObject opening = Obj("opening");
        opening.AddComponent<Animator>();
        opening.AddComponent<openingsys>().anni = Add<Animator>("opening_title");

        Add<button_downer>("start_button", canvas);
        GameObject effect = Obj("title_effect");
        // The effect object is handed itself as kore.
        effect.AddComponent<object_notactiver>().kore = effect;

        GameObject torch = Obj("torch");
        lightanim flame = torch.AddComponent<lightanim>();
        flame.spr = torch.AddComponent<SpriteRenderer>();
        flame.hikari = torch.AddComponent<Light>();
        flame.lmin = 1f;
        flame.lmax = 3f;
        flame.waittime = 0.5f;
    }

    static void Game()
    {
        GameObject canvas = Obj("canvas");
        Common();
        // ObjectPool's Awake points the static ObjectPool.instance at this component.
        Add<ObjectPool>("pool");

        gamestarter starter = Add<gamestarter>("gamestarter");
        // Three floor and three ceiling prefabs, paired index for index.
        starter.zimen = new[] { Prefab("floor0"), Prefab("floor1"), Prefab("floor2") };
        starter.tenjyo = new[] { Prefab("ceiling0"), Prefab("ceiling1"), Prefab("ceiling2") };
        GameObject floorLine = Obj("floor_line");
        floorLine.transform.position = new Vector3(0f, -0.64f);
        GameObject ceilingLine = Obj("ceiling_line");
        ceilingLine.transform.position = new Vector3(0f, 0.96f);
        // target holds the floor line first and the ceiling line second; the generator below is
        // given the same two objects through zs and ts.
        starter.target = new[] { floorLine, ceilingLine };
        starter.rial = Prefab("tutorial");
        starter.btns = canvas;
        starter.area2_part = Obj("area2_part");
        // Switched off before the build ends, so the load's switch-on pass skips it.
        starter.area2_part.SetActive(false);

        generator track = Add<generator>("generator");
        track.transform.position = new Vector3(3.2f, 0f);
        track.ten = Prefab("track_ceiling");
        track.zim = Prefab("track_floor");
        track.ts = ceilingLine;
        track.zs = floorLine;

        lifetime life = Add<lifetime>("time", canvas);
        life.tgage = Label("time_text", canvas);
        life.ima = Add<Image>("time_bar", canvas);
        life.clrcng = true;

        Add<acceler>("level", canvas).tgage = Label("level_text", canvas);

        stagename stage = Add<stagename>("stage_name", canvas);
        stage.stgnum = Label("area_depth", canvas);
        stage.stgname = Label("area_name", canvas);

        backselecter back = Add<backselecter>("background");
        back.stespr = Sprites("back", 3);
        back.rends = new[] { Add<SpriteRenderer>("tatami"), Add<SpriteRenderer>("konch"), Add<SpriteRenderer>("back") };

        GameObject distance = Obj("distance_gauge", canvas);
        distance.AddComponent<Image>();
        guageact gauge = distance.AddComponent<guageact>();
        gauge.tage = Obj("goal");
        gauge.tage.transform.position = new Vector3(0.64f, 0f);

        // Each ticket or box picked up lengthens the item gauge by this much.
        horiguageact.kijyun = 20f;
        GameObject items = Obj("item_gauge", canvas);
        items.AddComponent<CanvasGroup>();
        items.AddComponent<HudControl>();
        items.AddComponent<horiguageact>().guage = (RectTransform)Obj("item_gauge_bar", items).transform;

        AdMobManger adm = Ads();
        adm.gameObject.AddComponent<adgame>();
        // The one AdMobManger serves both adgame and the fader.
        Fader(adm);

        GameObject pause = Obj("pause_panel", canvas);
        pause.AddComponent<Animator>();
        panelact panel = pause.AddComponent<panelact>();
        // panelact gets a single label and two prompt strings in each of ss and seng, paired index
        // for index.
        panel.texs = new[] { Label("pause_prompt", pause) };
        panel.ss = new[] { "メニューにもどりますか?", "リトライしますか?" };
        panel.seng = new[] { "Back to the menu?", "Retry?" };

        Add<adsact>("reward_ads").awk = Obj("reward_offer", canvas);

        GameObject result = Obj("result", canvas);
        Items(result);
        record_saver saver = result.AddComponent<record_saver>();
        saver.cont = Obj("result_list", result);
        saver.node = Prefab("result_item", "img");
        // This is the only label in this scene built with text; the rest start empty.
        saver.nashi = Label("no_items", result, "no items").gameObject;
        // Nine keys, three of each kind, suffixed 0 to 2.
        saver.ssss = new[] { "score_0", "score_1", "score_2", "distance_0", "distance_1", "distance_2", "level_0", "level_1", "level_2" };

        Add<LevelReset>("LevelReset", canvas);

        GameObject spark = Obj("spark");
        spark.AddComponent<SpriteRenderer>();
        spriteanim sparkle = spark.AddComponent<spriteanim>();
        sparkle.sss = Sprites("spark", 4);
        sparkle.counter = 3;
        sparkle.waittime = 0.1f;
        sparkle.hikari = spark.AddComponent<Light>();
        sparkle.lightact = true;
        sparkle.dest = true;

        Add<Image>("gauge_sample", canvas).gameObject.AddComponent<guagesample>();
        Add<NumberTextScript>("number_text", canvas);

        CameraSwitch cameras = Add<CameraSwitch>("camera_switch", canvas);
        cameras.objects = new[] { Obj("camera_near"), Obj("camera_far"), Obj("camera_top") };
        // Of the three camera objects only camera_near starts active; the other two are switched
        // off before the load's switch-on pass.
        cameras.objects[1].SetActive(false);
        cameras.objects[2].SetActive(false);
        cameras.text = Label("camera_name", canvas);
        // NextCamera runs on the button's onClick, wired here rather than through a handler
        // script.
        cameras.gameObject.AddComponent<Button>().onClick.AddListener(cameras.NextCamera);

        Add<InputAxisScrollbar>("scrollbar", canvas).axis = "Horizontal";
        Add<stageselecter>("stage_select");
    }
}
