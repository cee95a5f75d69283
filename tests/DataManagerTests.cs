/*
 * Checks that a new DataManager becomes DataManager.Instance, that clearAllData leaves every
 * public field non-null, and that a diamond tip reads unmarked until addDiamondsTip records it.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

//单例与场景是全局的，测试依次运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataManagerTests
{
	[Fact]
	public void ClearAllDataSetsEveryModuleAndDiamondsTipsStartEmpty()
	{
		DataManager data = new GameObject("DataManager").AddComponent<DataManager>();
		data.clearAllData();

		Assert.Same(data, DataManager.Instance);
		foreach (FieldInfo field in typeof(DataManager).GetFields())
		{
			Assert.True(field.GetValue(data) != null, field.Name);
		}
		Assert.False(data.checkDiamondsTip("x"));
		data.addDiamondsTip("x");
		Assert.True(data.checkDiamondsTip("x"));
	}
}
