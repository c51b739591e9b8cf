/*
 * Load repeats the program's start-up order: register the builders, queue the scene, build it at
 * once. Frames are 1/60 s and a Play call holds its buttons in every frame, so at walkspeed 5 the
 * player covers 1/12 unit a frame. Most tests place the player a short walk from a trigger box and
 * count frames from there. Load resets neither Time.time nor Input's held buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One test a job: each loads a scene that example/ builds, as the program does, plays frames with
// buttons held and reads what the scene shows. The engine's state is shared, so they run in turn.
public class GameTests
{
    static void Load(string scene)
    {
        Scenes.Register();
        SceneManager.LoadScene(scene);
        SceneManager.LoadPending();
    }

    static void Play(int frames, params string[] buttons)
    {
        for (int i = 0; i < frames; i++)
        {
            PlayerLoop.Frame(buttons);
        }
    }

    static string State(Animator animator) => animator.GetCurrentAnimatorStateInfo(0).name;

    static Vector2 Velocity => Scenes.player.GetComponent<Rigidbody2D>().velocity;

    // Loads stage1 with the player standing at x on the ground at y.
    static void StandAt(float x, float y)
    {
        Load("stage1");
        Scenes.player.transform.position = new Vector3(x, y, 0f);
        // The first frame runs every Start and puts each animator in its first state. Gravity
        // pulls the body about 0.003 a frame into the ground, which pushes it back along y and
        // zeroes its vertical speed, so five frames leave it at rest.
        Play(5);
    }

    [Fact]
    public void StartMenuClickDisablesTheButtonAndLoadsStage1AfterTheFade()
    {
        Load("startmenu");
        // One frame first, so the fade's behaviours have had Start and its animator has entered
        // clear before the click.
        Play(1);
        Scenes.startbutton.Click();
        // The screentowhite state lasts 1 s, 60 frames: after 30 the scene is still startmenu, and
        // 35 more pass the 60th, at whose end LoadPending builds stage1.
        Play(30);
        Assert.False(Scenes.startbutton.enabled);
        Assert.Equal("screentowhite", State(Scenes.fade));
        Assert.Equal("startmenu", SceneManager.GetActiveScene().name);
        Play(35);
        Assert.Equal("stage1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void StageIntroOverlayFadesAndIsGone()
    {
        Load("stage1");
        // DestroySelf is sent once whitetoscreen's 1 s, 60 frames, has passed, and the object
        // leaves PlayerLoop.objects only at the end of that frame.
        Play(50);
        Assert.Equal("whitetoscreen", State(Scenes.overlay.GetComponent<Animator>()));
        Play(15);
        Assert.DoesNotContain(Scenes.overlay, PlayerLoop.objects);
    }

    [Fact]
    public void FacingTurnsWithLeftAndRightAndFacesRightWithBoth()
    {
        Load("stage1");
        var facing = Scenes.playerAnimator.GetComponent<facing>();
        foreach (var (buttons, facingNumber) in new[] { (new[] { "Left" }, -1), (new[] { "Right" }, 1), (new[] { "Left" }, -1), (new[] { "Left", "Right" }, 1) })
        {
            // One frame an entry is enough, since Update reads the buttons held in that same
            // frame.
            Play(1, buttons);
            Assert.Equal(facingNumber, facing.facingNumber);
            Assert.Equal(facingNumber == 1 ? 0f : 180f, facing.transform.eulerAngles.y);
        }
    }

    [Fact]
    public void WalkRunAndIdle()
    {
        StandAt(0f, 0.5f);
        // Update sets the trigger before the animator steps in the same frame; the ground's x
        // overlap of 10.5 means no sideways push changes velocity.x.
        Play(3, "Right");
        Assert.Equal("walk", State(Scenes.playerAnimator));
        Assert.Equal(Scenes.player.walkspeed, Velocity.x);
        Play(3, "Right", "Run");
        Assert.Equal("run", State(Scenes.playerAnimator));
        Assert.Equal(Scenes.player.runspeed, Velocity.x);
        Play(3, "Right");
        Assert.Equal("walk", State(Scenes.playerAnimator));
        Play(3);
        Assert.Equal("idle", State(Scenes.playerAnimator));
        Assert.Equal(0f, Velocity.x);
        Play(3, "Left");
        Assert.Equal(-Scenes.player.walkspeed, Velocity.x);
        Play(2, "Left", "Right");
        Assert.Equal("idle", State(Scenes.playerAnimator));
    }

    [Fact]
    public void JumpGoesStraightUpAndLandsInIdle()
    {
        StandAt(0f, 0.5f);
        // Bodies step before Update in a frame, so the velocity read afterwards is exactly what
        // the jump set, before any gravity.
        Play(2, "Jump");
        Assert.Equal("jump", State(Scenes.playerAnimator));
        Assert.Equal(new Vector2(0f, Scenes.player.jumpstrength), Velocity);
        // From 0.5 at 8 up under 9.81, the height after 42 frames (0.7 s) is about 0.5 + 5.6 - 2.4
        // = 3.7, and the landing comes near 1.63 s, about frame 98, inside the next 80.
        Play(40);
        Assert.True(Scenes.player.transform.position.y > 2f);
        Play(80);
        Assert.Equal("idle", State(Scenes.playerAnimator));
        Assert.Equal(0.5f, Scenes.player.transform.position.y, 2);
    }

    [Fact]
    public void WalkingOffTheLedgeFallsAndLandsInWalk()
    {
        // The ground ends at x 10, so the 1-wide player loses it past 10.5: 1.5 units at 5 a
        // second is 18 frames. The 3-unit drop takes about 0.78 s, some 47 frames, covered by the
        // 60 below.
        StandAt(9f, 0.5f);
        Play(30, "Right");
        Assert.Equal("fall", State(Scenes.playerAnimator));
        for (int i = 0; i < 60; i++)
        {
            Play(1, "Right");
            Assert.NotEqual("idle", State(Scenes.playerAnimator));
        }
        Assert.Equal("walk", State(Scenes.playerAnimator));
        Assert.Equal(-2.5f, Scenes.player.transform.position.y, 2);
    }

    [Fact]
    public void CameraEasesTowardThePlayerInsideTheLimits()
    {
        Load("stage1");
        var camera = Scenes.mainCamera;
        Play(2);
        Assert.Equal(Scenes.player.transform.position + new Vector3(camera.x_offset, camera.y_offset, -10f), camera.cameraLookAt.transform.position);
        Assert.InRange(camera.transform.position.x, 0.01f, 1f);
        Play(300);
        // With the player at 0 the look-at x is 0 + 2 = 2, below leftLimit's 4, so the camera
        // settles at 4; the size eases from its starting 6 to zoomin's 5.
        Assert.Equal(camera.leftLimit.transform.position.x, camera.transform.position.x, 2);
        Assert.Equal(camera.cameraLookAt.transform.position.y, camera.transform.position.y, 2);
        Assert.Equal(5f, camera.GetComponent<Camera>().orthographicSize, 2);
    }

    [Fact]
    public void ZoomOutNodeZoomsOutWhileInside()
    {
        // The player enters the node past x 14.5, 6 frames of walking from 14, so 12 frames leave
        // it inside at about x 15.
        StandAt(14f, -2.5f);
        var camera = Scenes.mainCamera;
        Assert.False(Scenes.particles.activeSelf);
        Play(12, "Right");
        Assert.False(camera.GetComponent<Animator>().GetBool("iszoomedin"));
        Assert.True(Scenes.particles.activeSelf);
        Play(150);
        Assert.Equal(camera.cameraZoomOut.transform.position.x, camera.transform.position.x, 1);
        Assert.Equal(8f, camera.GetComponent<Camera>().orthographicSize, 1);
        // Five more units put the player near x 20, past the node's 17.5 exit.
        Play(60, "Right");
        Assert.True(camera.GetComponent<Animator>().GetBool("iszoomedin"));
    }

    [Fact]
    public void WhiteGroundRevealsInsideAndHidesAgainAfterLeaving()
    {
        StandAt(20f, -2.5f);
        Play(25);
        Assert.Equal(1f, Scenes.whitegroundAnimator.GetFloat("hideshow"));
        // The trigger starts at x 21.5, so 2.5 units of walking put the player inside at about
        // 22.5.
        Play(30, "Right");
        Play(60);
        Assert.True(Scenes.whitegroundAnimator.GetFloat("hideshow") <= 0f);
        Play(120);
        Assert.True(Scenes.whitegroundAnimator.GetFloat("hideshow") <= 0f);
        // Five more units take it to about 27.5, past the 26.5 exit.
        Play(60, "Right");
        Play(40);
        Assert.True(Scenes.whitegroundAnimator.GetFloat("hideshow") <= 0f);
        Play(90);
        Assert.True(Scenes.whitegroundAnimator.GetFloat("hideshow") >= 1f);
    }

    [Fact]
    public void MaskedDudeFlourishesOnEntry()
    {
        // Entry is past x 30.5, 18 frames of walking, within 25, and the 1 s flourish has not yet
        // ended.
        StandAt(29f, -2.5f);
        Assert.Equal("stand", State(Scenes.maskeddudeAnimator));
        Play(25, "Right");
        Assert.Equal("flourish", State(Scenes.maskeddudeAnimator));
    }

    [Fact]
    public void EndNodeShowsRestartWhichReturnsToTheStartMenu()
    {
        StandAt(37f, -2.5f);
        // Restart has no effect here: the restart button is inactive, so its behaviour is not in
        // PlayerLoop.Live.
        Play(2, "Restart");
        Assert.Equal("stage1", SceneManager.GetActiveScene().name);
        Play(30, "Right");
        Assert.True(Scenes.restartbutton.activeSelf);
        // The empty frame releases every button, so the next frame starts a new Restart hold; the
        // scene is loaded at that frame's end.
        Play(1);
        Play(1, "Restart");
        Assert.Equal("startmenu", SceneManager.GetActiveScene().name);
    }
}
