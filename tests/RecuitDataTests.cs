/*
 * Checks that initHero keeps only list ids found in CacheData.HeroList. Also checks that a status
 * of 1 reads as recruited and 2 as kept, and that checkCanRecuit is false for a kept hero but true
 * for one absent from status or with no status at all.
 */
using LitJson;
using UnityEngine;
using Xunit;

public class RecuitDataTests
{
	[Fact]
	public void InitHeroSkipsUnknownHeroesAndStatusTellsRecuitedAndKept()
	{
		CacheData cache = new GameObject("CacheData").AddComponent<CacheData>();
		hero_info hero = new hero_info();
		cache.HeroList[101] = hero;
		RecuitData recuit = JsonMapper.ToObject<RecuitData>("""{"list": [101, 999], "status": {"101": 1, "102": 2}}""");

		recuit.initHero();
		Assert.Single(recuit.heroList);
		Assert.Same(hero, recuit.heroList[1]);

		Assert.True(recuit.isRecuit(101));
		Assert.False(recuit.isKeep(101));
		Assert.True(recuit.isKeep(102));
		Assert.False(recuit.checkCanRecuit(102));
		Assert.True(recuit.checkCanRecuit(103));
		Assert.True(new RecuitData().checkCanRecuit(101));
	}
}
