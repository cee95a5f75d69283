/*
 * Checks that MysteryData.init resolves id to its dungeon through CacheData.DungeonList, turns
 * each colon-separated cell of list into a dungeon_event, and reads block ids for checkBlock. Also
 * checks that initAutoInfo turns each run entry into an AutoList with its point and res.
 */
using LitJson;
using UnityEngine;
using Xunit;

public class MysteryDataTests
{
	private CacheData cache = new GameObject("CacheData").AddComponent<CacheData>();

	[Fact]
	public void InitTurnsEachCellIntoItsEvent()
	{
		dungeon floor = new dungeon();
		cache.DungeonList[4] = floor;
		dungeon_event monster = new dungeon_event() { id = 7, item = "3:101:1", trigger = 1, level = "1" };
		cache.DungeonEventList[7] = monster;
		// As the asserts read these cells: "1:gold" gives id 1 with item gold; "3:7:2:5" copies
		// cached event 7 with trigger 2 and level "5"; "3:7" keeps trigger 1; "2:7" gives id 2
		// with event 7's item; "9:x" gives item x; "" and null give empty events.
		MysteryData mystery = JsonMapper.ToObject<MysteryData>("""{"id": 4, "list": ["1:gold", "3:7:2:5", "3:7", "2:7", "3:7:4", "9:x", "", null], "block": [3, 6]}""");

		mystery.init();
		Assert.Same(floor, mystery.now);
		dungeon_event gold = (dungeon_event)mystery.eventList[0];
		Assert.Equal(1, gold.id);
		Assert.Equal("gold", gold.item);
		dungeon_event copy = (dungeon_event)mystery.eventList[1];
		Assert.NotSame(monster, copy);
		Assert.Equal(7, copy.id);
		Assert.Equal("3:101:1", copy.item);
		Assert.Equal(2, copy.trigger);
		Assert.Equal("5", copy.level);
		Assert.Equal(1, ((dungeon_event)mystery.eventList[2]).trigger);
		dungeon_event chest = (dungeon_event)mystery.eventList[3];
		Assert.Equal(2, chest.id);
		Assert.Equal("3:101:1", chest.item);
		// The cached event keeps id 7, so init changes copies and never the event in
		// DungeonEventList.
		Assert.Equal(7, monster.id);
		dungeon_event noLevel = (dungeon_event)mystery.eventList[4];
		Assert.Equal(4, noLevel.trigger);
		Assert.Equal("1", noLevel.level);
		Assert.Equal("x", ((dungeon_event)mystery.eventList[5]).item);
		Assert.Equal(0, ((dungeon_event)mystery.eventList[6]).id);
		Assert.Equal(0, ((dungeon_event)mystery.eventList[7]).id);

		Assert.True(mystery.checkBlock(3));
		Assert.False(mystery.checkBlock(4));
	}

	[Fact]
	public void InitAutoInfoReadsTheRun()
	{
		MysteryData mystery = JsonMapper.ToObject<MysteryData>("""{"run": [{"point": 2, "res": "3:101:1"}, {"point": 5, "res": ""}]}""");
		mystery.initAutoInfo();
		Assert.Equal(2, mystery.autoList.Count);
		MysteryData.AutoList first = (MysteryData.AutoList)mystery.autoList[0];
		Assert.Equal(2, first.point);
		Assert.Equal("3:101:1", first.res);
	}
}
