using UnityEngine;
using System.Collections.Generic;

public class ShareItem : MonoBehaviour {
	// current panel position index
	private Vector3				m_panel_current_position;
	// target position index
	private Vector3				m_panel_target_position;
	// player current position index
	private int 				m_player_position_index;
	// a index for current object
	private int 				m_item_index;
	// is the item moving now
	public bool					is_item_move;
	// store the move direction 
	private MoveDirection		m_move_direction;	
	// a list contain all vector3 value
	private List<Vector3>		m_item_vector3_list;
	// a child item of current game object, using this for hiden the key img
	public 	GameObject			m_child_share_item_oject;
	
	void Awake()
	{
		m_panel_target_position = new Vector3(0, 0, 0);
		is_item_move = false;
		m_player_position_index = 0;
		m_item_index 			= 0;
		m_item_vector3_list 	= new List<Vector3>();
	}
	
	// Use this for initialization
	void Start () {
		m_panel_current_position = this.gameObject.transform.localPosition;		
	}
	
	void OnDestroy()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		// no move result in no anything need to do.
		if(is_item_move == false) { return; }
		
		
		// Eases toward the target by a tenth of the remaining distance scaled by frame time; y is
		// never moved.
		Vector3 tmp_vector3 = m_panel_target_position - m_panel_current_position;
		
		this.gameObject.transform.localPosition = new Vector3(m_panel_current_position.x + tmp_vector3.x * Time.deltaTime * 10,
															  m_panel_current_position.y + tmp_vector3.y * Time.deltaTime * 0,
															  m_panel_current_position.z + tmp_vector3.z * Time.deltaTime * 10);
		
		m_panel_current_position = this.gameObject.transform.localPosition;
		
		float x_value = m_panel_target_position.x - m_panel_current_position.x;
		float z_value = m_panel_target_position.z - m_panel_current_position.z;
		
		// Snaps when either x or z is within one unit; the slots differ on both axes, so one axis
		// settling ends the move.
		if(x_value * x_value < 1 || z_value * z_value < 1)
		{
			this.gameObject.transform.localPosition = m_panel_target_position;
			m_panel_current_position = m_panel_target_position;
			// Hides the child highlight once an item stops, undoing what a tap turned on.
			m_child_share_item_oject.gameObject.SetActive(false);
			is_item_move = false;
		}
	}
	
	// install a index information for current object
	public void install_index_of_current_item(int index, List<Vector3> vector3_list)
	{
		// item move playment
		m_player_position_index = index;
		// item vector3
		m_item_vector3_list = vector3_list;
		// install index
		m_item_index   = index;
	}
	
	// parse a move command from outside
	public void move_item(moveShareItemArgs args)
	{
		// get move direction
		m_move_direction = args.get_move_direction();
		// calculate ahead position index and behind position index
#region left_predicate
		if(m_move_direction == MoveDirection.Left)
		{
			// when current position in the first index position, then the target position will be the last position
			if(m_player_position_index == 0)
			{
				m_panel_target_position = m_item_vector3_list[m_item_vector3_list.Count - 1];
				m_player_position_index   = m_item_vector3_list.Count - 1;
			}
			else
			{
				// position - 1 = target
				m_panel_target_position = m_item_vector3_list[m_player_position_index - 1];
				m_player_position_index   = m_player_position_index - 1;
			}
		}
		
#endregion
#region right_predicate
		else
		{
			// when current position in the end of index position, then the target position will the fist position index
			if(m_player_position_index == m_item_vector3_list.Count - 1)
			{
				m_panel_target_position = m_item_vector3_list[0];
				m_player_position_index   = 0;
			}
			else
			{
				// position + 1 = target
				m_panel_target_position = m_item_vector3_list[m_player_position_index + 1];
				m_player_position_index   = m_player_position_index + 1;
			}
		}
#endregion
		// Setting this even mid-move retargets from the current position.
		is_item_move = true;
	}
	
	public int return_share_item_index()
	{
		return m_item_index;
	}
}
