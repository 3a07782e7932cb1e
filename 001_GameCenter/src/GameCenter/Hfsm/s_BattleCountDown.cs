/*
 * Prepares a round as the countdown begins: the shop data is refreshed and the bag view is told to
 * redraw, the countdown popup opens, downloaded question data is read and screenshots are reset.
 * Leaving the state closes the same popup.
 */
using HFSM;
using UnityEngine;

namespace GameCenter.Hfsm
{
    public class s_BattleCountDown : State<GameCenterAI>
    {
        public override void OnEnter( GameCenterAI main )
        {
            //# 开工前刷新背包数据
            Common.Singleton<ShopMgr>.Instance.update();
            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)(EventPoolEnum.UpdateBag));
            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)(eEventPool.e_PopCountdown));
            Common.Singleton<Questions>.Instance.ReadDownloadData();
            ScreenShot.Instance.reset();
        }

        public override void OnExecute( GameCenterAI main )
        {
        
        }


        public override void OnExit( GameCenterAI main )
        {
			// Paired with the popup opened in OnEnter.
			Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)eEventPool.e_ClosePopCountdown);
        }

        public override void OnRegisterEvents( GameCenterAI main )
        {
        }
    }
}
