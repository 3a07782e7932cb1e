/*
 * Turns a drag into a one-step carousel move: it is ignored while any share item is still moving,
 * otherwise a negative x delta sends every item left and a zero or positive one sends them right.
 */
using UnityEngine;

public class DragItem : MonoBehaviour {
	void OnDrag(Vector2 delta)
	{
		foreach(ShareItem item in Common.Singleton<ShareItemManager>.Instance.return_share_item_list())
		{
			if(item.is_item_move == true)
			{ return ; }
			
		}
		
		MoveDirection move_direction;
		
		if(delta.x < 0)
		{
			// left
			move_direction = MoveDirection.Left;
		}
		
		else
		{
			// right
			move_direction = MoveDirection.Right;
		}
		
		foreach(ShareItem item in Common.Singleton<ShareItemManager>.Instance.return_share_item_list())
		{
			item.move_item(new moveShareItemArgs(move_direction));
		}
	}
}
