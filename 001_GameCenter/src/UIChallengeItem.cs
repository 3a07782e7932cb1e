using System;
using UnityEngine;
using Common;

/// <summary>
/// One row of the challenge notices (UIChallengeNotice): who challenged the player, in which
/// category and when. A challenge still open can be accepted or abandoned; a settled one opens
/// its result.
/// </summary>
public class UIChallengeItem : MonoBehaviour
{
    // 战报标题
    public UILabel text_title;

    // 战报内容
    public UILabel text_content;

    // 时间
    public UILabel text_date;

    // 挑战者名字
    public UILabel text_name;

    // 挑战者头像
    public UISprite lbl_icon;

    // 挑战的类别
    public UILabel text_class;

    // 接受挑战
    public UIImageButton button_accept;

    // 放弃挑战
    public UIImageButton button_abandon;

    // 查看结果
    public UIImageButton button_result;

    private NoticeBase m_notice;

    /// <summary>
    /// Position in BattleAnnouncement.NoticeList, which GameCenterAI takes to find the notice.
    /// </summary>
    private Int32 m_index;

    public void Init(NoticeBase notice, Int32 index)
    {
        m_notice = notice;
        m_index = index;

        this.text_title.text = notice.Title;
        this.text_content.text = notice.Text;
        this.text_date.text = notice.Date.ToString("MM-dd HH:mm");

        ChallengeNotice challenge = notice as ChallengeNotice;
        if (challenge != null)
        {
            this.text_name.text = challenge.Attacker.Name;
            this.lbl_icon.spriteName = challenge.Attacker.IconName;
            this.text_class.text = QuestionBank.Instance.find_first_class_name(challenge.FirstClassId);
        }

        if (notice.Type == BattleNoticeType.ChallengeResult)
        {
            this.button_accept.gameObject.SetActive(false);
            this.button_abandon.gameObject.SetActive(false);
            this.button_result.gameObject.SetActive(true);
        }
        else
        {
            // Only a challenge still waiting for an answer can be answered.
            bool open = (challenge != null && challenge.State == BattleNoticeState.Normal);
            this.button_accept.gameObject.SetActive(true);
            this.button_abandon.gameObject.SetActive(true);
            this.button_accept.isEnabled = open;
            this.button_abandon.isEnabled = open;
            this.button_result.gameObject.SetActive(false);
        }
    }

    public void Accept()
    {
        if (!this.button_accept.isEnabled)
        {
            return;
        }
        GameCenterAI.Instance.accept_challenge_from_player(m_index);
    }

    public void Abandon()
    {
        if (!this.button_abandon.isEnabled)
        {
            return;
        }
        GameCenterAI.Instance.abandon_challenge(m_index);
    }

    public void ShowResult()
    {
        UIEventMgr.Instance.EventPool.Fire<ChallengeNoticeArgs>((Int32)UIEvents.ShowChallengeResult, new ChallengeNoticeArgs(m_notice, m_index));
    }
}
