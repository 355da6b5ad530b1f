using UnityEngine;

/// <summary>
/// Fork_ctrl reads these states; DOWN is the lower-limit counterpart of UP_ForkCheck.
/// </summary>
public enum DOWN_ForkCheck{
	Fork_DOWN_ON,	//ダウンフォーク動作可能
	Fork_DOWN_STOP	//ダウンフォーク動作停止
}

public enum UP_ForkCheck{
	Fork_UP_ON,		//アップフォーク動作可能
	Fork_UP_STOP	//アップフォーク動作停止
}
