/*
 * Writes a challenge player's win, tie and loss counts into three labels as text.
 */
using UnityEngine;

public class UIChallengeRank : MonoBehaviour 
{
    public UILabel text_win;
    public UILabel text_equal;
    public UILabel text_lose;

    public void Init(RankPlayerChallenge player)
    {
        text_win.text = player.WinNumber.ToString();
        text_equal.text = player.TieNumber.ToString();
        text_lose.text = player.LoseNumber.ToString();
    }

}
