/*
 * Holds two components. UIExchangeItem only carries references to two sprites and two labels.
 * UILaoTou runs two endless coroutine loops while it is enabled. One loop blinks both glass tweens
 * on and off. The other restarts the head tween and then pauses it. OnEnable starts both loops and
 * OnDisable stops them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIExchangeItem : MonoBehaviour
{
    public UISprite icon;
    public UISprite changeIcon;
    public UILabel description;
    public UILabel price;

	void Start ()
    {
	
	}
	
	void Update () 
    {
	
	}
}

public class UILaoTou : MonoBehaviour
{
    public Vector3 glassFrom;
    public Vector3 glassTo;
    public float glassDuring;
    public float glassTime;
    public float glassWaitTime;
    public float headWaitTime;

    public Vector3 bodyFrom;
    public Vector3 bodyTo;
    public float bodyDuring;
    public float bodyTime;
    public float bodyWaitTime;

    public UITweener leftGlass;
    public UITweener rightGlass; 

    public UITweener head;
    public UITweener body;    

    public void Play()
    {       
        // Starting by string name needs these strings to match the coroutine method names exactly.
        StartCoroutine("GlassAnimation");
        StartCoroutine("BodyAnimation");       
    }

    public IEnumerator GlassAnimation()
    {
        while(true)
        {
            leftGlass.gameObject.SetActive(true);
            rightGlass.gameObject.SetActive(true);

            leftGlass.ResetToBeginning();
            rightGlass.ResetToBeginning();

            // One glass cycle lasts glassTime plus glassWaitTime, for example 2 + 1 = 3 seconds.
            yield return new WaitForSeconds(glassTime);


            leftGlass.gameObject.SetActive(false);
            rightGlass.gameObject.SetActive(false);
                   
            yield return new WaitForSeconds(glassWaitTime);
        }        
    }

    public IEnumerator BodyAnimation()
    {
        while(true)
        {
            head.gameObject.SetActive(true);
            // Enabling the tweener lets it run from its start; disabling it later leaves the head
            // visible but frozen where it stopped.
            head.enabled = true;
            head.ResetToBeginning();

            yield return new WaitForSeconds(bodyTime);

            head.enabled = false;

            yield return new WaitForSeconds(headWaitTime);
        }
        
    }

    void OnEnable()
    {
        Play();
    }

   void OnDisable()
    {
        // Disabling only this component does not stop its coroutines, so they are stopped here;
        // otherwise each re-enable would start another pair of loops.
        StopAllCoroutines();
    }

   void Finish()
   {
   }
}
