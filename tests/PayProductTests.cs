/*
 * Checks that getPrize gives the product's currency followed by its price in NGUI color tags, and
 * "The config is error" for an ios_id that is not in payList.
 */
using System.Collections.Generic;
using Xunit;

public class PayProductTests
{
	[Fact]
	public void GetPrizeShowsTheProductOrAConfigError()
	{
		GlobalTools.payList = new Dictionary<string, PayProduct>();
		GlobalTools.payList["gem60"] = new PayProduct() { itemId = "gem60", priceLocal = "CNY", getPrice = 6 };

		Assert.Equal("CNY [FFFF00]6[-]", PayProduct.getPrize(new pay_info() { ios_id = "gem60" }));
		Assert.Equal("The config is error", PayProduct.getPrize(new pay_info() { ios_id = "gem1" }));
	}
}
