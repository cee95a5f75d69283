/*
 * Drives the DialogManager built by Program.CreateDialog through show and simulated clicks. A
 * click is imitated as NGUI's camera does it, by sending OnClick to the button's object. Type 0
 * shows ok and cancel with default texts at panel depth 1000, type 1 shows only yes, and every
 * click passes its answer to the callback and hides the dialog.
 */
using Xunit;

public class DialogManagerTests
{
	private DialogManager dialog = Program.CreateDialog();
	/// <summary>
	/// Stays null until the callback runs, so Assert.True and Assert.False also fail when no answer
	/// came.
	/// </summary>
	private bool? answer;

	void onAnswer(bool yes)
	{
		answer = yes;
	}

	[Fact]
	public void OkClickAnswersTrueAndHides()
	{
		Assert.Same(dialog, DialogManager.Instance);
		Assert.False(dialog.gameObject.activeSelf);

		dialog.show("标题", "内容", onAnswer);
		Assert.True(dialog.gameObject.activeSelf);
		Assert.Equal(1000, dialog.panel.depth);
		Assert.Equal("标题", dialog.title.text);
		Assert.Equal("内容", dialog.context.text);
		Assert.True(dialog.okBtn.gameObject.activeSelf);
		Assert.True(dialog.cancelBtn.gameObject.activeSelf);
		Assert.False(dialog.yesBtn.gameObject.activeSelf);
		Assert.Equal("确定", dialog.okTxt.text);
		Assert.Equal("取消", dialog.cancelTxt.text);

		dialog.okBtn.gameObject.SendMessage("OnClick");
		Assert.True(answer);
		Assert.False(dialog.gameObject.activeSelf);
	}

	[Fact]
	public void CancelAnswersFalseAndAnEmptyButtonTextKeepsTheDefault()
	{
		// An empty entry in the button texts keeps the default label, so only the cancel text
		// changes.
		dialog.show("标题", "内容", onAnswer, 0, new string[] { "", "不了" });
		Assert.Equal("确定", dialog.okTxt.text);
		Assert.Equal("不了", dialog.cancelTxt.text);

		dialog.cancelBtn.gameObject.SendMessage("OnClick");
		Assert.False(answer);
		Assert.False(dialog.gameObject.activeSelf);
	}

	[Fact]
	public void OtherTypesShowOnlyYesWithItsOwnText()
	{
		dialog.show("标题", "内容", onAnswer, 1, new string[] { "知道了" });
		Assert.False(dialog.okBtn.gameObject.activeSelf);
		Assert.False(dialog.cancelBtn.gameObject.activeSelf);
		Assert.True(dialog.yesBtn.gameObject.activeSelf);
		Assert.Equal("知道了", dialog.yesTxt.text);

		dialog.yesBtn.gameObject.SendMessage("OnClick");
		Assert.True(answer);
	}
}
