/*
 * Checks single scene parts one after another, first in the menu scene and then in the game scene,
 * each found by object name and driven by frames, sent messages, taps and input. The blocks in
 * each test share one scene load and run in order, so a later block sees whatever the earlier ones
 * left, such as objects already removed or frames already played.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class PartsTests
{
    [Fact]
    public void MenuPartsDoWhatTheirFilesSay()
    {
        Play.Reset();
        // kasanum is static and outlasts the test, so it is set before the load and put back to 0
        // once the menu has run two frames with 3.
        nodeact.kasanum = 3;
        Play.Load("menu");
        Engine.Run(2);
        nodeact.kasanum = 0;
        Assert.True(CrossPlatformInputManager.GetButtonUp("buy3") && CrossPlatformInputManager.GetButtonUp("equip3"));

        button_downer button = Play.Find<button_downer>("start_button");
        button.PosiChanger(true);
        Engine.Frame();
        // PosiChanger(true) moves the button to y 1 and PosiChanger2(true) to y -1.5, each seen
        // after a frame.
        Assert.Equal(1f, button.transform.localPosition.y);
        button.PosiChanger2(true);
        Engine.Frame();
        Assert.Equal(-1.5f, button.transform.localPosition.y);

        GameObject.Find("title_effect").SendMessage("Animationfinish");
        Assert.Null(GameObject.Find("title_effect"));

        Light torch = Play.Find<Light>("torch");
        float low = 8f, high = 0f;
        // low starts above and high below any expected value so the first frame sets both; over
        // 120 frames the torch must reach exactly 1 and 3.
        for (int i = 0; i < 120; i++)
        {
            Engine.Frame();
            low = System.Math.Min(low, torch.intensity);
            high = System.Math.Max(high, torch.intensity);
        }
        Assert.Equal(1f, low);
        Assert.Equal(3f, high);

        Input.SetMouseButton(true);
        Engine.Frame();
        // Holding the mouse speeds both opening animators to 1.5; releasing puts them back to 1.
        Assert.Equal(1.5f, Play.Find<Animator>("opening").speed);
        Assert.Equal(1.5f, Play.Find<Animator>("opening_title").speed);
        Input.SetMouseButton(false);
        Engine.Frame();
        Assert.Equal(1f, Play.Find<Animator>("opening").speed);

        GameObject.Find("settings").SendMessage("AnimationFinish");
        // AnimationFinish switches culling to CullUpdateTransforms and AnimationStart back to
        // AlwaysAnimate.
        Assert.Equal(AnimatorCullingMode.CullUpdateTransforms, Play.Find<Animator>("settings").cullingMode);
        GameObject.Find("settings").SendMessage("AnimationStart");
        Assert.Equal(AnimatorCullingMode.AlwaysAnimate, Play.Find<Animator>("settings").cullingMode);
    }

    [Fact]
    public void GamePartsDoWhatTheirFilesSay()
    {
        Play.Reset();
        Play.Load("game");
        Engine.Run(15);
        GameObject spark = GameObject.Find("spark");
        Assert.Equal("spark2", spark.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(3.2f, spark.GetComponent<Light>().intensity, 4);
        Engine.Run(15);
        Assert.False(spark.activeInHierarchy);
        // Once the spark is inactive the pool hands back that same object, which after 8 frames
        // shows spark1 again.
        Assert.Same(spark, ObjectPool.instance.GetGameObject(spark, new Vector3(1f, 1f), new Quaternion()));
        Engine.Run(8);
        Assert.Equal("spark1", spark.GetComponent<SpriteRenderer>().sprite.name);

        Image sample = Play.Find<Image>("gauge_sample");
        // Fill is sampled every frame for 120 frames; it must span 0 to 1 and pass through the
        // middle.
        float[] fills = Enumerable.Range(0, 120).Select(i => { Engine.Frame(); return sample.fillAmount; }).ToArray();
        Assert.Equal(0f, fills.Min());
        Assert.Equal(1f, fills.Max());
        Assert.Contains(fills, f => f > 0.4f && f < 0.6f);

        GameObject.Find("number_text").SendMessage("OnAnimationFinish");
        Assert.True(Play.Find<NumberTextScript>("number_text").IsFinish);

        Assert.Equal("camera_near", Play.Text("camera_name"));
        // Three taps bring the camera back to near, so the switch cycles through three; a fourth
        // tap, like the first, gives far and hides camera_near.
        for (int i = 0; i < 3; i++)
        {
            Scenes.Tap("camera_switch", 0);
        }
        Assert.Equal("camera_near", Play.Text("camera_name"));
        Scenes.Tap("camera_switch", 0);
        Assert.Equal("camera_far", Play.Text("camera_name"));
        Assert.Null(GameObject.Find("camera_near"));

        InputAxisScrollbar bar = Play.Find<InputAxisScrollbar>("scrollbar");
        bar.value = 0f;
        bar.value = 1f;
        // The axis is value * 2 - 1: 1 gives 1 and 0.25 gives -0.5.
        Assert.Equal(1f, CrossPlatformInputManager.GetAxis("Horizontal"));
        bar.value = 0.25f;
        Assert.Equal(-0.5f, CrossPlatformInputManager.GetAxis("Horizontal"));
    }
}
