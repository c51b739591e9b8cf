using UnityEngine;

public class maskeddude : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Fires the "flourish" trigger on every entry, by any collider.
        this.GetComponent<Animator>().SetTrigger("flourish");
    }
}
