using System;
using System.Collections.Generic;
using Common;
using GameCenter.Hfsm;
using UnityEngine;
using Xunit;

/// <summary>
/// The collection name makes xUnit run these tests one after another with any other class in that
/// collection. This matters because they all read and change shared instances such as
/// Questions.Instance, LocalPlayer.Instance and Time.timeScale.
/// </summary>
[Collection("GameSingletons")]
public class BattleTests
{
    //////////////////////////////////////////////////////////////////////////
    // the screens a round fires its events at

    static QAAnimator Steps(GameObject go, int count)
    {
        // An existing QAAnimator is reused, but its action list is replaced. A second call
        // therefore leaves exactly count actions of 0.1 each rather than adding to the first
        // call's actions.
        QAAnimator seq = go.GetComponent<QAAnimator>() ?? go.AddComponent<QAAnimator>();
        seq.actions = new List<QAAnimator.ActionDefine>();
        for (int i = 0; i < count; i++)
            seq.actions.Add(new QAAnimator.ActionDefine { duration = 0.1f });
        return seq;
    }

    /// <summary>
    /// The parent is set through transform.parent, so the child keeps its world placement and gets
    /// its OnEnable/OnDisable calls if the parent changes its active state.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>The question screen with its four option panels (choice serves both choice types).</summary>
    internal static UIQA2 BuildQA()
    {
        // The lambda runs on the built panel and gives its GameObject four animation steps. Each
        // tuple pairs a field name with a count of four, one for each option.
        UIQA_ChoiceQuestion2 choice = GameWorld.BuildScreen<UIQA_ChoiceQuestion2>(p => Steps(p.gameObject, 4),
            ("choiceBTs", 4), ("checkMarks", 4), ("labels", 4), ("rightMarks", 4));
        UIQA_SortingQuestion2 sorting = GameWorld.BuildScreen<UIQA_SortingQuestion2>(p => Steps(p.gameObject, 4),
            ("choiceBTs", 4), ("checkMarks", 4), ("labels", 4), ("numbers", 4), ("rightMarks", 4));
        UIQA_TrueFalseQuestion2 truefalse = GameWorld.BuildScreen<UIQA_TrueFalseQuestion2>();
        UIQA_FillBlankQuestion2 blanks = GameWorld.BuildScreen<UIQA_FillBlankQuestion2>(p =>
        {
            // Four blank boxes each get a sprite with a Label child. The eight keys each get a
            // sprite, a CheckMark child and a Label child. Answer clicks characterTable.children
            // by a selection's index, so these keys are what a fill-in-the-blanks answer presses.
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

        return GameWorld.BuildScreen<UIQA2>(qa =>
        {
            qa.playerInfo = new UIQA2.PlayerInfo();
            GameWorld.FillWidgets(qa.playerInfo, qa.gameObject);
            // uiOptionPanel and optionPanelType are parallel arrays. Answer looks up a question's
            // type in optionPanelType and takes the panel at the same index, so the two orders
            // must match. choice appears twice so that single and multiple choice share one panel.
            qa.uiOptionPanel = new UIQA_OptionPanel2[] { choice, choice, blanks, sorting, truefalse };
            qa.optionPanelType = new QuestionType[] { QuestionType.Single_Choice, QuestionType.Multiple_Choice,
                QuestionType.Fill_In_The_Blanks, QuestionType.Seqencing, QuestionType.True_False };
            // Answering reads optionPanelCover.collider.enabled, so the cover needs a collider for
            // a question ever to count as answerable.
            qa.optionPanelCover.gameObject.AddComponent<BoxCollider>();
            qa.nextQuestionAnimation.clip = new AnimationClip();
            // Each of the four screen sequences gets a single 0.1 step.
            foreach (QAAnimator seq in new[] { qa.openScrrenAnimSeq, qa.bringOutQuestionAnimSeq, qa.doctorAnimSeq, qa.quitOutQuestionAnimSeq })
                Steps(seq.gameObject, 1);
        });
    }

    /// <summary>What a round shows besides the questions.</summary>
    internal static void BuildRoundScreens()
    {
        GameWorld.BuildScreen<UILoading>(l =>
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

    /// <summary>A named player's game started and in the lobby; the account set up first as asked.</summary>
    static void Lobby(string device, Action<StandIn.Account> account = null)
    {
        // The account is created or changed before Boot, so the game sees it from its first login.
        // The nickname is set to the device name before the caller's change runs, so a caller can
        // still override it.
        GameSession.StartServer();
        Server(device, a => { a.Nickname = device; account?.Invoke(a); });
        GameSession.Boot(device);
        GameSession.RunUntilState<s_InGameCenter>();
    }

    static void Server(string device, Action<StandIn.Account> change)
    {
        // FindOrCreate gives a device seen for the first time a new account, which lets a test set
        // that account up before the first boot. The change runs while holding a lock on the
        // server's Game object.
        lock (GameSession.Server.Game)
            change(GameSession.Server.Game.FindOrCreate(device));
    }

    static bool Answering(UIQA2 qa)
    {
        // A question counts as open for input only while the screen is visible and the cover's
        // collider is off.
        return qa.isVisible() && !qa.optionPanelCover.collider.enabled;
    }

    /// <summary>Answers the round's questions as a player would, right or wrong as asked, until the
    /// round is over; gives each answered question with the points it added to the screen's score.</summary>
    static List<(QuestionBase q, int points)> Play(UIQA2 qa, Func<int, bool> right)
    {
        List<(QuestionBase, int)> answered = new List<(QuestionBase, int)>();
        // score holds the label's value after the previous answer, so each question's points are
        // the difference between the new value and this one.
        int score = 0;
        while (true)
        {
            // The loop waits (limit 30) for either an answerable question or one of the two end
            // states. If the wait ends without an answerable question, the round is over and the
            // list so far is returned.
            GameWorld.RunUntil(() => Answering(qa) || GameSession.InState<s_SendBattleResult>() || GameSession.InState<s_BattleEnd>(), "a question or the end", 30);
            if (!Answering(qa))
                return answered;
            // The question is taken by position: the nth answered question is data()[n]. The label
            // check then confirms that the screen shows the same "n/size" position, for example
            // "3/5" for the third of five.
            QuestionBase q = Questions.Instance.data()[answered.Count];
            Assert.Equal((answered.Count + 1) + "/" + Questions.Instance.size(), qa.currentIdxLabel.text);
            // the picture and sound downloaded for it are shown
            if (!string.IsNullOrEmpty(q.picture_name()))
                Assert.Same(q.Texture, qa.questionImage.m_texture.mainTexture);
            if (!string.IsNullOrEmpty(q.sound_name()))
                Assert.Same(q.Audio, qa.questionSound.clip);
            Answer(qa, q, right(answered.Count));
            // The trailing suffix character is trimmed before parsing. For example, a label that
            // goes from 40 to 100 after this answer records 60 points.
            int now = int.Parse(qa.playerInfo.point.text.TrimEnd('分'));
            answered.Add((q, now - score));
            score = now;
        }
    }

    static void Click(GameObject button)
    {
        // The click handler is invoked directly on the button's listener, with no input handling
        // in between.
        UIEventListener.Get(button).onClick(button);
    }

    static void Answer(UIQA2 qa, QuestionBase q, bool right)
    {
        // To answer wrongly, a sequencing question keeps its answers but in reversed order. Any
        // other type has its first answer replaced by a selection that is not an answer. For
        // true/false this picks the other of the two values.
        List<string> answers = new List<string>(q.answers());
        if (!right && q.type() == QuestionType.Seqencing)
            answers.Reverse();
        else if (!right)
            answers[0] = q.selections().Find(s => !q.answers().Contains(s));
        // If the type is missing from optionPanelType, IndexOf gives -1 and the array read throws.
        UIQA_OptionPanel2 panel = qa.uiOptionPanel[Array.IndexOf(qa.optionPanelType, q.type())];
        switch (panel)
        {
            case UIQA_ChoiceQuestion2 p:
                // Buttons are clicked in the answers' order, each found by the answer's index
                // among the selections. For a sorting question, that order is the sequence given.
                foreach (string a in answers)
                    Click(p.choiceBTs[q.selections().IndexOf(a)].gameObject);
                break;
            case UIQA_SortingQuestion2 p:
                foreach (string a in answers)
                    Click(p.choiceBTs[q.selections().IndexOf(a)].gameObject);
                break;
            case UIQA_FillBlankQuestion2 p:
                foreach (string a in answers)
                    Click(p.characterTable.children[q.selections().IndexOf(a)].gameObject);
                break;
            case UIQA_TrueFalseQuestion2 p:
                // Only answers[0] decides the answer here: it is compared with true_str to pick
                // the true or false button.
                Click(answers[0] == UIQA2.QACfgConstant.true_str ? p.trueBT.gameObject : p.falseBT.gameObject);
                break;
        }
    }

    /// <summary>The points a right answer earns, by the rules of QuestionType.cs: a weight per
    /// type, times the seconds left in whole steps of two, doubled for the round's last question.</summary>
    static int Points(QuestionBase q, bool last)
    {
        // Sequencing weighs 30, fill-in-the-blanks and multiple choice weigh 20, and every other
        // type weighs 10. For example, a weight-10 question with TimeLeft 7.5 gives (int)750 / 200
        // = 3, so 30 points, or 60 as the round's last question.
        int weight = q.type() == QuestionType.Seqencing ? 30
            : q.type() == QuestionType.Fill_In_The_Blanks || q.type() == QuestionType.Multiple_Choice ? 20 : 10;
        return weight * ((int)(q.TimeLeft * 100) / 200) * (last ? 2 : 1);
    }

    static void Fast(Action run)
    {
        // The time scale is put back to 1 in finally, so a failing assert does not leave later
        // tests running at ten times speed.
        Time.timeScale = 10f;
        try
        {
            run();
        }
        finally
        {
            Time.timeScale = 1f;
        }
    }

    /// <summary>A round from its start back to the lobby, answered as asked.</summary>
    internal static List<(QuestionBase q, int points)> Round(UIQA2 qa, Action start, Func<int, bool> right)
    {
        List<(QuestionBase q, int points)> answered = null;
        Fast(() =>
        {
            start();
            answered = Play(qa, right);
            // After the last answer the round still has to reach the lobby state (limit 30) before
            // Round returns.
            GameSession.RunUntilState<s_InGameCenter>(30);
        });
        return answered;
    }

    static Action Normal(int first_class, int second_class)
    {
        // The class ids are set when the returned delegate runs, just before start_action, so
        // Round can start the round at the moment it chooses.
        return delegate
        {
            Questions.Instance.FirstClassId = first_class;
            Questions.Instance.SecondClassId = second_class;
            GameCenterAI.Instance.start_action(GameActionType.Normal);
        };
    }

    //////////////////////////////////////////////////////////////////////////

    [Fact]
    public void ANormalBattleRunsFromTheStartToTheLobbyWithTheScoreThePlayerGot()
    {
        Lobby("battle-normal");
        UIQA2 qa = BuildQA();
        BuildRoundScreens();
        UIMainMenuTool tool = GameWorld.BuildScreen<UIMainMenuTool>();
        UIFirstClassItem first = GameWorld.BuildScreen<UIFirstClassItem>();
        UISecondClassItem second = GameWorld.BuildScreen<UISecondClassItem>();
        GameWorld.Frames(1);
        // The stamina before the round, so that the cost of one point can be checked at the end.
        int tili = LocalPlayer.Instance.TiLi;

        // the movies: a picture and a sound question among them
        QuestionFirstClass movies = QuestionBank.Instance.find_first_class(6);
        // First class 6 and its subclass 601 are chosen through the same item clicks a player
        // would make.
        first.Init(movies);
        first.OnClick();
        second.Init(movies.find_subclass(601), false, 0);
        second.OnClick();
        // the menu's tween has played: its end starts the round
        var answered = Round(qa, tool.FinishAnimation, i => true);

        Assert.Equal(5, answered.Count);
        Assert.True(BattleSummary.Instance.Win);
        // Starting a round costs one point of TiLi, and the round's score is added to the weekly
        // score as it is.
        Assert.Equal(tili - 1, LocalPlayer.Instance.TiLi);
        Assert.True(Questions.Instance.CurrentScore > 0);
        Assert.Equal(Questions.Instance.CurrentScore, BattleSummary.Instance.Score);
        Assert.Equal(BattleSummary.Instance.Score, LocalPlayer.Instance.WeeklyScore);
    }

    [Fact]
    public void AnExamPassedOpensTheNextLevel()
    {
        // level 2, which the second exam asks for
        Lobby("battle-exam", a => a.TotalExp = 100);
        UIQA2 qa = BuildQA();
        BuildRoundScreens();
        UIMainMenuTool tool = GameWorld.BuildScreen<UIMainMenuTool>();
        UIPopSystemInfo box = GameWorld.BuildScreen<UIPopSystemInfo>();
        UIExamItem item = GameWorld.BuildScreen<UIExamItem>();
        // Made into a prefab so that UIChooseExam can copy it as e.prefab for each exam level.
        Engine.MakePrefab(item.gameObject);
        UIChooseExam exams = GameWorld.BuildScreen<UIChooseExam>(e =>
        {
            e.prefab = item;
            // a page point for each level
            while (e.m_points.toggles.Count < Examiner.Instance.GetExamLevelList().Count)
                e.m_points.toggles.Add(Child(e.m_points.gameObject, "toggle").AddComponent<UIToggle>());
        }, ("m_examItems", 0));
        GameWorld.Frames(1);
        int medals = LocalPlayer.Instance.GoldCoin;

        UIEventMgr.Instance.EventPool.Fire(EventId.ShowChooseExam);
        // Before the round, lbl_lock is enabled on the first exam item and not on the second.
        // After the pass, the second item's lbl_lock is enabled too.
        Assert.True(exams.m_examItems[0].lbl_lock.isEnabled);
        Assert.False(exams.m_examItems[1].lbl_lock.isEnabled);
        exams.m_examItems[0].Exam();
        var answered = Round(qa, tool.FinishExamAnimation, i => true);

        Assert.Equal(5, answered.Count);
        Assert.True(BattleSummary.Instance.Win);
        // Passing the exam adds one GoldCoin.
        Assert.Equal(medals + 1, LocalPlayer.Instance.GoldCoin);
        Assert.True(Examiner.Instance.GetExamLevelList()[0].is_passed());
        Assert.True(Examiner.Instance.GetExamLevelList()[1].is_unlocked());
        // the lobby is back on the exam list, with the second level open and what the pass unlocked
        Assert.True(exams.gameObject.activeSelf);
        Assert.True(exams.m_examItems[1].lbl_lock.isEnabled);
        Assert.True(box.gameObject.activeSelf);
        Assert.Equal("已解锁是非题", box.m_text.text);
    }

    [Fact]
    public void EachQuestionTypeScoresByItsRuleAndTheServerCountsTheSame()
    {
        // every exam passed: every question type comes in a normal round
        Lobby("battle-types", a => { foreach (int exam in new[] { 1, 2, 3, 4 }) a.Exams[exam] = 2; });
        UIQA2 qa = BuildQA();
        BuildRoundScreens();
        GameWorld.Frames(1);

        var answered = Round(qa, Normal(1, 101), i => true);

        // The five answered questions cover five distinct types, which is every type that Points
        // weighs.
        Assert.Equal(5, new HashSet<QuestionType>(answered.ConvertAll(x => x.q.type())).Count);
        int total = 0;
        for (int i = 0; i < answered.Count; i++)
        {
            Assert.Equal(eAnswerState.Win, answered[i].q.state());
            // Each question's recorded points must equal the rule in Points, doubled only for the
            // final index. The running total must match both the client's score and the server's
            // summary.
            Assert.Equal(Points(answered[i].q, i == answered.Count - 1), answered[i].points);
            total += answered[i].points;
        }
        Assert.Equal(total, Questions.Instance.CurrentScore);
        Assert.Equal(total, BattleSummary.Instance.Score);
        Assert.True(BattleSummary.Instance.Win);
    }

    [Fact]
    public void AFavouriteOnTheSecondPageStartsItsOwnClass()
    {
        Lobby("battle-favourites");
        // The favourite list is replaced with every second class of every first class, in
        // directory order.
        LocalPlayer.Instance.FavoriteList.Clear();
        foreach (QuestionFirstClass first in QuestionBank.Instance.QuestionDirectory)
            foreach (QuestionSecondClass second in first.get_subclass_list())
                LocalPlayer.Instance.FavoriteList.Add(new Favorite(first.class_id(), second.class_id()));
        UIChooseSecondClass chooser = GameWorld.BuildScreen<UIChooseSecondClass>(s =>
        {
            s.points.toggles.Add(Child(s.points.gameObject, "Toggle1").AddComponent<UIToggle>());
            foreach (UiSecondClassContainer page in s.containers)
            {
                page.Items.Clear();
                // Each page holds nine items, so Items[0] of the second page is the tenth
                // favourite, at index 9.
                for (int i = 0; i < 9; i++)
                    page.Items.Add(GameWorld.BuildScreen<UISecondClassItem>());
            }
        }, ("containers", 2));

        chooser.InitFavoriteClass();
        chooser.containers[1].Items[0].OnClick();
        Favorite tenth = LocalPlayer.Instance.FavoriteList[9];
        // The tenth favourite comes from a different first class than the first one. This way,
        // matching ids prove that the second page's item was used, not the first page's.
        Assert.NotEqual(LocalPlayer.Instance.FavoriteList[0].first_class_id, tenth.first_class_id);
        Assert.Equal(tenth.first_class_id, Questions.Instance.FirstClassId);
        Assert.Equal(tenth.second_class_id, Questions.Instance.SecondClassId);
    }

    [Fact]
    public void LosingTheLivesEndsTheRoundInDefeat()
    {
        Lobby("battle-lives");
        UIQA2 qa = BuildQA();
        // A distinct target colour for the life flash, so that the final check can tell the flash
        // ran to its end.
        qa.lifeStarFlash_Color.to = new Color(1f, 0f, 0f, 1f);
        BuildRoundScreens();
        GameWorld.Frames(1);
        int lives = GlobalTable.Instance.variables().error_num;

        // wrong from the start: the round ends when the lives are gone, before its last question;
        // the last life's warning flash stops at its end
        var answered = Round(qa, Normal(1, 101), i => false);
        // With every answer wrong, the round ends after exactly error_num questions, with no
        // points for any of them.
        Assert.Equal(lives, answered.Count);
        Assert.True(Questions.Instance.size() > lives);
        Assert.All(answered, x => Assert.Equal(0, x.points));
        Assert.False(BattleSummary.Instance.Win);
        Assert.Equal(qa.lifeStarFlash_Color.to, qa.lifeStarFlash_Color.value);

        // some right, then the last lives lost on the last question: still a defeat, for the server too
        answered = Round(qa, Normal(1, 101), i => i < Questions.Instance.size() - lives);
        Assert.Equal(Questions.Instance.size(), answered.Count);
        Assert.False(BattleSummary.Instance.Win);
        Assert.Equal(Questions.Instance.CurrentScore, BattleSummary.Instance.Score);
    }

    [Fact]
    public void TooLittleStaminaRefusesTheStartUntilItCountsBackUp()
    {
        // The restore interval is read from the table file here because it is needed before Lobby
        // boots the game.
        int interval = StandIn.CsvTable.Int(StandIn.CsvTable.Load(GameWorld.RepoRoot, "GlobalTable").Rows[0], "tili_restore_interval");
        // no stamina, the next point two seconds away
        Lobby("battle-tili", a =>
        {
            a.Vigour = 0;
            // The stamp is set interval - 2 seconds in the past, so the next point falls due about
            // two seconds later. For example, with an interval of 300 the stamp is 298 seconds
            // ago.
            a.VigourStamp = DateTime.UtcNow.AddSeconds(2 - interval);
        });
        UIPopSystemInfo box = GameWorld.BuildScreen<UIPopSystemInfo>();
        UITiLi tili = GameWorld.BuildScreen<UITiLi>();
        UISecondClassItem second = GameWorld.BuildScreen<UISecondClassItem>();
        UIExamItem exam = GameWorld.BuildScreen<UIExamItem>();
        GameWorld.Frames(1);
        second.Init(QuestionBank.Instance.find_first_class(1).find_subclass(101), false, 0);
        exam.Init(Examiner.Instance.GetExamLevelList()[0], 0);
        int starts = 0;
        // One counter for both start events, so a refusal of either the normal round or the exam
        // shows up as zero starts.
        EventHandler<EventArgs> started = delegate { starts++; };
        SylaRel.EventPool pool = UIEventMgr.Instance.EventPool;
        pool.Subscribe(eUIEvents.e_StartGame, started);
        pool.Subscribe((uint)UIEventType.Type_ShowQuestion, started);
        // The handlers are removed in finally so they do not stay on the shared EventPool after
        // this test.
        try
        {
            Assert.Equal(0, LocalPlayer.Instance.TiLi);
            second.OnClick();
            Assert.Equal("你体力不足", box.m_text.text);
            box.OnClick();
            exam.Exam();
            Assert.True(box.gameObject.activeSelf);
            box.OnClick();
            Assert.Equal(0, starts);

            // The wait for the first point back is limited to 10.
            GameWorld.RunUntil(() => LocalPlayer.Instance.TiLi == 1, "a point of stamina back", 10);
            Assert.Equal("1/" + LocalPlayer.Instance.TiLi_Limit, tili.tili_num.text);
            // the next point is the GlobalTable's interval away
            TimeSpan next = TimeSpan.FromSeconds(GlobalTable.Instance.get_tili_restore_interval());
            // Either the full interval or one second less is accepted, since a second may tick
            // between the restore and this read.
            Assert.Contains(tili.tile_cutDown.text, new[] { next.ToString(@"mm\:ss"), (next - TimeSpan.FromSeconds(1)).ToString(@"mm\:ss") });
            second.OnClick();
            Assert.Equal(1, starts);
        }
        finally
        {
            pool.Unsubscribe(eUIEvents.e_StartGame, started);
            pool.Unsubscribe((uint)UIEventType.Type_ShowQuestion, started);
        }
    }

    [Fact]
    public void ARequestWithoutTheLinkOffersRetryOrTheLobbyAndAResultNotSentIsSentAgain()
    {
        const string device = "battle-errors";
        Lobby(device);
        UIQA2 qa = BuildQA();
        BuildRoundScreens();
        UIPopAcceptInfo accept = GameWorld.BuildScreen<UIPopAcceptInfo>();
        UIPopSystemInfo box = GameWorld.BuildScreen<UIPopSystemInfo>();
        GameWorld.Frames(1);

        // the link is down and the account is barred from logging in again: no questions come
        Server(device, a => a.Disabled = true);
        Net.NetManager.Instance.Close(true);
        Normal(1, 101)();
        GameSession.RunUntilState<s_RequestQuestionFail>();
        Assert.True(accept.gameObject.activeSelf);
        Assert.Equal("服务器出题失败，是否重新出题？", accept.m_text.text);
        accept.Cancel();
        GameSession.RunUntilState<s_InGameCenter>();
        Assert.False(accept.gameObject.activeSelf);

        Normal(1, 101)();
        GameSession.RunUntilState<s_RequestQuestionFail>();
        // Logins are allowed again before Ok, so that the retried request can reconnect and reach
        // s_InBattle.
        Server(device, a => a.Disabled = false);
        accept.Ok();
        GameSession.RunUntilState<s_InBattle>();
        Assert.False(accept.gameObject.activeSelf);

        // the link drops during the round, and the account is barred from logging in again a while
        Server(device, a => a.Disabled = true);
        Net.NetManager.Instance.Close(true);
        // Play is called on its own, not through Round, because this round stops in
        // s_SendBattleResultFail instead of returning to the lobby.
        Fast(() => Play(qa, i => true));
        GameSession.RunUntilState<s_SendBattleResultFail>();
        Assert.True(box.gameObject.activeSelf);
        Assert.Equal("无法上传答题结果，请点击重试", box.m_text.text);

        Server(device, a => a.Disabled = false);
        // With logins allowed again, clicking the box sends the result again. The round then
        // reaches the lobby, and the server's score equals the client's.
        box.OnClick();
        Fast(() => GameSession.RunUntilState<s_InGameCenter>(30));
        Assert.True(BattleSummary.Instance.Win);
        Assert.Equal(Questions.Instance.CurrentScore, BattleSummary.Instance.Score);
    }
}
