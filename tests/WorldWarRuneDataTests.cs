/*
 * Checks WorldWarRuneData, reached through DataManager.Instance. The fixture has three runes: ids
 * 1 and 2 of sysid 11, and id 3 of sysid 12 worn by hero 5. Heroes 5 and 6 have slot maps. The
 * tests cover lookups with the cached cpi and shape, counting free runes for upgrades, editing the
 * list, moving runes between hero slots, and tips for fighting heroes.
 */
using System.Collections;
using LitJson;
using UnityEngine;
using Xunit;

public class WorldWarRuneDataTests
{
	private WorldWarRuneData rune;

	/// <summary>
	/// xUnit builds this class anew for each test, so every test starts from this same fixture.
	/// </summary>
	public WorldWarRuneDataTests()
	{
		CacheData cache = new GameObject("CacheData").AddComponent<CacheData>();
		cache.WowRuneInfoList[11] = new wow_rune_info() { cpi = 100, shape = 1 };
		cache.WowRuneInfoList[12] = new wow_rune_info() { cpi = 200, shape = 2 };
		cache.WowRuneEvolutionList[1] = new wow_rune_evolution() { material_num = 1 };
		cache.WowRuneEvolutionList[2] = new wow_rune_evolution() { material_num = 2 };
		new GameObject("DataManager").AddComponent<DataManager>().clearAllData();
		rune = DataManager.Instance.worldwarrune;
		rune.InitRuneList(JsonMapper.ToObject("""{"list": [{"id": 1, "sysid": 11}, {"id": 2, "sysid": 11, "upgrade": 1}, {"id": 3, "sysid": 12, "heroid": 5, "upgrade": 2}]}"""));
		// A slot map goes from slot position to rune id: hero 5 has rune 1 in slot 1, and hero 6
		// has rune 3 in slot 2.
		rune.InitHeroRuneList(JsonMapper.ToObject("""{"list": {"5": {"slot": {"1": 1}}, "6": {"slot": {"2": 3}}}}"""));
	}

	[Fact]
	public void InitListsAndLookUpRunes()
	{
		// The workshop keeps the message's max and one WorkShopInfo for each listed slot.
		rune.InitWorkShop(JsonMapper.ToObject("""{"max": 3, "list": [{"slot": 1, "expire": 100, "done": 50, "type": 2}]}"""));
		Assert.Equal(3, rune.workShopMsg.max);
		Assert.Equal(50, ((WorldWarRuneData.WorkShopInfo)Assert.Single(rune.workShopList)).done);

		WorldWarRuneData.RuneInfo info = rune.GetRuneInfoById(3);
		Assert.Equal(200, info.cpi);
		Assert.Equal(2, info.shape);
		Assert.Null(rune.GetRuneInfoById(9));
		Assert.Equal("1", ((JsonData)rune.heroRuneHash[5])["1"].ToString());

		// Each property is keyed by its slot number as an int, so "1" becomes key 1.
		Hashtable pro = rune.GetRuneProHash(JsonMapper.ToObject("""{"1": {"prop": "atk", "value": 10, "quality": 3}}"""));
		Assert.Equal("atk", ((WorldWarRuneData.RunePro)pro[1]).prop);

		// The arguments 2, 3 and 4 each give their own offset; 5 has none and gives zero.
		Assert.Equal(new Vector3(0, -1, 0), rune.GetIconLocalPos(3));
		Assert.Equal(new Vector3(0, -11, 0), rune.GetIconLocalPos(2));
		Assert.Equal(new Vector3(0, 3, 0), rune.GetIconLocalPos(4));
		Assert.Equal(Vector3.zero, rune.GetIconLocalPos(5));
	}

