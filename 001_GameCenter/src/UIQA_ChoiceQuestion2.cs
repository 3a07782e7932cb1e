/*
 * Panel for single- and multiple-choice questions. ShowOptions fills one button per selection with
 * a letter prefix and hides the spare buttons. Clicks toggle entries in options, and the
 * registered callback fires whenever the number picked equals the answer count. MarkRightOptions
 * gives correct options the pressed tick sprite and wrongly picked ones the disabled sprite, then
 * plays their animations in option order.
 */
using UnityEngine;
using System.Collections.Generic;

/* 选择题界面 */

public class UIQA_ChoiceQuestion2 : UIQA_OptionPanel2 {
	
	// 选项的基本对象
	public UISprite[] choiceBTs;
	// 选项被选中的标志对象
	public UISprite[]	checkMarks;
	// 选项显示的文字内容
	public UILabel[]		labels;
	// 选项的右侧对勾动画的基本对象
	public UIImageButton[]	rightMarks;
	// 打钩动画控制组件
	private QAAnimator rightMarkAnimSeq;
	/// <summary>
	/// Full action list captured once in Awake and indexed by option position; MarkRightOptions
	/// builds each question's subset from it, so it needs at least as many entries as visible
	/// options.
	/// </summary>
	private List<QAAnimator.ActionDefine> actions;

	// Use this for initialization
	void Awake () 
	{
		// 对所有选项按钮绑定回调函数
		foreach(UISprite obj in choiceBTs)
		{
			UIEventListener.Get(obj.gameObject).onClick = ChoiceBTOnClickDelegate;
		}
		// 隐藏所有的打钩动画对象
		foreach(UIImageButton btn in rightMarks)
		{
			btn.enabled = false;
		}
		// 初始化打钩动画控制组件
		rightMarkAnimSeq = GetComponent<QAAnimator>();
		actions = rightMarkAnimSeq.Actions;
	}
	
	void Start () 
	{
		
	}
	
	// 显示选项内容
	public override void ShowOptions(QuestionBase q)
	{
		if( q.type() != QuestionType.Single_Choice && q.type() != QuestionType.Multiple_Choice )
		{
			return;	
		}
		// 启用根节点
		panel.SetActive(true);		
		// 初始化用户选项
		options = new List<string>();
		
		List<string> selects = q.selections();
		
		int i = 0;
		// 设置和选项数量相同的选项框显示，分配选项内容
		for( int count = Mathf.Min(choiceBTs.Length, selects.Count); i < count; ++i)
		{			
			choiceBTs[i].gameObject.SetActive(true);	
			checkMarks[i].gameObject.SetActive(false);
			labels[i].text = UIQA2.QACfgConstant.abcd_str[i] + selects[i];
			rightMarks[i].gameObject.SetActive(false);
		}
		// 隐藏多余的选项
		for(; i < choiceBTs.Length; ++i)
		{
			choiceBTs[i].gameObject.SetActive(false);
		}
		
		question = q;
	}			
	// 标注选项正误
	public override float MarkRightOptions()
	{
		List<string> selects = question.selections();
		List<string> answers = question.answers();
		
		// 白底对勾序列
		List<int> correctOptIndexs = new List<int>();
		// 绿底对勾序列
		List<int> missingAnsIndexs = new List<int>();
		
		// 遍历所有选项
		for(int i=0, count = Mathf.Min(selects.Count, choiceBTs.Length); i < count; ++i) 
		{
			// An option counts as correct when its text appears in answers. E.g. selections
			// [A,B,C], answers [B] and picks [C] give correct index 1 and wrong-pick index 2, so
			// the ticks animate in the order 1, 2.
			int idx = answers.IndexOf(selects[i]);
			// 正确答案显示白底对勾
			if(idx != -1) 
			{
				correctOptIndexs.Add(i);
			}
			else 
			{ // 用户选择了非正确答案的选项，则显示绿底标记
				idx = options.IndexOf(selects[i]);
				if(idx != -1) 
				{
					missingAnsIndexs.Add(i);
				}
			}
		}
		
		// 显示白底对勾
		foreach(int idx in correctOptIndexs) 
		{							
			rightMarks[idx].target.spriteName = rightMarks[idx].pressedSprite;
			rightMarks[idx].target.MakePixelPerfect();
		}
		// 显示绿底对勾
		foreach(int idx in missingAnsIndexs)
		{							
			rightMarks[idx].target.spriteName = rightMarks[idx].disabledSprite;
			rightMarks[idx].target.MakePixelPerfect();
		}
		
		// 合并正确答案列表
		correctOptIndexs.AddRange(missingAnsIndexs);
		
		// 排序
		correctOptIndexs.Sort();
		// 根据正确选项数量编排动画序列
		rightMarkAnimSeq.Actions = new List<QAAnimator.ActionDefine>();
		foreach(int idx in correctOptIndexs)
		{
			rightMarkAnimSeq.Actions.Add(actions[idx]);
		}
				
		// 播放动画
		return rightMarkAnimSeq.StartPlay();
	}
	// 回调函数
	private void ChoiceBTOnClickDelegate(GameObject go)
	{
		// 判断是否正在展示题目
		if(isRunning() == false)
		{
			return ;	
		}
		// 获取选择项号
		int choice = -1;
		// The option is found by reference comparison with the clicked object; a click from an
		// unlisted object is ignored.
		for(int i = 0; i < choiceBTs.Length; ++i)
		{
			if(choiceBTs[i].gameObject == go) 
			{
				choice = i;
				break;
			}
		}		
		if(choice == -1)
		{
			return ;
		}
		
		// 获取选择项的文字内容
		string str = question.selections()[choice];
		
		// 如果用户刚才没有选择过此项
		if(options.IndexOf(str) == -1)
		{
			// 用户选项
			options.Add(str);
			// 显示被选中标志
			checkMarks[choice].gameObject.SetActive(true);			
		}
		else
		{
			// 取消用户选项
			options.Remove(str);	
			// 隐藏被选中标志
			checkMarks[choice].gameObject.SetActive(false);
		}

		// 这是一种选择完毕策略，当用户选择的选项数量达到题目规定的正确答案数量时，显示正确或错误
		if(options.Count == question.answers().Count && optionSelectedFunc != null)
		{			
			// 回调函数
			optionSelectedFunc(options);
		}
	}
}
