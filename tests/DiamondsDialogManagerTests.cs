/*
 * Exercises DiamondsDialogManager.show with a callback that gets the answer and the state of the
 * "no more tips" toggle. Showing clears the toggle. A click passes the toggle's state and hides
 * the dialog, leaving its panel hidden in the hierarchy. A true third argument answers at once
 * without showing anything.
 */
using UnityEngine;
using Xunit;

public class DiamondsDialogManagerTests
{
	private DiamondsDialogManager dialog = Program.CreateDiamondsDialog();
	private bool? answer;
	private bool? noMoreTips;

	void onAnswer(bool yes, bool check)
	{
		answer = yes;
		noMoreTips = check;
	}

	[Fact]
	public void OkClickAnswersWithTheToggleAndHides()
	{
		Assert.Equal("不再提示", dialog.transform.FindChild("bg/checkBox/Content").GetComponent<UILabel>().text);
		Assert.False(dialog.gameObject.activeSelf);

		// Set before show so that the next assert can see show clear it.
		dialog.toggle.value = true;
		dialog.show("花费钻石", "确定花费10钻石？", false, onAnswer);
		Assert.True(dialog.gameObject.activeSelf);
		Assert.False(dialog.toggle.value);
		Assert.Equal("确定", dialog.okTxt.text);

		dialog.toggle.value = true;
		dialog.okBtn.gameObject.SendMessage("OnClick");
		Assert.True(answer);
		Assert.True(noMoreTips);
		Assert.False(dialog.gameObject.activeSelf);
		Assert.Equal(HideFlags.HideInHierarchy, dialog.panel.gameObject.hideFlags);
	}

	[Fact]
	public void CancelAnswersFalse()
	{
		dialog.show("花费钻石", "确定花费10钻石？", false, onAnswer, new string[] { "花费" });
		Assert.Equal("花费", dialog.okTxt.text);
		Assert.Equal("取消", dialog.cancelTxt.text);

		dialog.cancelBtn.gameObject.SendMessage("OnClick");
		Assert.False(answer);
		Assert.False(noMoreTips);
		Assert.False(dialog.gameObject.activeSelf);
	}

	[Fact]
	public void CheckedAnswersAtOnceWithoutShowing()
	{
		// The true flag skips the dialog: the callback gets true at once, and the toggle is
		// reported as false.
		dialog.show("花费钻石", "确定花费10钻石？", true, onAnswer);
		Assert.True(answer);
		Assert.False(noMoreTips);
		Assert.False(dialog.gameObject.activeSelf);
	}
}
