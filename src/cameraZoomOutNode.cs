using UnityEngine;

public class cameraZoomOutNode : MonoBehaviour
{
    public camera mainCamera;
    public AudioClip chime;

    public GameObject particles;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        // Clearing "iszoomedin" hands the camera to the zoom-out state. Any collider entering
        // triggers this, not only the player.
        mainCamera.GetComponent<Animator>().SetBool("iszoomedin", false);
        this.GetComponent<AudioSource>().PlayOneShot(chime);
        particles.SetActive(true);
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        // Leaving restores the zoomed-in state, which eases back to the follow position.
        mainCamera.GetComponent<Animator>().SetBool("iszoomedin", true);
    }
}
