/*
 * A test harness for a tween: it logs from callbacks and draws two buttons, one making the player
 * reset on play and one resetting the tween.
 */
using UnityEngine;

public class testAnimation : MonoBehaviour {
    public UIPlayTween play;
    public UITweener tween;

    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Keys run from (0,0) with tangent 2 to (1,1) with tangent 0, so the curve starts steep and
    /// flattens.
    /// </summary>
    AnimationCurve curve = new AnimationCurve(new Keyframe(0, 0, 2, 2), new Keyframe(1, 1, 0, 0));

    public void forward()
    {
        Debug.LogError("1111");
    }
    public void reverse()
    {
        Debug.LogError("2222");
    }

    public void finish()
    {
        Debug.LogWarning("finish");
    }

    void OnGUI()
    {
        if (GUILayout.Button("111"))
        {
            play.resetOnPlay = true;
        }
        if (GUILayout.Button("222"))
        {
            tween.ResetToBeginning();
        }
    }
}
