using UnityEngine;
using UnityEngine.SceneManagement;

public class whitetoscreen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Plays the fade-in from white as soon as the scene starts.
        GetComponent<Animator>().SetTrigger("whitetoscreen");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// This is meant to be called at the end of the fade animation, so the overlay no longer covers
    /// the screen.
    /// </summary>
    public void DestroySelf()
    {
        Destroy(gameObject);
    }
}
