/*
 * Checks ResInfo's colon-separated "type:key:num" format with an optional fourth rate part. A num
 * such as "1-10" gives num 1 and keeps the range in prams. A two-part string takes its first part
 * as key and leaves type 0. Semicolon lists skip empty parts. res2item gives null for non-item
 * types and for null.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;

public class ResInfoTests
{
	[Fact]
	public void ParseReadsTypeKeyNumRangeAndRate()
	{
		ResInfo info = ResInfo.str2info("3:101:5");
		Assert.Equal(ResInfo.TYPE_ITEM, info.type);
		Assert.Equal("101", info.key);
		Assert.Equal("5", info.numStr);
		Assert.Null(info.prams);

		ResInfo range = ResInfo.str2info("6:level:1-10");
		Assert.Equal(1, range.num);
		Assert.Equal("1-10", range.prams);

		ResInfo rate = ResInfo.str2info("1:coin:100:30");
		Assert.Equal(30, rate.rate);
		ResInfo copy = rate.clone();
		Assert.NotSame(rate, copy);
		Assert.Equal(100, copy.num);
		Assert.Equal(30, copy.rate);

		ResInfo shortInfo = new ResInfo();
		shortInfo.parse("gold:1");
		Assert.Equal("gold", shortInfo.key);
		Assert.Equal(0, shortInfo.type);
	}

	[Fact]
	public void StringsTurnIntoListsOfResAndItems()
	{
		Assert.Equal(2, ResInfo.str2list("3:101:5;;1:coin:100").Count);
		Assert.Empty(ResInfo.str2list(""));

		ItemInfo item = ResInfo.res2item(ResInfo.str2info("3:101:5"));
		Assert.Equal("101", item.baseId);
		Assert.Equal(5, item.num);
		Assert.Null(ResInfo.res2item(ResInfo.str2info("1:coin:100")));
		Assert.Null(ResInfo.res2item(null));
		Assert.Equal("1-3", ResInfo.str2item("3:101:1-3").prams);

		List<ItemInfo> items = ResInfo.str2itemList("3:101:5;3:102:1");
		Assert.Equal("102", items[1].baseId);

		// str2List keeps item entries as ItemInfo and all other types as ResInfo.
		ArrayList list = ResInfo.str2List("3:101:5;1:coin:100");
		Assert.IsType<ItemInfo>(list[0]);
		Assert.Equal("coin", ((ResInfo)list[1]).key);
	}
}
