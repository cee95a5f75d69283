/*
 * Shows one modal dialog with a title, body text and either an OK/Cancel pair or a single Yes
 * button, then reports the choice through a stored callback. Awake points all three buttons at one
 * click handler and starts the dialog hidden. show fills the labels and stores the callback. Each
 * select method hides the dialog and then calls back, with true for OK or Yes and false for
 * Cancel.
 */
using UnityEngine;

public class DialogManager : UnitySingleton<DialogManager>
{
	private DialogCallback dialogCallback;

	public UIButton okBtn;
	public UIButton cancelBtn;
	public UIButton yesBtn;
	public UILabel yesTxt;
	public UILabel cancelTxt;
	public UILabel okTxt;
	public UILabel title;
	public UILabel context;
	public UIPanel panel;

	public override void Awake()
	{
		base.Awake();
		UIEventListener.Get(okBtn.gameObject).onClick = onClick;
		UIEventListener.Get(cancelBtn.gameObject).onClick = onClick;
		UIEventListener.Get(yesBtn.gameObject).onClick = onClick;
		hide();
	}

	/// <summary>
	/// Any click that matches neither OK nor Cancel is handled as Yes.
	/// </summary>
	void onClick(GameObject go)
	{
		if (go == okBtn.gameObject)
		{
			selectOk();
		}
		else if (go == cancelBtn.gameObject)
		{
			selectCancel();			
		}//YES
		else 
		{
			selectYes();			
		}
	}

	public delegate void DialogCallback(bool yes);

	/// <summary>
	/// type 0 shows OK and Cancel, and any other value shows only Yes. btnTxt entries that are null
	/// or empty keep the localized defaults, so {"", "Later"} with type 0 changes only the Cancel
	/// label.
	/// </summary>
	public void show(string titleStr,string contextStr,DialogCallback callBack = null,short type = 0,string[] btnTxt = null)
	{
		try
		{
			gameObject.SetActive(true);
			panel.depth = 1000;
			panel.gameObject.hideFlags = HideFlags.None;

			title.text = titleStr;
			context.text = contextStr;

			this.dialogCallback = callBack;
			okBtn.gameObject.SetActive(type == 0);
			cancelBtn.gameObject.SetActive(type == 0);
			yesBtn.gameObject.SetActive(type != 0);
			//内容
			okTxt.text = Manager.Language.GetString("BtnEnsure");
			yesTxt.text = Manager.Language.GetString("BtnEnsure");
			cancelTxt.text = Manager.Language.GetString("BtnCancel");
			if(btnTxt != null)
			{
				if(type == 0)
				{
					//按钮文本
					if(btnTxt.Length >= 1 && !string.IsNullOrEmpty(btnTxt[0]))
					{
						okTxt.text = btnTxt[0];
					}
					if(btnTxt.Length >= 2 && !string.IsNullOrEmpty(btnTxt[1]))
					{
						cancelTxt.text = btnTxt[1];
					}
				}
				else
				{
					if(btnTxt.Length >= 1 && !string.IsNullOrEmpty(btnTxt[0]))
					{
						yesTxt.text = btnTxt[0];
					}
				}
			}
		}
		catch
		{
		}
	}

	public void selectOk()
	{
		// Hiding comes before the callback, so a callback that opens another dialog is not hidden
		// right after.
		hide();
		if(dialogCallback != null)
		{
			dialogCallback(true);
		}
	}

	public void selectCancel()
	{
		hide();
		if(dialogCallback != null)
		{
			dialogCallback(false);
		}
	}

	public void selectYes()
	{
		hide();
		if(dialogCallback != null)
		{
			dialogCallback(true);
		}
	}

	void hide()
	{		
		gameObject.SetActive(false);
	}
}
