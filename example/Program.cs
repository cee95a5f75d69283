/*
 * Main builds the scene by hand: it adds the DataManager and CacheData components on their own
 * objects, builds both dialogs, clears player data and opens a dialog with a callback. It then
 * prints the dialog's labels, clicks its OK button through SendMessage and prints whether the
 * dialog object is still active. Each Create method keeps the root inactive while it wires the
 * dialog component's fields to labels and buttons on child objects, and activates the root last.
 */
using System;
using UnityEngine;

//扮演Unity的部分：搭建场景中的对象，激活时运行Awake，然后像游戏一样使用它们
public class Program
{
	public static void Main()
	{
		// These objects are active when created, so AddComponent awakens the component at once;
		// for CacheData, that fills CacheData.Instance before anything reads it.
		new GameObject("DataManager").AddComponent<DataManager>();
		new GameObject("CacheData").AddComponent<CacheData>();
		CreateDialog();
		CreateDiamondsDialog();

		DataManager.Instance.clearAllData();
		DialogManager dialog = DialogManager.Instance;
		dialog.show("提示", "是否退出游戏？", delegate(bool yes)
		{
			Console.WriteLine("callback: " + yes);
		});
		Console.WriteLine("title: " + dialog.title.text + ", text: " + dialog.context.text);
		Console.WriteLine("ok: " + dialog.okTxt.text + ", cancel: " + dialog.cancelTxt.text);
		//NGUI的摄像机这样送出点击
		dialog.okBtn.gameObject.SendMessage("OnClick");
		Console.WriteLine("dialog active: " + dialog.gameObject.activeSelf);
	}

	public static DialogManager CreateDialog()
	{
		GameObject root = new GameObject("DialogManager");
		// The root stays inactive so that the dialog's Awake waits for SetActive(true) below,
		// after its fields are assigned; on an active object it would run inside AddComponent,
		// before any field is set.
		root.SetActive(false);
		DialogManager dialog = root.AddComponent<DialogManager>();
		dialog.panel = root.AddComponent<UIPanel>();
		dialog.title = Child(root, "title").AddComponent<UILabel>();
		dialog.context = Child(root, "context").AddComponent<UILabel>();
		dialog.okBtn = Child(root, "okBtn").AddComponent<UIButton>();
		dialog.okTxt = Child(dialog.okBtn.gameObject, "Label").AddComponent<UILabel>();
		dialog.cancelBtn = Child(root, "cancelBtn").AddComponent<UIButton>();
		dialog.cancelTxt = Child(dialog.cancelBtn.gameObject, "Label").AddComponent<UILabel>();
		dialog.yesBtn = Child(root, "yesBtn").AddComponent<UIButton>();
		dialog.yesTxt = Child(dialog.yesBtn.gameObject, "Label").AddComponent<UILabel>();
		root.SetActive(true);
		return dialog;
	}

	public static DiamondsDialogManager CreateDiamondsDialog()
	{
		GameObject root = new GameObject("DiamondsDialogManager");
		root.SetActive(false);
		DiamondsDialogManager dialog = root.AddComponent<DiamondsDialogManager>();
		dialog.panel = root.AddComponent<UIPanel>();
		GameObject bg = Child(root, "bg");
		dialog.title = Child(bg, "title").AddComponent<UILabel>();
		dialog.context = Child(bg, "context").AddComponent<UILabel>();
		dialog.toggle = Child(bg, "checkBox").AddComponent<UIToggle>();
		Child(dialog.toggle.gameObject, "Content").AddComponent<UILabel>();
		dialog.okBtn = Child(bg, "okBtn").AddComponent<UIButton>();
		dialog.okTxt = Child(dialog.okBtn.gameObject, "Label").AddComponent<UILabel>();
		dialog.cancelBtn = Child(bg, "cancelBtn").AddComponent<UIButton>();
		dialog.cancelTxt = Child(dialog.cancelBtn.gameObject, "Label").AddComponent<UILabel>();
		root.SetActive(true);
		return dialog;
	}

	/// <summary>
	/// Children are separate active objects, and activating the root touches only the root's own
	/// components, so a part added to a child is awakened as soon as it is added.
	/// </summary>
	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
