/*
 * Confirmation dialog for spending diamonds, with an OK/Cancel pair and a checkbox; it reports the
 * pressed button and the checkbox state together through an Action<bool, bool>. Awake localizes
 * the checkbox label from a fixed child path and wires both buttons. show resets the checkbox and
 * fills the text. hide also hides the panel in the hierarchy, and show undoes that.
 */
using UnityEngine;
/// <summary>
/// 钻石使用Dialog
/// </summary>
public class DiamondsDialogManager : UnitySingleton<DiamondsDialogManager>
{
	private System.Action<bool, bool> dialogCallback;
	public UIButton okBtn;
	public UIButton cancelBtn;
	public UIToggle toggle;
	public UIPanel panel;
	public UILabel cancelTxt;
	public UILabel okTxt;
	public UILabel title;
	public UILabel context;
	private UILabel checkBoxDefaultTxt;

	public override void Awake()
	{
		base.Awake();

		// The child path bg/checkBox/Content must exist under this object, or GetComponent is
		// called on a missing transform.
		checkBoxDefaultTxt = transform.FindChild("bg/checkBox/Content").GetComponent<UILabel>();
		checkBoxDefaultTxt.text = Manager.Language.GetString("DiamondsDialogManager.checkBoxDefaultTxt");

		UIEventListener.Get(okBtn.gameObject).onClick = onClick;
		UIEventListener.Get(cancelBtn.gameObject).onClick = onClick;
		hide();
	}
	void onClick(GameObject go)
	{
		if (go == okBtn.gameObject)
		{
			selectOk();
		}
		else if (go == cancelBtn.gameObject)
		{
			selectCancel();			
		}
	}
	/// <summary>
	/// callBack   okbtn true   cancelButton false
	/// check 检测如果true, 进入callback 显示不弹出框
	/// </summary>
	/// <param name="titleStr"></param>
	/// <param name="contextStr"></param>
	/// <param name="check"></param>
	/// <param name="callBack"></param>
	/// <param name="btnTxt"></param>
	public void show(string titleStr, string contextStr, bool check, System.Action<bool, bool> callBack = null, string[] btnTxt = null)
	{
		gameObject.SetActive(true);
		toggle.value = false;
		// When check is true the callback runs at once with (true, false) and the dialog is
		// hidden. The rest of the method still stores the texts and callback on the inactive
		// object.
		if (check)
		{
			if (callBack != null)
			{
				callBack(true, false);
			}
			hide();
		}
		try
		{
			panel.depth = 1000;
			panel.gameObject.hideFlags = HideFlags.None;

			title.text = titleStr;
			context.text = contextStr;

			this.dialogCallback = callBack;
			//内容
			okTxt.text = Manager.Language.GetString("BtnEnsure");
			cancelTxt.text = Manager.Language.GetString("BtnCancel");
			if(btnTxt != null)
			{
				if(btnTxt.Length >= 1 && !string.IsNullOrEmpty(btnTxt[0]))
				{
					okTxt.text = btnTxt[0];
				}
				if(btnTxt.Length >= 2 && !string.IsNullOrEmpty(btnTxt[1]))
				{
					cancelTxt.text = btnTxt[1];
				}
			}
		}
		catch
		{
			// Any failure during setup hides the dialog instead of leaving it half filled.
			hide();
		}

		
	}

	public void selectOk()
	{
		hide();
		if(dialogCallback != null)
		{
			// The second argument is the checkbox state at the moment of the click; show resets it
			// to false on every call.
			dialogCallback(true, toggle.value);
		}
	}

	public void selectCancel()
	{
		hide();
		if(dialogCallback != null)
		{
			dialogCallback(false, toggle.value);
		}
	}

	void hide()
	{		
		gameObject.SetActive(false);
		if(panel != null)
		{
			panel.gameObject.hideFlags = HideFlags.HideInHierarchy;
		}
	}
}
