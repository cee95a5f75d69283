/*
 * Holds one hero's stats and progression values, and setting sysid also looks up that hero's
 * record in CacheData and stores it in baseInfo. Assigning sysid is the only path in this class
 * that calls initHero. So baseInfo stays unset until sysid is assigned (or initHero is called
 * directly) while CacheData.Instance exists.
 */
using LitJson;

public class HeroInfo
{
    /// <summary>
    /// Filled by initHero from CacheData.Instance.HeroList; if CacheData.Instance is null, it keeps
    /// whatever value it had before.
    /// </summary>
    public hero_info baseInfo;
    private int _sysid;
    public int level { get; set; }
    public int level_max { get; set; }
    public int pid { get; set; }

    public int sysid
    {
        get { return _sysid; }
        set
        {
            _sysid = value;
            // The lookup runs on every assignment, even when the same id is assigned again.
            initHero(value);
        }
    }

    public string name { get; set; }
    public string mod { get; set; }
    public long exp { get; set; }
    public long expLast { get; set; }
    public int quality { get; set; }
    public int hp { get; set; }
    public int atk { get; set; }
    public int def { get; set; }
    public int crit { get; set; }
    public int tenacity { get; set; }
    public int hit { get; set; }
    public int dodge { get; set; }
    public int speed { get; set; }
    public int master { get; set; }

    public int pos { get; set; }
    public int cpi { get; set; }
    public int star_step { get; set; }
    public int wake_level { get; set; }
    public int wake_cpi { get; set; }
    public int skill_cpi { get; set; }
    public int wake_id { get; set; }
    public int position { get; set; }
    public int upgrade_id { get; set; }
    public int upgrade_level { get; set; }
    public int upgrade_cpi { get; set; }
    public int upgrade_next_cpi { get; set; }
    public int skill_level { get; set; }
    public int level_cpi { get; set; }
    public int level_next_cpi { get; set; }
    public int add_max_level { get; set; }
    public int open_skill { get; set; }
    public int level_bonus { get; set; }     //满级额外属性
    public int level_bonus_cpi { get; set; }
    //神装信息
    public int gem_wake { get; set; }
    public int gem_level { get; set; }
    public int gem_cpi { get; set; }
    //符文信息
    public int rune_cpi { get; set; }
    public JsonData rune_suit { get; set; }
    
    public void initHero(int id)
    {
        if (CacheData.Instance != null)
            baseInfo = (hero_info)CacheData.Instance.HeroList[id];

        // This only logs, so callers must still cope with a null baseInfo.
        if (baseInfo == null)
            Debuger.Log("请检查缓存 hero_info->" + id);
    }
    /// <summary>
    /// 根据星级转换成展示的技能觉醒等级
    /// </summary>
    /// <returns></returns>
    public int getWakeLevel()
    {
        // Each star step beyond the first takes off five levels: wake_level 12 at star_step 3
        // gives 12 - 10 = 2, and at star_step 1 the value comes back unchanged. There is no
        // clamping, so the result goes negative when wake_level is below (star_step - 1) * 5.
        return wake_level - ((star_step - 1) * 5);
    }
}
