/*
 * Checks that RoleData.init copies coin and exp into lastCoin and lastExp and maps balance, and
 * that an empty server_name falls back to a default name. Checks that initHeadPicture reads list
 * and list_ex, and empties the extra list when a message lacks it. Checks that the new-hero and
 * exchange-hero tests follow server_day.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using Xunit;

public class RoleDataTests
{
	[Fact]
	public void InitKeepsLastCoinAndExpAndMapsBalance()
	{
		// 5000000000 is too large for an int, so the mapper gives a long, and lastCoin must hold
		// all of it.
		RoleData role = JsonMapper.ToObject<RoleData>("""{"coin": 5000000000, "exp": 30, "server_name": "", "balance": {"time": 60, "coin": 100, "res": "3:101:2"}}""");
		role.init();
		Assert.Equal(5000000000, role.lastCoin);
		Assert.Equal(30, role.lastExp);
		Assert.Equal(100, role.balanceInfo.coin);
		Assert.Equal("3:101:2", role.balanceInfo.res);
		Assert.Equal("石之勇者一区", role.getSeverName());
		role.server_name = "二区";
		Assert.Equal("二区", role.getSeverName());
	}

	[Fact]
	public void InitHeadPictureReadsTheListsAndAMessageWithoutListEx()
	{
		RoleData role = new RoleData();
		role.initHeadPicture(JsonMapper.ToObject("""{"custom": 1, "list": [3, 5], "list_ex": ["a1"]}"""));
		Assert.Equal(1, role.custom);
		Assert.Equal(new List<int> { 3, 5 }, role.headPictureList);
		Assert.Equal(new List<string> { "a1" }, role.exheadPictureList);

		role.initHeadPicture(JsonMapper.ToObject("""{"custom": 0, "list": [7]}"""));
		Assert.Equal(new List<int> { 7 }, role.headPictureList);
		Assert.Empty(role.exheadPictureList);
	}

	[Fact]
	public void NewAndExchangeHeroesFollowTheServerDay()
	{
		CacheData cache = new GameObject("CacheData").AddComponent<CacheData>();
		cache.SettingInfo["summon_again_time"] = new setting_info() { value = "7" };
		RoleData role = new RoleData() { server_day = 9 };

		// checkNewHero is true for a hero whose server_day equals the role's 9, and false for 8
		// and for 0.
		Assert.True(role.checkNewHero(new hero_info() { server_day = 9 }));
		Assert.False(role.checkNewHero(new hero_info() { server_day = 8 }));
		Assert.False(role.checkNewHero(new hero_info() { server_day = 0 }));

		// With summon_again_time "7" and server day 9, a window that starts on day 1 and lasts 3
		// days matches, one that starts on day 3 does not, and a start of 0 gives false.
		Assert.True(role.checkExchangeHero(new hero_info() { exchange_start = 1, exchange_day = 3 }));
		Assert.False(role.checkExchangeHero(new hero_info() { exchange_start = 3, exchange_day = 3 }));
		Assert.False(role.checkExchangeHero(new hero_info() { exchange_start = 0, exchange_day = 3 }));
		//整周期的最后一天按周期长度算
		role.server_day = 14;
		Assert.True(role.checkExchangeHero(new hero_info() { exchange_start = 5, exchange_day = 3 }));
	}
}
