/*
 * Checks QuestData's done count. init counts quests with state 1. updateQuest replaces the quest
 * named by id with nextid and recounts it by the new state. An update with nextid 0 leaves
 * doneCount 0 and getDoneQuest null.
 */
using LitJson;
using UnityEngine;
using Xunit;

public class QuestDataTests
{
	private CacheData cache = new GameObject("CacheData").AddComponent<CacheData>();

	/// <summary>
	/// Fills QuestInfoList for ids 1 to 3, the ids that the JSON lists and nextid values use.
	/// </summary>
	public QuestDataTests()
	{
		for (int id = 1; id <= 3; id++)
		{
			cache.QuestInfoList[id] = new quest_info();
		}
	}

	[Fact]
	public void InitCountsDoneQuestsAndUpdateQuestMovesToTheNextOne()
	{
		QuestData quest = JsonMapper.ToObject<QuestData>("""{"list": {"1": {"state": 1, "num": 3, "max": 3}, "2": {"state": 0, "num": 0, "max": 5}}}""");
		quest.init();
		Assert.Equal(2, quest.questList.Count);
		Assert.Equal(1, quest.doneCount);
		Assert.Same(cache.QuestInfoList[1], quest.getDoneQuest().info);

		// Quest 2 (state 0) becomes quest 3 with state 1, so the done count goes from 1 to 2.
		QuestData.QuestInfo next = quest.updateQuest(JsonMapper.ToObject("""{"id": 2, "nextid": 3, "state": 1}"""));
		Assert.Equal(3, next.id);
		Assert.False(quest.questList.Contains(2));
		Assert.Same(next, quest.questList[3]);
		Assert.Equal(2, quest.doneCount);
	}

	[Fact]
	public void UpdateQuestRecountsAnUndoneQuestAndResetsAtTheLastOne()
	{
		QuestData quest = JsonMapper.ToObject<QuestData>("""{"list": {"1": {"state": 1}, "2": {"state": 1}}}""");
		quest.init();
		Assert.Equal(2, quest.doneCount);

		quest.updateQuest(JsonMapper.ToObject("""{"id": 1, "nextid": 3, "state": 0}"""));
		Assert.Equal(1, quest.doneCount);

		quest.updateQuest(JsonMapper.ToObject("""{"id": 2, "nextid": 0, "state": 1}"""));
		Assert.Equal(0, quest.doneCount);
		Assert.Null(quest.getDoneQuest());
	}
}
