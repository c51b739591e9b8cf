using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class screentowhite : MonoBehaviour
{
    public Button startbutton;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ScreenToWhite()
    {
        // Disabling the button stops repeat clicks from retriggering the fade.
        startbutton.enabled = false;
        GetComponent<Animator>().SetTrigger("screentowhite");
    }

    /// <summary>
    /// This is called after the fade, from an animation event or the button, to load "stage1".
    /// </summary>
    public void StartTheGame()
    {
        SceneManager.LoadScene("stage1");
    }
}
