/// <summary>
/// A quest record with no members; the tests key instances by quest id in CacheData.QuestInfoList.
/// </summary>
public class quest_info
{
}
