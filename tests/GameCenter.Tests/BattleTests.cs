using System;
using System.Collections.Generic;
using System.Reflection;
using Common;
using GameCenter.Hfsm;
using UnityEngine;
using Xunit;

[Collection("GameSingletons")]
public class BattleTests
{
    //////////////////////////////////////////////////////////////////////////
    // the screens a round fires its events at

    static readonly MethodInfo s_fill = typeof(GameWorld).GetMethod("Fill", BindingFlags.NonPublic | BindingFlags.Static);

    /// <summary>GameWorld.BuildScreen for a screen whose prefab sets more than widgets (nested
    /// widget groups, animation steps, components beside it that its Awake reads): the setup runs
    /// after the widgets are filled in and before the screen wakes.</summary>
    static T Build<T>(Action<T> setup, params (string field, int count)[] counts) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T screen = go.AddComponent<T>();
        s_fill.Invoke(null, new object[] { screen, go, counts, 1 });
        setup(screen);
        go.SetActive(true);
        return screen;
    }

    static void Fill(object target, GameObject owner)
    {
        s_fill.Invoke(null, new object[] { target, owner, Array.Empty<(string, int)>(), 1 });
    }

    static QAAnimator Steps(GameObject go, int count)
    {
        QAAnimator seq = go.GetComponent<QAAnimator>() ?? go.AddComponent<QAAnimator>();
        seq.actions = new List<QAAnimator.ActionDefine>();
        for (int i = 0; i < count; i++)
            seq.actions.Add(new QAAnimator.ActionDefine { duration = 0.1f });
        return seq;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>The question screen with its four option panels (choice serves both choice types).</summary>
    static UIQA2 BuildQA()
    {
        UIQA_ChoiceQuestion2 choice = Build<UIQA_ChoiceQuestion2>(p => Steps(p.gameObject, 4),
            ("choiceBTs", 4), ("checkMarks", 4), ("labels", 4), ("rightMarks", 4));
        UIQA_SortingQuestion2 sorting = Build<UIQA_SortingQuestion2>(p => Steps(p.gameObject, 4),
            ("choiceBTs", 4), ("checkMarks", 4), ("labels", 4), ("numbers", 4), ("rightMarks", 4));
        UIQA_TrueFalseQuestion2 truefalse = GameWorld.BuildScreen<UIQA_TrueFalseQuestion2>();
        UIQA_FillBlankQuestion2 blanks = Build<UIQA_FillBlankQuestion2>(p =>
        {
            for (int i = 0; i < 4; i++)
                Child(Child(p.blankBoxGrid.gameObject, "Box" + i).AddComponent<UISprite>().gameObject, "Label").AddComponent<UILabel>();
            for (int i = 0; i < 8; i++)
            {
                GameObject key = Child(p.characterTable.gameObject, "Key" + i);
                key.AddComponent<UISprite>();
                Child(key, "CheckMark").AddComponent<UISprite>();
                Child(key, "Label").AddComponent<UILabel>();
            }
        });

        return Build<UIQA2>(qa =>
        {
            qa.playerInfo = new UIQA2.PlayerInfo();
            Fill(qa.playerInfo, qa.gameObject);
            qa.uiOptionPanel = new UIQA_OptionPanel2[] { choice, choice, blanks, sorting, truefalse };
            qa.optionPanelType = new QuestionType[] { QuestionType.Single_Choice, QuestionType.Multiple_Choice,
                QuestionType.Fill_In_The_Blanks, QuestionType.Seqencing, QuestionType.True_False };
            qa.optionPanelCover.gameObject.AddComponent<BoxCollider>();
            qa.nextQuestionAnimation.clip = new AnimationClip();
            foreach (QAAnimator seq in new[] { qa.openScrrenAnimSeq, qa.bringOutQuestionAnimSeq, qa.doctorAnimSeq, qa.quitOutQuestionAnimSeq })
                Steps(seq.gameObject, 1);
        });
    }

    /// <summary>What a round shows besides the questions.</summary>
    static void BuildRoundScreens()
    {
        Build<UILoading>(l =>
        {
            l.gameObject.AddComponent<UIPanel>();
            l.m_loading_bar_anim = Child(l.gameObject, "m_loading_bar_anim").AddComponent<TweenPosition>();
        });
        GameWorld.BuildScreen<CountDownItemManager>();
        GameWorld.BuildScreen<Win_Animation_Control>();
        GameWorld.BuildScreen<Lose_Animation_Control>();
    }

    //////////////////////////////////////////////////////////////////////////
    // playing

    static void Lobby(string device, Action<StandIn.Account> account = null)
    {
        StandIn.GameServer server = GameSession.StartServer();
        lock (server.Game)
        {
            StandIn.Account a = server.Game.FindOrCreate(device);
            a.Nickname = device;
            if (account != null)
                account(a);
        }
        GameSession.Boot(device);
        GameSession.RunUntilState<s_InGameCenter>();
    }

    static bool Answering(UIQA2 qa)
    {
        return qa.isVisible() && !qa.optionPanelCover.collider.enabled;
    }

    /// <summary>Answers the round's questions as a player would, right or wrong as asked, until it
    /// is over; returns how many were answered.</summary>
    static int Play(UIQA2 qa, Func<int, bool> right)
    {
        int answered = 0;
        while (true)
        {
            GameWorld.RunUntil(() => Answering(qa) || GameSession.InState<s_SendBattleResult>() || GameSession.InState<s_BattleEnd>(), "a question or the end", 30);
            if (!Answering(qa))
                return answered;
            int index = int.Parse(qa.currentIdxLabel.text.Split('/')[0]) - 1;
            QuestionBase q = Questions.Instance.data()[index];
            Answer(qa, q, right(index));
            answered++;
        }
    }

    static void Click(Component button)
    {
        UIEventListener.Get(button.gameObject).onClick(button.gameObject);
    }

    static void Answer(UIQA2 qa, QuestionBase q, bool right)
    {
        List<string> answers = new List<string>(q.answers());
        if (!right)
            answers = q.selections().FindAll(s => !q.answers().Contains(s)).GetRange(0, 1);
        switch (q.type())
        {
            case QuestionType.Single_Choice:
            case QuestionType.Multiple_Choice:
                {
                    UIQA_ChoiceQuestion2 p = (UIQA_ChoiceQuestion2)qa.uiOptionPanel[0];
                    if (!right)
                        answers = new List<string>(q.selections().FindAll(s => !q.answers().Contains(s)).GetRange(0, q.answers().Count));
                    foreach (string a in answers)
                        Click(p.choiceBTs[q.selections().IndexOf(a)]);
                }
                break;
            default:
                throw new NotSupportedException(q.type().ToString());
        }
    }

    //////////////////////////////////////////////////////////////////////////

    [Fact]
    public void ANormalBattleRunsFromTheStartToTheLobbyWithTheScoreThePlayerGot()
    {
        Lobby("battle-normal");
        UIQA2 qa = BuildQA();
        BuildRoundScreens();
        GameWorld.Frames(1);
        int tili = LocalPlayer.Instance.TiLi;

        Questions.Instance.FirstClassId = 6;
        Questions.Instance.SecondClassId = 601;
        Time.timeScale = 10f;
        try
        {
            GameCenterAI.Instance.start_action(GameActionType.Normal);
            int answered = Play(qa, i => true);
            GameSession.RunUntilState<s_InGameCenter>(30);
            Assert.Equal(5, answered);
        }
        finally
        {
            Time.timeScale = 1f;
        }
        Assert.True(BattleSummary.Instance.Win);
        Assert.Equal(tili - 1, LocalPlayer.Instance.TiLi);
        Assert.True(BattleSummary.Instance.Score > 0);
        Assert.Equal(Questions.Instance.CurrentScore, BattleSummary.Instance.Score);
        Assert.Equal(BattleSummary.Instance.Score, LocalPlayer.Instance.WeeklyScore);
    }
}
