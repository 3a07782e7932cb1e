using UnityEngine;

public class QuestingContr : MonoBehaviour {

		public static QuestingContr Instance{
						get{
				return m_instance;
			}
		}
	private static QuestingContr m_instance;
	public GameObject havePic;
	public GameObject noPic;
	// Use this for initialization
	void Awake(){
		m_instance=this;
	}
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// 全部设为false
	/// </summary>
	void HideAll()
	{
		havePic.SetActive(false);
		noPic.SetActive(false);
		
	}
	/// <summary>
	/// 显示有图 false 
	/// </summary>
	public void Showpicture()
	{
		noPic.SetActive(false);
		havePic.SetActive(true);


	}
	public void Hidepicture()
	{
		noPic.SetActive(true);
		havePic.SetActive(false);


	}
}
