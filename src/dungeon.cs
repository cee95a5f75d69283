/// <summary>
/// A dungeon record with no members; the tests key instances by id in CacheData.DungeonList.
/// </summary>
public class dungeon
{
}
