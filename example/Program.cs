using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// The host, doing Unity's part: it loads "startmenu", then reads standard input one line a step:
// an optional count of frames and the buttons held during them (Left, Right, Run, Jump, Restart),
// or Click to click the start button. After each line it prints what the scene shows.
Scenes.Register();
SceneManager.LoadScene("startmenu");
SceneManager.LoadPending();

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Contains("Click"))
    {
        Scenes.startbutton.Click();
    }
    int frames = words.Length > 0 && int.TryParse(words[0], out var count) ? count : 1;
    for (int i = 0; i < frames; i++)
    {
        PlayerLoop.Frame(words);
    }
    Console.WriteLine(Show());
}

string State(Animator animator) => animator.GetCurrentAnimatorStateInfo(0).name;

string Show()
{
    var scene = SceneManager.GetActiveScene().name;
    var shown = $"{Time.time:0.00}s {scene}";
    if (scene == "startmenu")
    {
        return shown + $" button={Scenes.startbutton.enabled} fade={State(Scenes.fade)}";
    }
    var camera = Scenes.mainCamera;
    shown += $" player={State(Scenes.playerAnimator)} pos={Scenes.player.transform.position} vel={Scenes.player.GetComponent<Rigidbody2D>().velocity}"
        + $" facing={Scenes.playerAnimator.GetComponent<facing>().facingNumber} camera={camera.transform.position} size={camera.GetComponent<Camera>().orthographicSize:0.00}"
        + $" iszoomedin={camera.GetComponent<Animator>().GetBool("iszoomedin")} particles={Scenes.particles.activeSelf} restart={Scenes.restartbutton.activeSelf}"
        + $" hideshow={Scenes.whitegroundAnimator.GetFloat("hideshow"):0.00} dude={State(Scenes.maskeddudeAnimator)}";
    return PlayerLoop.objects.Contains(Scenes.overlay) ? shown + $" overlay={State(Scenes.overlay.GetComponent<Animator>())}" : shown;
}
