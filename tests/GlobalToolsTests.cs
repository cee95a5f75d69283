/*
 * Checks that GotoStage records Login as the previous stage and Main as the next, and loads
 * PreLoading; that GotoNextStage then loads Main; and that GotoInitDate returns false and loads
 * Empty until isUpToDate is set.
 */
using UnityEngine.SceneManagement;
using Xunit;

public class GlobalToolsTests
{
	[Fact]
	public void GotoStagePassesThroughPreLoadingToTheNextStage()
	{
		SceneManager.LoadScene(GlobalTools.LoginStage);
		GlobalTools.GotoStage("Main");
		Assert.Equal("Login", GlobalTools.PreviousStage);
		Assert.Equal("Main", GlobalTools.NextStage);
		Assert.Equal("PreLoading", SceneManager.GetActiveScene().name);

		GlobalTools.GotoNextStage();
		Assert.Equal("Main", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void GotoInitDateLoadsEmptyUntilTheDataIsUpToDate()
	{
		SceneManager.LoadScene(GlobalTools.LoginStage);
		GlobalTools.isUpToDate = false;
		Assert.False(GlobalTools.GotoInitDate());
		Assert.Equal("Empty", SceneManager.GetActiveScene().name);

		SceneManager.LoadScene(GlobalTools.LoginStage);
		GlobalTools.isUpToDate = true;
		Assert.True(GlobalTools.GotoInitDate());
		Assert.Equal("Login", SceneManager.GetActiveScene().name);
		// Reset because GlobalTools keeps this flag in static state, which would carry into later
		// tests.
		GlobalTools.isUpToDate = false;
	}
}
