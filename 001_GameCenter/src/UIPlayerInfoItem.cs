/*
 * Fills one profile row with its rank number, level and first class name; its challenge button is
 * kept disabled.
 */
using UnityEngine;
using Common;


public class UIPlayerInfoItem : MonoBehaviour
{
    private UIRankType m_type;
    private int m_rank;
    public UILabel text_lv;
    public UILabel text_sequence;
    public UILabel text_name;
    public  UIImageButton btn_pk;
    private RankPlayerDetailClassInfo m_player_info;
    public void Init(RankPlayerDetailClassInfo ClassInfo, int index ,bool isLocal)
    {

        // The index is zero based, so index 0 shows as 1.
        text_sequence.text = ((index + 1).ToString() + ".");
        text_lv.text = ("Lv." + ClassInfo.level.ToString());
        text_name.text = (QuestionBank.Instance.find_first_class_name(ClassInfo.first_class_id));
        btn_pk.isEnabled = false;
    }

    public void Challenge()
    {
        // Fires the accept event with both arguments null.
        UIEventMgr.Instance.EventPool.Fire<ChallengeAcceptArgs>((int)EventId.ChallengeAccept, new ChallengeAcceptArgs(null, null));
    }
}
