using UnityEngine;


/// <summary>
/// Runs in edit mode so the queue is visible in the editor as well.
/// </summary>
[ExecuteInEditMode]
public class SZUIRenderQueue : MonoBehaviour {
    public bool runOnlyOnce;
    public int renderQueue = 3000;
    
	// Use this for initialization
	void Start () {

        // Applies the queue on the first frame before the first Update.
        Update();
	}
	
	// Update is called once per frame
	void Update () {
	    
        if(renderer != null && renderer.sharedMaterial != null)
        {
            // Changes the shared material, so every renderer using it gets this queue.
            renderer.sharedMaterial.renderQueue = renderQueue;
        }

        // Disables itself after one pass only in play mode; in the editor it keeps reapplying.
        if (runOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
	}

}
