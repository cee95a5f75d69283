/*
 * Checks that HeroInfo.baseInfo follows sysid into CacheData.HeroList and is null for an unknown
 * id, and that wake_level 12 with star_step 3 gives a getWakeLevel() of 2.
 */
using LitJson;
using UnityEngine;
using Xunit;

public class HeroInfoTests
{
	[Fact]
	public void SysidFindsTheBaseInfoAndWakeLevelCountsFromTheStar()
	{
		CacheData cache = new GameObject("CacheData").AddComponent<CacheData>();
		hero_info baseInfo = new hero_info();
		cache.HeroList[101] = baseInfo;

		HeroInfo hero = JsonMapper.ToObject<HeroInfo>("""{"pid": 5, "sysid": 101, "wake_level": 12, "star_step": 3, "rune_suit": {"1": 2}}""");
		Assert.Same(baseInfo, hero.baseInfo);
		Assert.Equal(2, hero.getWakeLevel());

		hero.sysid = 999;
		Assert.Null(hero.baseInfo);
	}
}
