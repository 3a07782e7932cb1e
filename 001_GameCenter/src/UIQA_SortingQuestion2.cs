/*
 * Panel for sequencing questions. The user taps options in order, each pick shows its position
 * number, and only the most recent pick can be undone. Once the pick count equals the answer
 * count, the callback receives options in pick order. MarkRightOptions writes each option's
 * correct position into its right-mark label and plays the animations in answer order.
 */
using UnityEngine;
using System.Collections.Generic;

/* 排序题界面，这个其实是选择题的改进版本 */ 

public class UIQA_SortingQuestion2 : UIQA_OptionPanel2 {
	
	// 选项的基本对象
	public UISprite[] choiceBTs;
	// 选项被选中的标志对象
	public UISprite[]	checkMarks;
	// 选项显示的文字内容
	public UILabel[]		labels;
	// 选项被选中的时候的序号显示文字内容
	public UILabel[]		numbers;
	// 选项的右侧对勾动画的基本对象，和选择题有所区别
	public UILabel[]		rightMarks;
	
	// 打钩动画控制组件
	private QAAnimator rightMarkAnimSeq;
	/// <summary>
	/// Full animator action list captured in Awake and indexed by option position; MarkRightOptions
	/// picks its entries per question.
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
		// 初始化打钩动画控制组件
		rightMarkAnimSeq = GetComponent<QAAnimator>();
		actions = rightMarkAnimSeq.Actions;
	}
	
	void Start () 
	{
		
	}
	
	// 工具函数，查找sprite集合中的部分图片列表，让所有选项显示正确内容
	List<string> FindSpriteSequenceByName(UIAtlas atlas, string first_sprite_name, int frame_count)
	{
		int i = 0;
		BetterList<string> sprites;
		List<string> lst = new List<string>();
		sprites = atlas.GetListOfSprites();	
		sprites.Sort(string.Compare);
		for(; i < sprites.size; ++i)
		{
			if(sprites[i] == first_sprite_name)
			{
				for(int j = i; j < Mathf.Min(sprites.size, i + frame_count); ++j)
				{
					lst.Add(sprites[j]);	
				}
				break;
			}			
		}						
		return lst;
	}
	
	// 显示选项内容
	public override void ShowOptions(QuestionBase q)
	{
		if(q.type() != QuestionType.Seqencing)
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
		for(int count = Mathf.Min(choiceBTs.Length, selects.Count); i < count; ++i)
		{			
			choiceBTs[i].gameObject.SetActive(true);	
			checkMarks[i].gameObject.SetActive(false);
			labels[i].text = selects[i];
			numbers[i].gameObject.SetActive(false);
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
				
		List<int> rightSeqIndex = new List<int>();
		int i = 0;
		int idx = 0;
		// 根据答案信息生成 白色对勾 显示序列
		for(; i < answers.Count; ++i)	
		{
			// IndexOf gives -1 for an answer text that is not among the selections; the range
			// check below skips such entries.
			idx = selects.IndexOf(answers[i]);;
			rightSeqIndex.Add(idx);
		}
		
		// 将正确答案信息赋值给图片动画控制类
		rightMarkAnimSeq.Actions = new List<QAAnimator.ActionDefine>();
		
		// 显示被选中的白色对勾和状态
		for(i = 0; i < rightSeqIndex.Count; ++i)
		{
			idx = rightSeqIndex[i];
			if(idx >= 0 && idx < rightMarks.Length)
			{             
	            // Shows the 1-based correct position. E.g. answers [C,A,B] over selections [A,B,C]
	            // label A 2, B 3 and C 1, and the animations play for C, A, B.
	            rightMarks[idx].text = (i + 1).ToString();
				
				rightMarkAnimSeq.Actions.Add(actions[idx]);
			}
		}
		
		// 开始动画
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
		int i;
		int choice = -1;
		for(i = 0; i < choiceBTs.Length; ++i)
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
		
		// 用户第一次选择一个选项
		if(options.IndexOf(str) == -1)
		{
			// 用户选项
			options.Add(str);
			// 显示被选中标志
			checkMarks[choice].gameObject.SetActive(true);
			// 显示被选中序号
			numbers[choice].gameObject.SetActive(true);
	        // Shows the pick position, e.g. the third pick shows 3.
	        numbers[choice].text = options.Count.ToString();
		}
		// 后续的选择
		else 
		{	
			// 如果是回退，则取消选择
			if(str == options[options.Count - 1])	// 只有回退才有效
			{
				options.Remove(str);
				// 隐藏被选中标志
				checkMarks[choice].gameObject.SetActive(false);
				numbers[choice].gameObject.SetActive(false);
			}		
		}
		
		// 这是一种选择完毕策略，当用户选择的选项数量达到题目规定的正确答案数量时，显示正确或错误
		if(options.Count == question.answers().Count && optionSelectedFunc != null)
		{			
			// 回调函数
			optionSelectedFunc(options);
		}
	}
}
