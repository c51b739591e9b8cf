using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class whiteground : MonoBehaviour
{
    [HideInInspector]
    public float alphacolor;

    public float revealspeed;
    public float hidespeed;

    private bool isrevealed;
    private int insideCount;
    private float revealTimer;
    public float revealTimerMax;

    bool isRevealing;

    // Start is called before the first frame update
    void Start()
    {
        // Starts fully opaque, so the area is hidden until entered.
        alphacolor = 1f;
        revealTimer = revealTimerMax;
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Animator>().SetFloat("hideshow", alphacolor);

        if (!isrevealed)
        {
            // The countdown runs only while nothing is inside. Once it expires, alpha climbs back
            // to 1 at hidespeed.
            revealTimer -= 1f * Time.deltaTime;

            if (revealTimer <= 0f)
            {
                // Alpha may overshoot 1 by one step; it is not clamped.
                if (alphacolor < 1f)
                {
                    alphacolor += hidespeed * Time.deltaTime;

                }
            }

        }

        

       
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        insideCount++;
        isrevealed = true;
        // A new coroutine starts on each entry, but the isRevealing flag makes extra ones return
        // once they have reset the timer.
        StartCoroutine(RevealSelf());
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        isrevealed = --insideCount > 0;
    }

    public IEnumerator RevealSelf()
    {
        // Resetting the timer on each entry delays the re-hide by revealTimerMax seconds after
        // the player leaves.
        revealTimer = revealTimerMax;
        if (isRevealing == false)
        {
            isRevealing = true;
            while (alphacolor > 0)
            {
                // Alpha can end slightly below 0; the loop stops once it is 0 or less.
                alphacolor -= 1f * revealspeed * Time.deltaTime;
                yield return new WaitForSeconds(Time.deltaTime);


            }
            isRevealing = false;
        }
        
    }
}
