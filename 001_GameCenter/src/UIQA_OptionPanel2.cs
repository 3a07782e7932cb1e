/*
 * Base class for the question panels. Subclasses set question and options in ShowOptions, and
 * clicks count only while a question is set and the panel is active. Disabling the component
 * clears both, so isRunning stays false until the next ShowOptions.
 */
using UnityEngine;
using System.Collections.Generic;

/* 题型界面继承的基类 */

public abstract class UIQA_OptionPanel2 : MonoBehaviour 
{	
	// 选项选择完毕委托
	public delegate void OnOptionSelcted(List<string> options);
	protected OnOptionSelcted optionSelectedFunc;
	
	// 当前正在展示的题目
	protected QuestionBase question;
	// 选择的答案列表
	protected List<string> options;
	
	// 根节点游戏物体，方便启用或隐藏当前界面
	public GameObject panel;
	
	public abstract void ShowOptions(QuestionBase q);
	public abstract float MarkRightOptions();

    void OnDisable()
    {
		question = null;
		options = null;
    }
	// 判断当前题型界面是否正在显示
	public bool isRunning()
	{
		return question != null && panel.activeInHierarchy;
	}
	// 注册回调函数
	public void SetOptionSelectedDelegate(OnOptionSelcted func)
	{
		optionSelectedFunc = func;
	}
	// 获得用户选项
	public List<string> GetSelctedOptions()
	{
		// Returns the live list that the click handlers keep changing.
		return options;
	}

}
