// Pause and resume, frame animations, spinning and moving decor, the tutorial, touch drag and
// dropdown.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DecorTests : SceneTest
{
    /// <summary>
    /// Compares the images of the three unit axes instead of Euler angles, because one rotation has
    /// several Euler forms; 300 degrees about x is the same turn as -60. Each image must match
    /// within 0.001.
    /// </summary>
    static void AssertTurned(Vector3 eulers, Transform t)
    {
        Quaternion expected = Quaternion.Euler(eulers);
        foreach (Vector3 axis in new[] { Vector3.right, Vector3.up, Vector3.forward })
        {
            Vector3 d = expected * axis - t.rotation * axis;
            Assert.True(d.magnitude < 1e-3f, t.name + " is not turned by " + eulers);
        }
    }

    [Fact]
    public void FreezingStopsMotionAndTheResumeCountHidesItselfAfterNineFrames()
    {
        freezeScript freeze = Script<freezeScript>();
        forward mover = Script<forward>();
        // forward moves 1 unit of z per second here.
        Run(1);
        Assert.Equal(1f, mover.transform.position.z, 3);
        // After freezescreen, timeScale is 0 and a whole second adds no motion. unfreezescreen
        // then lets z reach 2.
        freeze.freezescreen();
        Run(1);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1f, mover.transform.position.z, 3);
        freeze.unfreezescreen();
        Run(1);
        Assert.Equal(2f, mover.transform.position.z, 3);

        GameObject shown = Make("count");
        afterPauseCountANimationScript count = shown.AddComponent<afterPauseCountANimationScript>();
        count.frames = Frames(9);
        // countautodisactive is the animated object itself. countautodisactive2 is left to Wire.
        count.countautodisactive = shown;
        Wire(count);
        // The sequence runs twice, so each reactivation must restart at frame 0.
        for (int resume = 0; resume < 2; resume++)
        {
            count.countautodisactive.SetActive(true);
            count.countautodisactive2.SetActive(true);
            for (int k = 0; k < 9; k++)
            {
                // Frame k must show alone: frame 0 at 0.1 s, each later frame 0.2 s after the one
                // before. That puts frame 8 at 1.7 s, and both objects are hidden by 1.9 s.
                Run(k == 0 ? 0.1f : 0.2f);
                Assert.Equal(new[] { k }, Active(count.frames));
            }
            Run(0.2f);
            Assert.False(count.countautodisactive.activeSelf || count.countautodisactive2.activeSelf);
            // This one-second gap separates the two activations.
            Run(1);
        }
    }

    static int[] Active(GameObject[] frames)
    {
        // Returns the indices of the active frames in ascending order, so a single shown frame k
        // gives { k }.
        return Enumerable.Range(0, frames.Length).Where(i => frames[i].activeSelf).ToArray();
    }

    /// <summary>Shows frame k, alone, through the k-th period, and starts again after the last.</summary>
    static void Cycles(Type type, int count, float period)
    {
        MonoBehaviour animation = (MonoBehaviour)Make(type.Name).AddComponent(type);
        GameObject[] frames = Frames(count);
        Set(animation, "frames", frames);
        for (int k = 0; k <= count; k++)
        {
            // The step is a tenth of a period. The first sample falls half a period in, and each
            // later one is a full period on, so every sample lands mid-frame, away from a switch.
            // The loop runs count + 1 times, so the last check sees the wrap back to frame 0. With
            // 4 frames of 0.5 s, samples at 0.25, 0.75, 1.25, 1.75 and 2.25 s see frames 0, 1, 2,
            // 3 and 0.
            Engine.Run(k == 0 ? period / 2 : period, period / 10);
            Assert.Equal(new[] { k % count }, Active(frames));
        }
        // The object is destroyed so the next call's animation runs alone.
        UnityEngine.Object.Destroy(animation.gameObject);
    }

    [Fact]
    public void FrameAnimationsShowOneFrameAtATimeAndLoop()
    {
        Cycles(typeof(LoadingScreenAnimation), 2, 0.25f);
        Cycles(typeof(playbuttonAnimation), 6, 0.25f);
        Cycles(typeof(staranimation), 4, 0.5f);
        Cycles(typeof(themeanimation), 4, 0.25f);
        Cycles(typeof(IntroMovingFingerAnimatio), 20, 0.1f);
    }

    [Fact]
    public void TheSpriteAnimationStepsEveryQuarterSecondWithinItsRange()
    {
        GameObject target = Make("target");
        SpriteRenderer sprite = target.AddComponent<SpriteRenderer>();
        DSecondwayanimation animation = Make("animation").AddComponent<DSecondwayanimation>();
        animation.AnimatedGameObject = target;
        animation.Anim_Sprites = Enumerable.Range(0, 8).Select(i => new Sprite { name = "s" + i }).ToArray();
        // Only sequences 0 and 7 are used: sequence 0 spans sprites 2 to 5, and sequence 7 spans
        // sprites 6 to 7.
        animation.First_SpriteID = new[] { 2, 0, 0, 0, 0, 0, 0, 6 };
        animation.Last_SpriteID = new[] { 5, 0, 0, 0, 0, 0, 0, 7 };
        // No sprite is set after 0.1 s. After that, one step every 0.25 s gives 2, 3, 4, 5 and
        // then wraps to 2, 3.
        Run(0.1f);
        Assert.Null(sprite.sprite);
        foreach (int shown in new[] { 2, 3, 4, 5, 2, 3 })
        {
            Run(0.25f);
            Assert.Same(animation.Anim_Sprites[shown], sprite.sprite);
        }

        animation.PlayAnimation(7, 0.25f); // plays once from its first sprite, then sequence 0 again, in a single chain
        foreach (int shown in new[] { 6, 7, 2, 3 })
        {
            // Sprite 6 is checked after 0.3 s and each following sprite 0.25 s later.
            Run(shown == 6 ? 0.3f : 0.25f);
            Assert.Same(animation.Anim_Sprites[shown], sprite.sprite);
        }
        NoScriptErrors();
    }

    [Fact]
    public void TheBackgroundTexturePanelPulseAndAirWavesFollowTime()
    {
        Renderer background = Make("background").AddComponent<Renderer>();
        MainBackgroundScript frames = background.gameObject.AddComponent<MainBackgroundScript>();
        // Index 1 is null. Sampled at 0.05, 0.15, 0.35 and 0.45 s, the texture index goes 0, (1 is
        // empty), 3, 0, which means one frame per 0.1 s that loops after the fourth.
        Texture[] textures = { new Texture(), null, new Texture(), new Texture() };
        Set(frames, "Frames", textures);
        Engine.Run(0.05f, 0.05f);
        Assert.Same(textures[0], background.material.mainTexture);
        Engine.Run(0.1f, 0.05f);
        Assert.Same(textures[0], background.material.mainTexture); // an empty frame keeps the last
        Engine.Run(0.2f, 0.05f);
        Assert.Same(textures[3], background.material.mainTexture);
        Engine.Run(0.1f, 0.05f);
        Assert.Same(textures[0], background.material.mainTexture);

        rewardpanelanimation panel = Make("panel").AddComponent<rewardpanelanimation>();
        // With timrre at 0.5, the scale alternates between 0.98 and 1 every half second: 0.98
        // after one frame, 1 at 0.55 s and 0.98 again half a second later.
        panel.timrre = 0.5f;
        Frame();
        Assert.Equal(0.98f, panel.transform.localScale.y);
        Run(0.55f);
        Assert.Equal(1f, panel.transform.localScale.y);
        Run(0.5f);
        Assert.Equal(0.98f, panel.transform.localScale.x);
        // After 2 s disabled and then re-enabled, ten frames may show at most one change in x
        // scale.
        panel.gameObject.SetActive(false);
        Run(2);
        panel.gameObject.SetActive(true);
        float[] pulse = Enumerable.Range(0, 10).Select(i => { Frame(); return panel.transform.localScale.x; }).ToArray();
        Assert.True(pulse.Zip(pulse.Skip(1), (a, b) => a != b).Count(flip => flip) <= 1); // reopened, it keeps its pace

        airwavesonOf waves = Script<airwavesonOf>();
        GameObject[] all = { waves.ppONe, waves.pptwo, waves.ppthree, waves.ppfour, waves.ppfive };
        // With animintro active, none of the five waves may show. One frame after it is hidden,
        // all five must show.
        waves.animintro.SetActive(true);
        Frame();
        Assert.DoesNotContain(all, w => w.activeSelf);
        waves.animintro.SetActive(false);
        Frame();
        Assert.True(all.All(w => w.activeSelf));
    }

    [Fact]
    public void DecorSpinsEveryFrameAndTheBallsRollUnlessTheIntroOrCountShows()
    {
        rotateImage image = Script<rotateImage>();
        rotateImageanti anti = Script<rotateImageanti>();
        rotateRevive revive = Make("revive").AddComponent<rotateRevive>();
        revive.rotateSpeed = 3;
        finishrotatescrip finish = Make("finish").AddComponent<finishrotatescrip>();
        finish.rotateSpeed = 4;
        tateCrystalscript crystal = Script<tateCrystalscript>();
        newmovingspiral spiral = Script<newmovingspiral>();
        rotateballscript ball = Script<rotateballscript>();
        ballrotatefifteen ball15 = Script<ballrotatefifteen>();
        // Over ten frames the expected totals give per-frame steps of 1 degree about z for image,
        // -1 for anti, 3 and 4 about y for revive and finish (their rotateSpeed), 5 for crystal, 2
        // for spiral, and 30 and 15 about x for the two balls.
        for (int i = 0; i < 10; i++)
        {
            Frame();
        }
        AssertTurned(new Vector3(0, 0, 10), image.transform);
        AssertTurned(new Vector3(0, 0, -10), anti.transform);
        AssertTurned(new Vector3(0, 30, 0), revive.transform);
        AssertTurned(new Vector3(0, 40, 0), finish.transform);
        AssertTurned(new Vector3(0, 50, 0), crystal.transform);
        AssertTurned(new Vector3(0, 20, 0), spiral.transform);
        AssertTurned(new Vector3(300, 0, 0), ball.transform);
        AssertTurned(new Vector3(150, 0, 0), ball15.transform);

        // While countanimation or introanimation is active, 0.2 s must leave both balls where they
        // were.
        ball.countanimation.SetActive(true);
        ball15.introanimation.SetActive(true);
        Run(0.2f);
        AssertTurned(new Vector3(300, 0, 0), ball.transform);
        AssertTurned(new Vector3(150, 0, 0), ball15.transform);
    }

    [Fact]
    public void TheCubeSlidesToZeroAndTriggersNudgeShowAndCount()
    {
        movingCubemodernScript cube = Make("cube").AddComponent<movingCubemodernScript>();
        cube.transform.position = new Vector3(1, 0, 0);
        Run(1);
        // From x 1 the cube moves 0.1 in the first second. After eleven seconds it rests between
        // 0.005 and 0.01, short of zero.
        Assert.Equal(0.9f, cube.transform.position.x, 3);
        Run(10);
        Assert.InRange(cube.transform.position.x, 0.005f, 0.01f);

        // Each group of boxes sits at its own depth (50, 100, 150), so one group's boxes do not
        // touch another's.
        GameObject spring = Box("spring", "Untagged", new Vector3(0, 0, 50));
        springScript push = Script<springScript>(spring);
        push.spped = 5;
        // An Untagged box leaves movingcube at x 0. A "Mooving" box moves it to x 0.1 in one
        // frame.
        Box("other", "Untagged", new Vector3(0, 0, 50));
        Frame();
        Assert.Equal(0f, push.movingcube.position.x);
        Box("mover", "Mooving", new Vector3(0, 0, 50));
        Frame();
        Assert.Equal(0.1f, push.movingcube.position.x, 4);

        playeroutanimation effect = Script<playeroutanimation>(Box("out", "Untagged", new Vector3(0, 0, 100)));
        effect.effectObject.SetActive(true);
        // A "crystalss" box hides the effect, and a "Player" box shows it again.
        Box("crystal", "crystalss", new Vector3(0, 0, 100));
        Frame();
        Assert.False(effect.effectObject.activeSelf);
        Box("ball", "Player", new Vector3(0, 0, 100));
        Frame();
        Assert.True(effect.effectObject.activeSelf);

        crystalscript counter = Script<crystalscript>(Box("counter", "Untagged", new Vector3(0, 0, 150)));
        counter.crystallscore.text = "0";
        Frame();
        // The counter starts at "0". Each of the three "crystalss" boxes adds one within its
        // frame, ending at "3".
        for (int i = 0; i < 3; i++)
        {
            Box("c" + i, "crystalss", new Vector3(0, 0, 150));
            Frame();
        }
        Assert.Equal("3", counter.crystallscore.text);
    }

    [Fact]
    public void TheTutorialShowsTheTouchedBlockAndOneRandomBlock()
    {
        tutorialblockselector selector = Script<tutorialblockselector>(Box("selector", "Untagged", Vector3.zero));
        GameObject[] blocks = { selector.yellowBlock, selector.RedBlock, selector.blueBlock, selector.cyanBlock, selector.greenBlock,
            selector.pinkBlock, selector.purpleBlock, selector.darkgreenBlock, selector.orangBlock, selector.whiteBlock };
        // The "redblock" tag shows nothing. Only the exact tag "reddblock" shows RedBlock, and
        // nothing else.
        Box("odd", "redblock", Vector3.zero);
        Frame();
        Assert.DoesNotContain(blocks, b => b.activeSelf);
        Box("red", "reddblock", Vector3.zero);
        Frame();
        Assert.Equal(new[] { selector.RedBlock }, blocks.Where(b => b.activeSelf));

        bool[] seen = new bool[3];
        // Thirty fresh putters must each show exactly one of their three blocks, and across them
        // every block must appear at least once.
        for (int i = 0; i < 30; i++)
        {
            automaticBlockPutteeeer putter = Script<automaticBlockPutteeeer>();
            Frame();
            GameObject[] three = { putter.blockOne, putter.blockTwo, putter.blockThree };
            Assert.Single(three, b => b.activeSelf);
            seen[Array.FindIndex(three, b => b.activeSelf)] = true;
        }
        Assert.True(seen.All(s => s));
    }

    [Fact]
    public void ATouchThatBeginsOnAnObjectDragsThatObjectKeepingTheGrabOffset()
    {
        GameObject cam = Make("camera", "MainCamera");
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
        GameObject target = Box("target", "Untagged", Vector3.zero);
        touchmanager drag = Script<touchmanager>();
        // With gobj null, the first frame shows a touch count of "0".
        drag.gobj = null;
        Frame();
        Assert.Equal("0", drag.tcount.text);

        Input.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(0, 960) }); // beside the object
        Frame();
        Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(300, 960) });
        Frame();
        // A drag that begins beside the object leaves the object at the origin.
        Assert.Equal(Vector3.zero, target.transform.position);

        // A touch that begins on the object raises the count to "1".
        Input.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(600, 960) });
        Frame();
        Assert.Equal("1", drag.tcount.text);
        Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(800, 960) });
        Frame();
        // The camera sits 10 units from the object, and tan(30 degrees) is half of a 60-degree
        // vertical view, scaled by the aspect ratio. A 200-pixel move covers 200 / (width / 2) of
        // that half width. For a 1080 x 1920 screen, halfWidth ≈ 3.248 and x ≈ 1.203. The object
        // moves by the touch delta rather than jumping to the touch point, y and z stay 0, and
        // touchmanager's own object does not move.
        float halfWidth = 10 * (float)Math.Tan(Math.PI / 6) * Screen.width / Screen.height; // at the object's depth
        Assert.Equal((800 - 600) / (Screen.width / 2f) * halfWidth, target.transform.position.x, 3);
        Assert.Equal(0f, target.transform.position.y, 3);
        Assert.Equal(0f, target.transform.position.z, 3);
        Assert.Equal(Vector3.zero, drag.transform.position);
    }

    [Fact]
    public void TheDropdownOpensWhileThePointerIsOver()
    {
        ddropdownscript dropdown = Make("dropdown").AddComponent<ddropdownscript>();
        GameObject container = new GameObject("container", typeof(RectTransform));
        container.transform.SetParent(dropdown.transform);
        // The container starts at y scale 0. About 0.1 s after pointer enter it is part open (0.5
        // to 0.99), after 1 s it is full, and 1 s after exit it is back to 0.
        container.transform.localScale = new Vector3(1, 0, 1);
        Frame();
        dropdown.OnPointerEnter(new UnityEngine.EventSystems.PointerEventData());
        Run(0.1f);
        float opening = container.transform.localScale.y;
        Assert.InRange(opening, 0.5f, 0.99f);
        Run(1);
        Assert.Equal(1f, container.transform.localScale.y, 3);
        dropdown.OnPointerExit(new UnityEngine.EventSystems.PointerEventData());
        Run(1);
        Assert.Equal(0f, container.transform.localScale.y, 3);
    }
}
