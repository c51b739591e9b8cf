/*
 * Register maps each scene name to a builder, and SceneManager.LoadPending clears every object
 * before running it, so each load overwrites only the static fields its builder sets. Fields kept
 * from the other scene still point at objects that are no longer in the loop. StartMenu wires the
 * button's click to the fade behaviour and gives the fade animator a one-second state that ends by
 * sending StartTheGame. Stage1 lays the level out along x: the player on the ground with its
 * animator and camera, then trigger boxes at 16, 24, 32 and 40.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Builds the two scenes that the code loads, in place of Unity's scene files, and keeps what the
// host shows of them.
public static class Scenes
{
    /// <summary>
    /// Ground boxes get this layer and the player's whatIsGround is 1 &lt;&lt; 8 = 256, so
    /// IsTouchingLayers, testing 256 &amp; 1 &lt;&lt; 8, counts them; a box left on layer 0 gives
    /// 256 &amp; 1 = 0.
    /// </summary>
    public const int groundLayer = 8;

    public static Button startbutton;
    public static Animator fade;

    public static GameObject overlay;
    public static movement player;
    public static Animator playerAnimator;
    public static camera mainCamera;
    public static GameObject particles;
    public static Animator whitegroundAnimator;
    public static Animator maskeddudeAnimator;
    public static GameObject restartbutton;

    public static void Register()
    {
        // The indexer replaces an existing entry, so registering again, as each test's Load does,
        // does not throw.
        SceneManager.scenes["startmenu"] = StartMenu;
        SceneManager.scenes["stage1"] = Stage1;
    }

    /// <summary>
    /// Creating the GameObject adds it to PlayerLoop.objects, so every made object joins the scene
    /// being built; x, y, z are local, since the stub's world position adds the parent's.
    /// </summary>
    static GameObject Make(string name, float x, float y, float z = 0f, Transform parent = null)
    {
        var made = new GameObject(name);
        made.transform.parent = parent;
        made.transform.localPosition = new Vector3(x, y, z);
        return made;
    }

    // Solid ground, or a trigger.
    static GameObject Box(string name, float x, float y, float width, float height, bool isTrigger)
    {
        // Width and height are full sizes centred on x, y, because Overlap halves their sum: a 20
        // by 4 box at (0, -2) spans x -10 to 10 and y -4 to 0.
        var made = Make(name, x, y);
        var box = made.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = isTrigger;
        return made;
    }

    static void StartMenu()
    {
        startbutton = Make("startbutton", 0f, 0f).AddComponent<Button>();
        var fadeObject = Make("fade", 0f, 0f);
        var fadeScript = fadeObject.AddComponent<screentowhite>();
        fadeScript.startbutton = startbutton;
        startbutton.onClick = fadeScript.ScreenToWhite;
        fade = fadeObject.AddComponent<Animator>();
        fade.AddState("clear");
        fade.AddState("screentowhite", null, 1f, "StartTheGame");
        fade.AddTransition("clear", "screentowhite", "screentowhite");
    }

    static void Stage1()
    {
        overlay = Make("overlay", 0f, 0f);
        overlay.AddComponent<whitetoscreen>();
        var overlayAnimator = overlay.AddComponent<Animator>();
        overlayAnimator.AddState("white");
        overlayAnimator.AddState("whitetoscreen", null, 1f, "DestroySelf");
        overlayAnimator.AddTransition("white", "whitetoscreen", "whitetoscreen");

        // The player starts on the higher ground; past its ledge at x 10 the lower ground is 3 down.
        Box("ground", 0f, -2f, 20f, 4f, false).layer = groundLayer;
        // Its top is at -4 + 2/2 = -3, so the 1-high player rests at y -2.5 here, as it rests at
        // 0.5 on the higher ground whose top is 0.
        Box("lowerground", 40f, -4f, 60f, 2f, false).layer = groundLayer;

        // The player is a solid 1 by 1 box and the only object given a Rigidbody2D, so it is the
        // only thing that falls and moves, and trigger boxes report entering and leaving to it.
        var playerObject = Box("player", 0f, 0.5f, 1f, 1f, false);
        player = playerObject.AddComponent<movement>();
        player.walkspeed = 5f;
        player.runspeed = 10f;
        player.jumpstrength = 8f;
        player.whatIsGround = 1 << groundLayer;
        playerObject.AddComponent<Rigidbody2D>();
        var sprite = Make("sprite", 0f, 0f, 0f, playerObject.transform);
        sprite.AddComponent<facing>();
        playerAnimator = sprite.AddComponent<Animator>();
        playerAnimator.AddState("idle", new state_idle());
        playerAnimator.AddState("walk", new state_walk());
        playerAnimator.AddState("run", new state_run());
        // This 0.5 s, 30 frames of 1/60 s, is what the untriggered jump to fall transition below
        // waits for.
        playerAnimator.AddState("jump", new state_jump(), 0.5f);
        playerAnimator.AddState("fall", new state_fall());
        // Each of idle, walk and run gets a transition to each other of the five states, 12 in
        // all, fired by a trigger named after the target; the stub tries them in the order added,
        // so jump wins when several triggers are set.
        foreach (var from in new[] { "idle", "walk", "run" })
        {
            foreach (var to in new[] { "jump", "fall", "idle", "walk", "run" })
            {
                if (to != from)
                {
                    playerAnimator.AddTransition(from, to, to);
                }
            }
        }
        playerAnimator.AddTransition("jump", "fall");
        // Fall leaves only for idle or walk; a trigger such as run set meanwhile stays set until a
        // state with that transition consumes it.
        playerAnimator.AddTransition("fall", "idle", "idle");
        playerAnimator.AddTransition("fall", "walk", "walk");

        var cameraObject = Make("camera", 0f, 0f, -10f);
        mainCamera = cameraObject.AddComponent<camera>();
        mainCamera.player = playerObject;
        mainCamera.cameraLookAt = Make("cameraLookAt", 0f, 0f);
        mainCamera.x_offset = 2f;
        mainCamera.y_offset = 1f;
        mainCamera.cameraZoomOut = Make("cameraZoomOut", 20f, 0f, -10f);
        mainCamera.leftLimit = Make("leftLimit", 4f, 0f);
        mainCamera.lowerLimit = Make("lowerLimit", 0f, -1f);
        mainCamera.rightLimit = Make("rightLimit", 45f, 0f);
        mainCamera.upperLimit = Make("upperLimit", 0f, 5f);
        cameraObject.AddComponent<Camera>().orthographicSize = 6f;
        var cameraAnimator = cameraObject.AddComponent<Animator>();
        cameraAnimator.AddState("zoomin", new state_zoomin { cameraSize = 5f });
        cameraAnimator.AddState("zoomout", new state_zoomout { cameraSize = 8f });
        // Only transitions from the current state are checked: with iszoomedin set true below, the
        // animator starts in zoomin, the first state, and moves to zoomout only once the bool
        // becomes false.
        cameraAnimator.AddTransition("zoomin", "zoomout", null, "iszoomedin", false);
        cameraAnimator.AddTransition("zoomout", "zoomin", null, "iszoomedin", true);
        cameraAnimator.SetBool("iszoomedin", true);

        // This 2 by 4 trigger overlaps the 1 by 1 player while their centres are under 1.5 apart
        // in x, so from x 14.5 to 17.5.
        var zoomOutObject = Box("cameraZoomOutNode", 16f, -2f, 2f, 4f, true);
        var zoomOutNode = zoomOutObject.AddComponent<cameraZoomOutNode>();
        zoomOutObject.AddComponent<AudioSource>();
        zoomOutNode.mainCamera = mainCamera;
        zoomOutNode.chime = new AudioClip { name = "chime" };
        particles = Make("particles", 16f, -2f);
        // Inactive objects are left out of PlayerLoop.Live, so the particles take no part in
        // frames until activated.
        particles.SetActive(false);
        zoomOutNode.particles = particles;

        // By the same rule this trigger covers player positions from x 21.5 to 26.5.
        var whitegroundObject = Box("whiteground", 24f, -2f, 4f, 4f, true);
        var area = whitegroundObject.AddComponent<whiteground>();
        area.revealspeed = 2f;
        area.hidespeed = 1f;
        area.revealTimerMax = 1f;
        whitegroundAnimator = whitegroundObject.AddComponent<Animator>();
        whitegroundAnimator.AddState("whiteground");

        var maskeddudeObject = Box("maskeddude", 32f, -2f, 2f, 4f, true);
        maskeddudeObject.AddComponent<maskeddude>();
        maskeddudeAnimator = maskeddudeObject.AddComponent<Animator>();
        maskeddudeAnimator.AddState("stand");
        maskeddudeAnimator.AddState("flourish", null, 1f);
        maskeddudeAnimator.AddTransition("stand", "flourish", "flourish");
        maskeddudeAnimator.AddTransition("flourish", "stand");

        restartbutton = Make("restartbutton", 0f, 0f);
        restartbutton.AddComponent<restart>();
        // While inactive, the restart behaviour gets no Start or Update; the end node is handed
        // the object.
        restartbutton.SetActive(false);
        Box("endnode", 40f, -2f, 2f, 4f, true).AddComponent<endnode>().restartbutton = restartbutton;
    }
}
