using UnityEngine;
using UnityEngine.SceneManagement;

public class restart : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Restart"))
        {
            // Restart returns to the start menu; the scene name must be in the build settings.
            SceneManager.LoadScene("startmenu");

            
        }
    }
}
