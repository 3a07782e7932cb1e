/*
 * Panel for true/false questions. Tapping either button appends the matching constant to options,
 * shows that button's mark and calls the callback straight away; MarkRightOptions does nothing and
 * returns 0.
 */
using UnityEngine;
using System.Collections.Generic;

/* 判断题界面 */

public class UIQA_TrueFalseQuestion2 : UIQA_OptionPanel2 {
	// 选择框和标志
	public UISprite	trueBT;
	public UISprite	falseBT;
	public UISprite	trueMark;
	public UISprite	falseMark;
	
	// Use this for initialization
	void Awake () 
	{
		// += adds the handler to any onClick delegates already present, unlike the other panels,
		// which assign with =.
		UIEventListener.Get(trueBT.gameObject).onClick += ChoiceBTOnClickDelegate;
        UIEventListener.Get(falseBT.gameObject).onClick += ChoiceBTOnClickDelegate;
	}
	
	void Start () 
	{
		
	}

	// 显示选项内容
	public override void ShowOptions(QuestionBase q)
	{
		if(q.type() != QuestionType.True_False)
		{
			return;	
		}
		// 启用根节点
		panel.SetActive(true);
		// 初始化用户选项
		options = new List<string>();
		
		// 隐藏选中标志
		trueMark.gameObject.SetActive(false);
		falseMark.gameObject.SetActive(false);

		question = q;
	}				
	// 标注正确选项
	public override float MarkRightOptions()
	{
		return 0f;
	}
	// 选项框被点击的回调函数
	private void ChoiceBTOnClickDelegate(GameObject go)
	{
		// 判断是否正在展示题目
		if(isRunning() == false)
		{
			return ;	
		}
		// A click from any other object adds nothing to options but still reaches the callback
		// below.
		if(go == trueBT.gameObject)
		{
			options.Add(UIQA2.QACfgConstant.true_str);
			trueMark.gameObject.SetActive(true);
		}
		else if(go == falseBT.gameObject)
		{
			options.Add(UIQA2.QACfgConstant.false_str);
	        falseMark.gameObject.SetActive(true);
		}
		
		
		// 这是一种选择完毕策略，当用户选择了正确或错误的时候立马公布结果
		if(optionSelectedFunc != null)
		{			
			// 回调函数
			optionSelectedFunc(options);
		}
	}

}
