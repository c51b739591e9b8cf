using UnityEngine;

public class endnode : MonoBehaviour
{
    public GameObject restartbutton;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Any collider entering shows the restart button; it is never hidden again here.
        restartbutton.SetActive(true);
    }
}
