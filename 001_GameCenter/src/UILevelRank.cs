/*
 * Writes a ranked player's level as "Lv." plus the number and the score with a 分 suffix. Depending
 * on the overload, it uses the per-class level and experience or the total ones.
 */
using UnityEngine;

public class UILevelRank : MonoBehaviour 
{
    public UILabel text_level;
    public UILabel text_score;

    public void Init(RankPlayerClass player)
    {
        text_level.text = "Lv." + player.Level.ToString();
        text_score.text = player.Exp.ToString() + "分";
    }

    public void Init(RankPlayerTotal player)
    {
        text_level.text = "Lv." + player.TotalLevel.ToString();
        text_score.text = player.TotalExp.ToString() + "分";
    }
}
