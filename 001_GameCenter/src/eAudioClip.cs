/// <summary>
/// Ids 1001 to 1004 are UI sounds and 2001 to 2012 are battle and result sounds. No member is 0.
/// </summary>
public enum eAudioClip
{
    press = 1001,       // 按下按钮
    hint = 1002,		// 提示信息
	LevelFail = 1003,	// 战斗中断
	buy = 1004,			// 购买按钮音效

    gamestart_one = 2001,       // 游戏开始一次
    gamestart_twice = 2002,		// 游戏开始两次
    right = 2003,				// 答案正确
    wrong = 2004,				// 答案错误
    account = 2005,				// 结算界面
    levelup = 2006,				// 提示升级
    win = 2007,					// 胜利
    lose = 2008,				// 失败
    draw = 2009,				// 平局
    go = 2010,					// GO标志
    count = 2011,				// 倒计时数字
    ring = 2012,				// 结算界面铃声
}
