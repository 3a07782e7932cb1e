/*
 * Fill-in-the-blank panel. The user taps letter tiles to place them into the first empty blank,
 * and taps a filled blank, or the same tile again, to clear it. Two dictionaries keep
 * tile-to-blank and blank-to-tile links in step, while options holds one string per visible blank,
 * empty when that blank is unfilled. When the number of filled blanks reaches the answer count the
 * callback fires. MarkRightOptions only reveals the joined answer text and the red line, and
 * returns 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIQA_FillBlankQuestion2 : UIQA_OptionPanel2 {

	// 空白填写区域的列表容器
	public UIGrid			blankBoxGrid;
	// 空白填写区域的基本对象
	private UISprite[]		blankBoxes;
	// 空白填写区域显示的文字内容
	private UILabel[]		blankLabels;
	// 正确答案显示文本输出域
	public UILabel			rightAnswerText;
	// 错误答案指示线段
	public UISprite			redLine;
	// 字母列表容器	
	public UITable			characterTable;
	// 字母框的基本对象
	private UISprite[]		choiceBTs;
	// 字母框背景对象
	private UISprite[]		checkMarks;
	// 字母框的文字内容
	private UILabel[]		labels;	
	
	// 用户选项与空白框的映射信息存储
	private Dictionary<int, int> key_to_blank;
	// 空白框与用户选项的映射信息存储
	private Dictionary<int, int> blank_to_key;
	
	// Use this for initialization
	void Awake () 
	{
		// 创建空白填写区域的列表
		List<Transform> boxs = new List<Transform>();
		// Blanks are collected from the grid's children and sorted by name, so blank index i is
		// the i-th child by name, not by hierarchy order.
		for(int i=0; i < blankBoxGrid.transform.childCount; ++i)
		{
			boxs.Add(blankBoxGrid.transform.GetChild(i));
		}
		// 根据名称排序，这样能遍历正确
		boxs.Sort(UIGrid.SortByName);
		blankBoxes = new UISprite[boxs.Count];
		blankLabels = new UILabel[boxs.Count];
		// 初始化列表
		for(int i = 0; i < boxs.Count; ++i)
		{
			blankBoxes[i] = boxs[i].GetComponent<UISprite>();
			blankLabels[i] = blankBoxes[i].GetComponentInChildren<UILabel>();
			// 绑定回调函数
			UIEventListener.Get(blankBoxes[i].gameObject).onClick = BlankBoxOnClickDelegate;
		}
		
		// 创建字母列表
		boxs = characterTable.children;
		choiceBTs = new UISprite[boxs.Count];
		checkMarks = new UISprite[boxs.Count];
		labels = new UILabel[boxs.Count];
		// 初始化列表
		for(int i = 0; i < boxs.Count; ++i)
		{
			choiceBTs[i] = boxs[i].GetComponent<UISprite>();
			checkMarks[i] = boxs[i].FindChild("CheckMark").GetComponent<UISprite>();
			labels[i] = choiceBTs[i].GetComponentInChildren<UILabel>();
			// 绑定回调函数
			UIEventListener.Get(choiceBTs[i].gameObject).onClick = ChoiceBTOnClickDelegate;
		}
		
	}
	
	void Start () 
	{
		
	}
	
	// 显示选项内容
	public override void ShowOptions(QuestionBase q)
	{
		if(q.type() != QuestionType.Fill_In_The_Blanks)
		{
			return;	
		}
		// 启用根节点
		panel.SetActive(true);
		// 初始化用户选项
		options = new List<string>();
		// Both maps are recreated for each question so that no links carry over from the previous
		// one.
		key_to_blank = new Dictionary<int, int>();
		blank_to_key = new Dictionary<int, int>();
		
		List<string> answers = q.answers();
		int i = 0;
		int count = Mathf.Min(blankBoxes.Length, answers.Count);
		// 根据答案的数量来设计显示的空白框
		for(; i < count; ++i)
		{			
			blankBoxes[i].gameObject.SetActive(true);	
			blankLabels[i].text = string.Empty;
			// One empty entry per visible blank; the empty string marks a free blank for both
			// click handlers.
			options.Add(string.Empty);
		}
		// 隐藏掉其他的空白框
		for(; i < blankBoxes.Length; ++i)
		{
			blankBoxes[i].gameObject.SetActive(false);
		}
		// 空白框位置自动居中
		Vector3 pos = blankBoxGrid.transform.localPosition;
		// Centres the grid: with cellWidth 60 and 3 blanks, x = -60*2/2 = -60, so the middle box
		// sits at 0.
		pos.x = -1f * blankBoxGrid.cellWidth * (count - 1) / 2f;
		blankBoxGrid.transform.localPosition = pos;	
		
		// 隐藏正确答案文本，这文本在答案被公布的时候显示
		rightAnswerText.gameObject.SetActive(false);
		// 错误提示线长度设计，并隐藏起来
		redLine.width = Mathf.RoundToInt(blankBoxGrid.cellWidth * count);
		redLine.gameObject.SetActive(false);
		
		List<string> selects = q.selections();
		
		i = 0;
		count = Mathf.Min(choiceBTs.Length, selects.Count);
		// 根据选项数量设计字母的显示
		for(; i < count; ++i)
		{			
			choiceBTs[i].gameObject.SetActive(true);	
			checkMarks[i].gameObject.SetActive(false);
			labels[i].text = selects[i];
		}
		// 隐藏掉多余的字母
		for(; i < choiceBTs.Length; ++i)
		{
			choiceBTs[i].gameObject.SetActive(false);
		}
		
		question = q;
	}	
	// 标注正确选项
	public override float MarkRightOptions()
	{
		List<string> answers = question.answers();
		
		// 显示正确答案
		rightAnswerText.gameObject.SetActive(true);
		// Answers are joined with no separator, e.g. [c,a,t] shows cat.
		rightAnswerText.text = string.Join(string.Empty, answers.ToArray());
		// 显示错误提示线
		redLine.gameObject.SetActive(true);
		
		return 0f;
	}
	
	// 空白框被点击的回调函数
	private void BlankBoxOnClickDelegate(GameObject go)
	{
		// 判断是否正在展示题目
		if(isRunning() == false)
		{
			return ;	
		}
		// 获取选择项号
		int choice = -1;
		for(int i = 0; i < blankBoxes.Length; ++i)
		{
			if(blankBoxes[i].gameObject == go) 
			{
				choice = i;
				break;
			}
		}		
		if(choice == -1)
		{
			return ;
		}
		
		// 如果是一个未选择的框,没有字母内容，则不处理
		if(string.Empty == options[choice])
		{
			return ;
		}
		
		// Clearing a blank also frees its tile, so that tile can be placed again.
		int key = blank_to_key[choice];
		// 去掉空白框内容
		blankLabels[choice].text = string.Empty;
		options[choice] = string.Empty;
		// 取消字母已选择标志，即隐藏锁的内容
		checkMarks[key].gameObject.SetActive(false);
		
		// 删除映射关系
		key_to_blank.Remove(key);		
		blank_to_key.Remove(choice);
	}
		
	// 字母框被点击的回调函数
	private void ChoiceBTOnClickDelegate(GameObject go)
	{
		// 判断是否正在展示题目
		if(isRunning() == false)
		{
			return ;	
		}
		// 获取选择项号
		int choice = -1;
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
		
		int empty = -1;
		// 获取选择项的文字内容
		string str = question.selections()[choice];
		
		// 如果用户刚才没有选择过此项
		if(key_to_blank.ContainsKey(choice) == false)
		{
			// 找一个空的输入框
			empty = options.IndexOf(string.Empty);	
			if(empty == -1)
			{
				return ;
			}
			blankLabels[empty].text = str;
			// 用户选项
			options[empty] = str;
			// 显示被选中标志
			checkMarks[choice].gameObject.SetActive(true);
			
			// 新增映射关系
			key_to_blank.Add(choice, empty);		
			blank_to_key.Add(empty, choice);
		}
		else
		{
			// 选项对应的空白框
			empty = key_to_blank[choice];
			// 去掉它的内容
			blankLabels[empty].text = string.Empty;
			// 取消用户选项
			options[empty] = string.Empty;	
			// 隐藏被选中标志
			checkMarks[choice].gameObject.SetActive(false);
			
			// 删除映射关系
			key_to_blank.Remove(choice);		
			blank_to_key.Remove(empty);			
		}
			

		// 这是一种选择完毕策略，当用户选择的选项数量达到题目规定的正确答案数量时，显示正确或错误
		if(blank_to_key.Count == question.answers().Count && optionSelectedFunc != null)
		{			
			// 回调函数
			optionSelectedFunc(options);
		}
	}	
}
