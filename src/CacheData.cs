using System.Collections;

public class CacheData : UnitySingleton<CacheData>
{
	//英雄 hero_info
	public Hashtable HeroList = new Hashtable();
	//副本 dungeon
	public Hashtable DungeonList = new Hashtable();
	//副本事件 dungeon_event
	public Hashtable DungeonEventList = new Hashtable();
	//任务 quest_info
	public Hashtable QuestInfoList = new Hashtable();
	//配置 setting_info
	public Hashtable SettingInfo = new Hashtable();
	//魔界符文 wow_rune_info
	public Hashtable WowRuneInfoList = new Hashtable();
	//魔界符文升级 wow_rune_evolution
	public Hashtable WowRuneEvolutionList = new Hashtable();
}
