/*
 * Shows a question's texture with its size as the stretch base, or clears the texture and turns
 * off stretching when the question or its texture is null.
 */
using UnityEngine;

public class UIQuestionPicture : MonoBehaviour {
	public UITexture 	m_texture;
	public UIStretch	m_stretch;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void SetPicture(QuestionBase q)
	{
		if(q == null)
		{
			m_texture.mainTexture = null;
			m_stretch.enabled = false;
			return ;	
		}
		
		if(null == q.Texture)
		{
			m_texture.mainTexture = null;
			m_stretch.enabled = false;
			return ;	
		}
		
		Texture2D texture = q.Texture;
		int width = q.TextureWidth;
		int height = q.TextureHeight;
		
		// u and v are the used fraction of the texture, e.g. a 300x200 image in a 512x256 texture
		// gives 0.586 and 0.781.
		float u = (float)width / (float)texture.width;
		float v = (float)height / (float)texture.height;
		
        m_texture.mainTexture = texture;
		m_texture.uvRect = new Rect(1.0f, 1.0f, u, v);
		m_stretch.initialSize = new Vector2((float)width, (float)height);
		m_stretch.enabled = true;
	}
}
