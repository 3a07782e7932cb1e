/*
 * Runs a timed quiz screen that takes the shared question list through a fixed cycle for each
 * question: a next-question banner, a bring-out step that shows the content and the matching
 * option panel, a countdown while the player answers, and a result report. Each step schedules the
 * next through Invoke, with delays taken from animation lengths. Steps share state through the
 * fields state, currentQuestionIdx, life, currentSelectedAnswers and currentQuestionRemainTime. A
 * question ends either when an option panel reports a selection or when the countdown runs out,
 * and both paths are scored in OnAnswerQuestionStepEnded. The session stops when life reaches zero
 * or the last question is scored, and then reports whether any life remains.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

//////// 答题界面 /////////
public class UIQA2 : UIBase
{
    /// <summary>
    /// Fixed settings: option prefixes, the upper limit on screenshots per session, and the seconds
    /// a right or wrong result stays on screen before the doctor leaves.
    /// </summary>
    public static class QACfgConstant
    {
        public static string[] abcd_str = new string[] { "A.", "B.", "C.", "D.", "E.", "F.", "G." };
        public static string true_str = "是";
        public static string false_str = "否";
        public static int take_picture_num = 3;
        public static float judgement_right_time = 1f;
        public static float judgement_wrong_time = 2f;
    }

    /// <summary>
    /// Assigned only when CheckComponent succeeds and cleared in OnDestroy, so Instance is null
    /// before the check and after destruction.
    /// </summary>
    private static UIQA2 instance;
    // 根对象
    public GameObject uiroot;

    // 玩家信息
    [Serializable]
    public class PlayerInfo
    {
        public UISprite headIcon;
        public UILabel name;
        public UILabel level;
        public UILabel point;
        /// <summary>
        /// Runtime-only score that Unity serialization skips; SetPoint keeps it in step with the
        /// point label.
        /// </summary>
        [NonSerialized]
        public float point_value;
    };

    // 主UI
    public GameObject mainPanel;
    public PlayerInfo playerInfo;
    public UISprite questionFirstClassIcon;
    public UILabel accuracyTxt;
    public UILabel countdownTxt;
    public UILabel lifeTxt;

    public UILabel currentIdxLabel;
    // 下一题
    public GameObject nextQuestionPanel;
    public UILabel nextQuestionLabel;
    
    // 题型
    public UILabel questionTypeLabel;
    public UILabel questionClassLabel1;
    public UILabel questionClassLabel2;
    // 问题
    public GameObject questionPanel;
    public UISprite questionTxtArea;
    public UILabel questionTxt;
    public UISprite imageQuestionBG;
    public UIQuestionPicture questionImage;
    public AudioSource questionSound;
    public TweenVolume questionSoundTween;
    public UISprite questionSoundIcon;
    public UILabel questionSecondTxt;
    // 选项
    public GameObject optionPanels;
    public UIWidget optionPanelCover;
    /// <summary>
    /// Parallel to optionPanelType: the panel at index i handles questions whose type is
    /// optionPanelType[i], so that array must be at least as long as this one.
    /// </summary>
    public UIQA_OptionPanel2[] uiOptionPanel;
    public QuestionType[] optionPanelType;
    // 判断对错
    public GameObject rightWrongPanel;
    public GameObject doctor;
    /// <summary>
    /// Its hover, pressed and disabled sprite names are reused as the right, wrong and timeout
    /// marks in StartStep_ResultReporting.
    /// </summary>
    public UIImageButton rightMark;
    

    // 开屏动画
    public QAAnimator openScrrenAnimSeq;

    public Animation nextQuestionAnimation;
    // 问题弹出动画
    public QAAnimator bringOutQuestionAnimSeq;
    // 生命星星动画
    public TweenColor lifeStarFlash_Color;
    public TweenScale lifeStarFlash_Scale;

    public TweenAlpha lifeStarBreak_Alpha1;
    public TweenAlpha lifeStarBreak_Alpha2;
    public TweenTransform lifeStarBreak_Trans1;
    public TweenTransform lifeStarBreak_Trans2;

    public UISpriteAnimation lifeStarBreak2D;
    // 秒表动画
    public TweenRotation clockShaker;
    public TweenRotation clockHaloShaker;
    // 博士进入动画
    public QAAnimator doctorAnimSeq;
    // 问题移出动画
    public QAAnimator quitOutQuestionAnimSeq;

    // UI状态
    private enum UIState
    {
        /// <summary>
        /// Values follow the order of one question's cycle. Update acts only in AnswerQuestion, and
        /// option selections are ignored in every other state.
        /// </summary>
        Default, NextQuestion, BringOutQuestion, AnswerQuestion, ResultReporting
    }
    private UIState state = UIState.Default;
    // 答题模式
    private enum QAMode
    {
        PvE, Exam
    }
    // 当前模式
    private QAMode mode;

    // 生命剩余
    private int life = 0;

    // 当前问题
    private int currentQuestionIdx = 0;
    // 当前问题开始时间
    private float currentQuestionStartTime = 0f;
    // 当前问题剩余时间
    private float currentQuestionRemainTime = 0f;
    // 当前问题答案
    private List<string> currentSelectedAnswers;
    // 当前问题判断
    private enum QAScore
    {
        /// <summary>
        /// TimeOut is kept apart from Wrong only for the mark sprite; both cost one life.
        /// </summary>
        TimeOut, Right, Wrong, None
    }
    private QAScore currentQuestionScore = QAScore.None;
    // 截图问题列表
    private List<int> takePictures;

    public static UIQA2 Instance
    {
        get
        {
            return instance;
        }
    }
    /// <summary>
    /// Returns false if any of the listed references is unset, and in that case instance stays
    /// unassigned.
    /// </summary>
    public override bool CheckComponent()
    {
        if (null == uiroot || null == mainPanel
            || null == playerInfo
            || null == questionFirstClassIcon
            || null == accuracyTxt
            || null == countdownTxt
            || null == lifeTxt
            || null == currentIdxLabel
            || null == nextQuestionPanel
            || null == nextQuestionLabel
            || null == questionTypeLabel
            || null == questionClassLabel1
            || null == questionClassLabel2
            || null == questionPanel
            || null == questionTxtArea
            || null == questionTxt
            || null == questionSecondTxt
            || null == imageQuestionBG
            || null == questionImage
            || null == questionSound
            || null == questionSoundTween
            || null == questionSoundIcon
            || null == optionPanels
            || null == optionPanelCover
            || null == uiOptionPanel
            || null == optionPanelType
            || null == rightWrongPanel)
        {
            return false;
        }

        instance = this;
        return true;
    }

    /// <summary>
    /// StartQA begins a session; CloseALL hides the screen without reporting a result.
    /// </summary>
    public override void SubscribeEvents()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(Events.StartQA, new System.EventHandler<System.EventArgs>(StartQAEventHandle));
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(Events.CloseALL, new System.EventHandler<System.EventArgs>(CloseAllEventHandle));
    }

    /// <summary>
    /// Routes each non-null option panel's selection callback to OptionSelctedDelegate, then leaves
    /// the screen hidden in the Default state.
    /// </summary>
    public override void InitUIComponent()
    {
        InitLayout();

        // Question audio ignores the AudioListener volume, so lowering the overall listener volume
        // does not mute the question clip.
        questionSound.ignoreListenerVolume = true;
        foreach (var op in this.uiOptionPanel)
        {
            if (null != op)
            {
                op.SetOptionSelectedDelegate(new UIQA_OptionPanel2.OnOptionSelcted(OptionSelctedDelegate));
            }
        }

        state = UIState.Default;
        uiroot.SetActive(false);
    }

    private void InitLayout()
    {
    }

    public override void UnsubscribeEvents()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(Events.StartQA, new System.EventHandler<System.EventArgs>(StartQAEventHandle));
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(Events.CloseALL, new System.EventHandler<System.EventArgs>(CloseAllEventHandle));
    }

    void Update()
    {
        if (UIState.AnswerQuestion == state)
        {
            UpdateAnswerQuestionCountdown();
        }
    }

    /// <summary>
    /// Clearing the static reference stops Instance from returning a destroyed component.
    /// </summary>
    void OnDestroy()
    {
        base.OnDestroy();
        instance = null;
    }

    public bool isVisible()
    {
        return uiroot.activeInHierarchy;
    }


    /// <summary>
    /// Linear scan where the first matching type wins; returns null when no panel handles the type,
    /// and every caller checks for that.
    /// </summary>
    private UIQA_OptionPanel2 getOptionPanelByType(QuestionType t)
    {
        for (int i = 0; i < this.uiOptionPanel.Length; ++i)
        {
            if (t == this.optionPanelType[i])
            {
                return this.uiOptionPanel[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Sets up a new session: it chooses the mode, hides every panel, resets the player header and
    /// effects, sets the lives, and picks the questions to screenshot before starting the opening
    /// animation. With an empty list it logs an error and leaves the screen untouched.
    /// </summary>
    private void StartQAEventHandle(object sender, System.EventArgs e)
    {
        var question_data = Common.Singleton<Questions>.Instance;
        List<QuestionBase> questions = question_data.data();

        if (1 > questions.Count)
        {
            Debug.LogError("ERROR: No Question Data!");
            return;
        }
 

        // If ActionType is neither Normal nor Exam, mode keeps its value from the previous
        // session.
        if (GameActionType.Normal == GameCenterAI.Instance.ActionType)
        {
            mode = QAMode.PvE;
        }
        else if (GameActionType.Exam == GameCenterAI.Instance.ActionType)
        {
            mode = QAMode.Exam;
        }

        this.uiroot.SetActive(true);
        mainPanel.SetActive(false);
        nextQuestionPanel.SetActive(false);
        questionPanel.SetActive(false);
        optionPanels.SetActive(false);
        // The cover's collider blocks clicks on the options until StartStep_AnswerQuestion turns
        // it off.
        optionPanelCover.collider.enabled = true;
        rightWrongPanel.SetActive(false);

        playerInfo.headIcon.spriteName = Singleton<LoginManager>.Instance.return_icon_name(LocalPlayer.Instance.IconId);
        playerInfo.point_value = 0f;
        playerInfo.point.text = "0分";
        playerInfo.name.text = LocalPlayer.Instance.Name;
        if (QAMode.PvE == mode)
        {
            // In PvE the level label uses the first-class entry of the first question with format
            // "{1}Lv.{0}", so name "X" at level 3 shows "XLv.3".
            QuestionBase q0 = Singleton<Questions>.Instance.data()[0];
            QuestionFirstClass tmp = Singleton<QuestionBank>.Instance.find_first_class(q0.main_class());

            playerInfo.level.text = string.Format("{1}Lv.{0}", tmp.level, tmp.name());
        }
        else
        {
            playerInfo.level.text = string.Format("Lv.{0}", LocalPlayer.Instance.Level);
        }

        

        // Resets star, break and clock effects that a previous session may have left running or
        // visible.
        lifeStarFlash_Color.enabled = false;
        lifeStarFlash_Scale.enabled = false;

        lifeStarBreak_Alpha1.enabled = false;
        lifeStarBreak_Alpha2.enabled = false;

        lifeStarBreak_Trans1.enabled = false;
        lifeStarBreak_Trans2.enabled = false;
        lifeStarBreak_Alpha1.gameObject.SetActive(false);
        lifeStarBreak_Alpha2.gameObject.SetActive(false);

        lifeStarBreak2D.gameObject.SetActive(false);

        clockShaker.enabled = false;
        clockHaloShaker.enabled = false;
        clockHaloShaker.gameObject.SetActive(false);

        // Lives equal the number of allowed misses; each wrong or timed-out answer subtracts one.
        life = Singleton<QAControler>.Instance.get_max_wrong_times();
        CheckLifeStarFlash();

        lifeTxt.text = "X" + life.ToString();

        // Picks distinct random question indices in [0, count). Capping take at count lets the
        // loop end: with 2 questions and a limit of 3, take is 2 and both indices are chosen,
        // whereas without the cap the loop would never stop.
        System.Random ran = new System.Random();
        takePictures = new List<int>();
        int end;
        int count = questions.Count;
        int take = Mathf.Min(count, UIQA2.QACfgConstant.take_picture_num);
        while (takePictures.Count < take)
        {
            end = ran.Next(0, count);
            if (!takePictures.Contains(end))
            {
                takePictures.Add(end);
            }
        }

        currentQuestionIdx = 0;

        // Fills the header for question 0 so it is already correct while the opening animation
        // plays.
        ShowQuestionInfo();

        // The value StartPlay returns, plus 0.1 seconds, becomes the delay before the first
        // question's banner.
        Invoke("StartStep_NextQuestion", this.openScrrenAnimSeq.StartPlay() + 0.1f);
    }

    /// <summary>
    /// One life left starts a ping-pong flash, and the enabled check avoids restarting it on
    /// repeated calls. Zero lives stops it. Any other count resets color and scale and disables
    /// both tweens.
    /// </summary>
    private void CheckLifeStarFlash()
    {
        if (1 == life)
        {
            if (false == this.lifeStarFlash_Color.enabled)
            {
                QAAnimator.RunTweener(this.lifeStarFlash_Color, true, true, (UITweener.Style.PingPong));
                QAAnimator.RunTweener(this.lifeStarFlash_Scale, true, true, (UITweener.Style.PingPong));
            }
        }
        else if (0 == life)
        {
            QAAnimator.StopTweener(this.lifeStarFlash_Color);
            QAAnimator.StopTweener(this.lifeStarFlash_Scale);
        }
        else
        {
            this.lifeStarFlash_Color.value = Color.white;
            this.lifeStarFlash_Scale.value = Vector3.one;
            this.lifeStarFlash_Color.enabled = false;
            this.lifeStarFlash_Scale.enabled = false;
        }
    }

    private void StartStep_NextQuestion()
    {
        state = UIState.NextQuestion;

        nextQuestionPanel.SetActive(true);

        

        // A start time of -1 fails the 0f < currentQuestionStartTime guard, so the countdown stays
        // frozen until StartStep_AnswerQuestion records a real time.
        currentQuestionStartTime = -1f;
        currentQuestionScore = QAScore.None;
        currentSelectedAnswers = null;

        ShowQuestionInfo();

        
        this.nextQuestionAnimation.enabled = true;
        this.nextQuestionAnimation.Play(PlayMode.StopAll);

        // Fires before the banner clip ends so that the bring-out overlaps it: a 2 s clip with a 1
        // s bring-out calls the next step at 1.5 s.
        Invoke("OnNextQuestionStepEnded", this.nextQuestionAnimation.clip.length - 0.5f * this.bringOutQuestionAnimSeq.GetLength());
    }

    /// <summary>
    /// Refreshes header labels for currentQuestionIdx and resets the countdown text to the full
    /// answer time in white.
    /// </summary>
    private void ShowQuestionInfo()
    {
        var question_data = Common.Singleton<Questions>.Instance;
        List<QuestionBase> questions = question_data.data();
        QuestionBase current_q = Common.Singleton<Questions>.Instance.data()[currentQuestionIdx];
        QuestionFirstClass fq = Singleton<QuestionBank>.Instance.find_first_class(current_q.main_class());
        QuestionSecondClass sq = fq.find_subclass(current_q.subclass());


        questionFirstClassIcon.spriteName = fq.get_first_class_qa_icon();
        // The rate is rounded to an integer before formatting, so 0.756 becomes 76 and shows
        // "正确率76.00%".
        accuracyTxt.text = string.Format("正确率{0:0.00}%", Mathf.RoundToInt(100 * current_q.correct_rate()));
        countdownTxt.text = Singleton<QAControler>.Instance.get_max_answer_time().ToString();
        countdownTxt.color = new Color32(255, 255, 255, 255);
        
        currentIdxLabel.text = string.Format("{0}/{1}", currentQuestionIdx + 1, questions.Count);

        // The last question gets its own banner; otherwise the banner is numbered from one, so
        // index 0 shows "第1题".
        if (currentQuestionIdx + 1 >= questions.Count)
        {
            nextQuestionLabel.text = "最后一题";
        }
        else
        {
            nextQuestionLabel.text = string.Format("第{0}题", currentQuestionIdx + 1);
        }

        questionTypeLabel.text = QuestionTypeName.QuestionTypeToString(current_q.type());

        // Class names appear only in Exam mode; PvE blanks both labels.
        if (QAMode.Exam == mode)
        {
            
            questionClassLabel1.text = fq.name();
            questionClassLabel2.text = string.Format("({0})", sq.name());
        }
        else
        {
            questionClassLabel1.text = string.Empty;
            questionClassLabel2.text = string.Empty;
        }
    }

    private void OnNextQuestionStepEnded()
    {
        StartStep_BringOutQuestion();
    }

    /// <summary>
    /// Audio questions lower the background music to 0.3. It is restored after scoring, or in Exit
    /// if the screen closes first.
    /// </summary>
    private void StartStep_BringOutQuestion()
    {
        state = UIState.BringOutQuestion;

        var question_data = Common.Singleton<Questions>.Instance;
        List<QuestionBase> questions = question_data.data();

        QuestionBase q = questions[currentQuestionIdx];
        if (null != q.Audio)
        {
            SoundManager.Instance.SetBgSoundVol(0.3f);
        }

        float bringOutQuestionAnimLength = this.bringOutQuestionAnimSeq.GetLength();

        questionPanel.SetActive(true);
        // The bring-out length is passed as the sound delay, so the question clip starts when the
        // animation ends.
        float qaue_anim_len = ShowQuestionContent(q, bringOutQuestionAnimLength);

        optionPanels.SetActive(true);

        
        // Only the panel for this question type stays visible. If no panel matches, all panels are
        // hidden, and the question can then end only by timing out.
        UIQA_OptionPanel2 showPanel = getOptionPanelByType(q.type());
        foreach (var op in this.uiOptionPanel)
        {
            // 只显示当前题目对应的选项面板
            
            if (op != showPanel && null != op)
            {
                op.panel.gameObject.SetActive(false);
            }
        }

        if (null != showPanel)
        {
            showPanel.ShowOptions(q);
        }

        bringOutQuestionAnimSeq.StartPlay();

        Invoke("OnBringOutQuestionStepEnded", bringOutQuestionAnimLength);
    }

    /// <summary>
    /// 显示问题类容
    /// </summary>
    /// <param name="q"></param>
    /// <returns>播放音效的持续时间</returns>
    private float ShowQuestionContent(QuestionBase q, float delay_sound)
    {
        // Places the question text, picture and sound, and returns the clip length, or 0 when the
        // question has no audio.
        float qa_play_len = 0f;
        var qc = q.Audio;
        // Stops a fade left over from the previous result step so it cannot keep lowering the new
        // clip's volume, which is reset to 1 below.
        questionSoundTween.enabled = false;
        if (null != qc)
        {
            questionSoundIcon.gameObject.SetActive(true);
            questionSound.volume = 1f;
            questionSound.clip = qc;
            questionSound.enabled = true;
            questionSound.PlayDelayed(delay_sound);
            qa_play_len = qc.length;
        }
        else
        {
            questionSoundIcon.gameObject.SetActive(false);
        }

        imageQuestionBG.gameObject.SetActive(null != q.Texture);
        questionImage.SetPicture(q);
        // Questions with audio or a picture put their text in the secondary label and hide the
        // main text area; text-only questions do the reverse and clear the secondary label.
        if (null != q.Audio || null != q.Texture)
        {
            questionTxtArea.gameObject.SetActive(false);
            questionSecondTxt.text = q.question_text();
        }
        else
        {
            questionTxtArea.gameObject.SetActive(true);
            questionTxt.text = q.question_text();
            questionSecondTxt.text = string.Empty;
        }

        return qa_play_len;
    }

    private void OnBringOutQuestionStepEnded()
    {
        this.nextQuestionAnimation.enabled = false;
        nextQuestionPanel.SetActive(false);
        StartStep_AnswerQuestion();
    }

    /// <summary>
    /// Unblocks the options and starts the countdown clock. realtimeSinceStartup is used, so
    /// Time.timeScale does not slow the countdown.
    /// </summary>
    private void StartStep_AnswerQuestion()
    {
        state = UIState.AnswerQuestion;
        this.optionPanelCover.collider.enabled = false;

        currentQuestionStartTime = Time.realtimeSinceStartup;
        currentQuestionRemainTime = Singleton<QAControler>.Instance.get_max_answer_time();

        // 截图
        if (this.takePictures.Contains(currentQuestionIdx))
        {
            // Removing the index means each chosen question is captured at most once.
            this.takePictures.Remove(currentQuestionIdx);
            ScreenShot.Instance.take_screen_shot();
        }
    }

    /// <summary>
    /// Remaining time is the maximum minus the real seconds elapsed, and the label shows its
    /// ceiling. With a 30 s maximum and 25.2 s elapsed, 4.8 remains: the label shows 5 and the red,
    /// shaking warning starts.
    /// </summary>
    private void UpdateAnswerQuestionCountdown()
    {
        if (0f < currentQuestionStartTime)
        {
            currentQuestionRemainTime = Singleton<QAControler>.Instance.get_max_answer_time() - (Time.realtimeSinceStartup - currentQuestionStartTime);
            countdownTxt.text = Mathf.CeilToInt(Mathf.Max(0f, currentQuestionRemainTime)).ToString();

            if (0f >= currentQuestionRemainTime)
            {
                // 倒计时结束
                currentQuestionStartTime = -1f;
                currentQuestionRemainTime = -1f;
                QuestionBase current_q = Singleton<Questions>.Instance.data()[currentQuestionIdx];
                UIQA_OptionPanel2 pannel = getOptionPanelByType(current_q.type());
                if (null != pannel)
                {
                    currentSelectedAnswers = new List<string>(pannel.GetSelctedOptions());
                }
                else
                {
                    currentSelectedAnswers = new List<string>();
                }
                
                OnAnswerQuestionStepEnded();
            }
            else if (5 >= currentQuestionRemainTime)
            {
                // 特效
                if (!clockShaker.enabled)
                {
                    QAAnimator.RunTweener(clockShaker, true, true, UITweener.Style.PingPong);
                    QAAnimator.RunTweener(clockHaloShaker, true, true, UITweener.Style.PingPong);
                    SoundManager.Instance.PlaySEMusic(eAudioClip.ring);
                    countdownTxt.color =  new Color32(245, 29, 29, 255);
                }
            }
            else if (10 >= currentQuestionRemainTime)
            {
                // Turns yellow only once, while the label is still the white set in
                // ShowQuestionInfo.
                if (Color.white == countdownTxt.color)
                {
                    countdownTxt.color = new Color32(245, 210, 36, 255);
                }
            }
            else
            {
                // 正常显示
            }
        }
    }

    /// <summary>
    /// Shared scoring path for both a selection and a timeout. It scores the answer, stops the
    /// clock effects, takes a life for any result that is not right, updates the score and restores
    /// the background volume, then moves straight to the result report.
    /// </summary>
    private void OnAnswerQuestionStepEnded()
    {
        this.optionPanelCover.collider.enabled = true;

        var question_data = Common.Singleton<Questions>.Instance;
        List<QuestionBase> questions = question_data.data();

        // 判断分数
        bool is_last = (currentQuestionIdx + 1) >= questions.Count;
        bool isRight = questions[currentQuestionIdx].check_answer(currentSelectedAnswers, currentQuestionRemainTime, is_last);
        // A timeout is decided by the remaining time alone, whatever check_answer returned.
        if (0f >= currentQuestionRemainTime)
        {
            currentQuestionScore = QAScore.TimeOut;
        }
        else
        {
            currentQuestionScore = (isRight ? QAScore.Right : QAScore.Wrong);
        }

        // Puts the clock back upright, because the shake may have stopped at an angle.
        if (clockShaker.enabled)
        {
            clockShaker.value = Quaternion.identity;
            clockShaker.enabled = false;
            clockHaloShaker.enabled = false;
            clockHaloShaker.gameObject.SetActive(false);
        }

        if (QAScore.Right != currentQuestionScore)
        {
            // 生命碎裂
            lifeStarBreak2D.gameObject.SetActive(true);
            lifeStarBreak2D.playAnimation();
            lifeStarBreak2D.Reset();

            life -= 1;
            lifeTxt.text = "X" + life.ToString();
        }

        CheckLifeStarFlash();

        // 分数
        SetPoint(playerInfo, Common.Singleton<Questions>.Instance.CurrentScore);

        if (null != questions[currentQuestionIdx].Audio)
        {
            SoundManager.Instance.SetBgSoundVol(1f);
        }

        StartStep_ResultReporting();
    }


    private void SetPoint(PlayerInfo info, float point)
    {
        info.point_value = point;
        // The "0" format drops the decimals with rounding, so 87.6 shows "88分".
        info.point.text = info.point_value.ToString("0") + "分";
    }

    /// <summary>
    /// Chooses the mark sprite and sound for the score, and fades the question audio from 1 to 0 if
    /// it is still playing.
    /// </summary>
    private void StartStep_ResultReporting()
    {
        state = UIState.ResultReporting;

        rightWrongPanel.SetActive(true);
        if (QAScore.Right == currentQuestionScore)
        {
            rightMark.target.spriteName = rightMark.hoverSprite;
            rightMark.target.MakePixelPerfect();
            SoundManager.Instance.PlaySEMusic(eAudioClip.right);
        }
        else
        {
            if (QAScore.Wrong == currentQuestionScore)
            {
                rightMark.target.spriteName = rightMark.pressedSprite;
            }
            else if (QAScore.TimeOut == currentQuestionScore)
            {
                rightMark.target.spriteName = rightMark.disabledSprite;
            }
            rightMark.target.MakePixelPerfect();
            SoundManager.Instance.PlaySEMusic(eAudioClip.wrong);
        }
        rightMark.gameObject.SetActive(false);

        if (this.questionSound.isPlaying)
        {
            questionSoundTween.from = 1f;
            questionSoundTween.to = 0f;
            questionSoundTween.ResetToBeginning();
            questionSoundTween.Play(true);
        }

        // The next step waits for the doctor entry sequence plus 0.1 seconds.
        Invoke("OnDoctorEnterAnimSeqEnd", this.doctorAnimSeq.StartPlay() + 0.1f);
    }

    /// <summary>
    /// A right answer holds for judgement_right_time. Other results hold for judgement_wrong_time
    /// plus whatever MarkRightOptions returns, so a return of 0.5 gives 2.5 s.
    /// </summary>
    private void OnDoctorEnterAnimSeqEnd()
    {
        float wait = 0;
        if (QAScore.Right == currentQuestionScore)
        {
            wait = QACfgConstant.judgement_right_time;
        }
        else
        {
            wait = QACfgConstant.judgement_wrong_time;
            QuestionBase current_q = Singleton<Questions>.Instance.data()[currentQuestionIdx];
            UIQA_OptionPanel2 pannel = getOptionPanelByType(current_q.type());
            if (null != pannel)
            {
                wait += pannel.MarkRightOptions();
            }
        }

        Invoke("OnShowAnswerTimeEnd", wait);
    }

    private void OnShowAnswerTimeEnd()
    {
        // Plays the doctor sequence again with false, then waits the returned value plus 0.1
        // seconds.
        Invoke("OnResultReportingStepEnded", this.doctorAnimSeq.StartPlay(false) + 0.1f);
    }

    private void OnResultReportingStepEnded()
    {
        rightWrongPanel.SetActive(false);

        var question_data = Common.Singleton<Questions>.Instance;
        List<QuestionBase> questions = question_data.data();

        // The session ends when no life remains or the last question has been scored; otherwise
        // the next banner starts halfway through the quit-out animation.
        if (0 >= life || (currentQuestionIdx + 1) >= questions.Count)
        {
            Invoke("CloseScrren", quitOutQuestionAnimSeq.StartPlay());
        }
        else
        {
            currentQuestionIdx++;

            Invoke("StartStep_NextQuestion", this.quitOutQuestionAnimSeq.StartPlay() * 0.5f);
        }
    }

    /// <summary>
    /// Plays the opening sequence with false before QAOver runs.
    /// </summary>
    private void CloseScrren()
    {
        Invoke("QAOver", openScrrenAnimSeq.StartPlay(false) + 0.1f);
    }

    private void QAOver()
    {
        // The screen closes before the result is reported, and the reported flag is whether any
        // life remains.
        Exit();
        Singleton<QAControler>.Instance.qestion_game_over(0 < life);
    }

    /// <summary>
    /// Closes immediately and does not report a result to QAControler.
    /// </summary>
    private void CloseAllEventHandle(object sender, System.EventArgs e)
    {
        Exit();
    }

    private void OptionSelctedDelegate(List<string> options)
    {
        // Scoring moves the state to ResultReporting in the same call, so a second selection on
        // the same question, or one made during animations, is dropped.
        if (UIState.AnswerQuestion != state)
        {
            return;
        }

        currentSelectedAnswers = new List<string>(options);
        OnAnswerQuestionStepEnded();
    }

    private void Exit()
    {
        state = UIState.Default;
        // Cancelling every pending Invoke stops queued steps from running after the screen is
        // hidden; resetting the state to Default stops the countdown in Update.
        if (IsInvoking())
        {
            CancelInvoke();
        }
        // A question with audio closed before it was scored leaves the background lowered.
        SoundManager.Instance.SetBgSoundVol(1f);
        uiroot.SetActive(false);
    }
}
