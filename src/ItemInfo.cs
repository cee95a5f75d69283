/// <summary>
/// Item record of baseId, count num and prams; the factory leaves prams null.
/// </summary>
public class ItemInfo
{
	//物品静态ID
	public string baseId;
	public long num;
	public string prams;

	public static ItemInfo createItemInfoByBaseId(string baseId, long num)
	{
		return new ItemInfo() { baseId = baseId, num = num };
	}
}