	[Fact]
	public void CanUpgradeCountsTheFreeRunesOfTheSameKind()
	{
		// Runes 1 and 2 are both unworn runes of sysid 11. The only rune of sysid 12 is worn by
		// hero 5, so none of that kind is free.
		Assert.Equal(1, rune.GetRuneCanUseCount(11, 1));
		Assert.Equal(0, rune.GetRuneCanUseCount(12, 0));
		Assert.Equal(1, rune.GetRuneInfoById(1).canUpgrade);
		Assert.Equal(0, rune.GetRuneInfoById(2).canUpgrade);
		Assert.Equal(0, rune.GetRuneInfoById(3).canUpgrade);
	}

	[Fact]
	public void RefreshUpdateAndDeleteChangeTheRuneList()
	{
		rune.RefreshRuneList(JsonMapper.ToObject("""{"id": 2, "sysid": 11, "upgrade": 2}"""));
		Assert.Equal(2, ((WorldWarRuneData.RuneInfo)rune.runeList[1]).upgrade);

		rune.UpdateRuneList(3, JsonMapper.ToObject("""{"id": 3, "sysid": 12, "enchant": 4}"""));
		Assert.Equal(4, ((WorldWarRuneData.RuneInfo)rune.runeList[2]).enchant);
		// Id 4 is not in the list, so the update appends it, giving four runes.
		rune.UpdateRuneList(4, JsonMapper.ToObject("""{"id": 4, "sysid": 12}"""));
		Assert.Equal(4, rune.runeList.Count);

		rune.DeleteRuneById(1);
		Assert.Null(rune.GetRuneInfoById(1));
		Assert.Equal(3, rune.runeList.Count);
	}

	[Fact]
	public void RefreshHeroRuneHashTakesOffAndPutsOnRunes()
	{
		//英雄5的符文4换到英雄6，英雄6原来的符文3还给英雄5
		rune.RefreshHeroRuneHash(JsonMapper.ToObject("""{"type": 1, "heroid": 6, "pos": 2, "id": 4, "oldheroid": 5, "oldpos": 2, "oldid": 3}"""));
		Assert.Equal("4", ((JsonData)rune.heroRuneHash[6])["2"].ToString());
		Assert.Equal("3", ((JsonData)rune.heroRuneHash[5])["2"].ToString());

		// oldid 0 means nothing goes back to hero 5, so its slot 1 is emptied.
		rune.RefreshHeroRuneHash(JsonMapper.ToObject("""{"type": 1, "heroid": 6, "pos": 1, "id": 1, "oldheroid": 5, "oldpos": 1, "oldid": 0}"""));
		Assert.False(((IDictionary)rune.heroRuneHash[5]).Contains("1"));
		Assert.Equal("1", ((JsonData)rune.heroRuneHash[6])["1"].ToString());

		// Without old fields, the rune goes to hero 8, which had no slot map until now.
		rune.RefreshHeroRuneHash(JsonMapper.ToObject("""{"type": 1, "heroid": 8, "pos": 3, "id": 9}"""));
		Assert.Equal("9", ((JsonData)rune.heroRuneHash[8])["3"].ToString());

		// Type 2 takes the rune off slot 2 of hero 6.
		rune.RefreshHeroRuneHash(JsonMapper.ToObject("""{"type": 2, "heroid": 6, "pos": 2}"""));
		Assert.False(((IDictionary)rune.heroRuneHash[6]).Contains("2"));
	}

	[Fact]
	public void CheckRuneTipListTipsEmptySlotsThatAFreeRuneFits()
	{
		// Hero 8 has no slots filled, so slot 1 is tipped for it. Hero 5, whose slot 1 is filled,
		// gets no entry.
		DataManager.Instance.hero.fightList = new Hashtable();
		DataManager.Instance.hero.fightList[1] = new HeroInfo() { pid = 5 };
		DataManager.Instance.hero.fightList[2] = new HeroInfo() { pid = 8 };

		rune.CheckRuneTipList();
		Assert.False(rune.runeTipList.ContainsKey(5));
		Assert.Equal(new ArrayList() { 1 }, rune.runeTipList[8]);
	}
}
