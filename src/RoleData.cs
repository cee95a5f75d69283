/*
 * Holds the role's profile, currencies, activity flags and red-dot markers as properties filled
 * from server JSON, plus a few helpers that work on them. init copies coin and exp into lastCoin
 * and lastExp, then converts the balance JSON into a BalanceInfo. initHeadPicture is fed
 * separately from a message carrying the head picture lists. The hero checks compare a hero's day
 * fields with server_day, and checkExchangeHero also reads the summon_again_time setting from the
 * cache.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class RoleData : BaseData
{
    public bool isGm { get; set; }
    public bool isSuper { get; set; }
    public string uid { get; set; }
    public string user_name { get; set; }
    public string role_name { get; set; }
    public string server_name { get; set; }
    public string zone_id { get; set; }
    public string zone_name { get; set; }
    public int quality { get; set; }
    public string mod { get; set; }
    public int svn { get; set; }
    public string icon { get; set; }
    public int level { get; set; }
    public int equip_level { get; set; }
    public int cpi { get; set; }
    public string union_id { get; set; }
    public int union_pos { get; set; }
    /// <summary>
    /// 是否双倍远征
    /// </summary>
    public int union_war_double { get; set; }
    public int union_point { get; set; }
    public int union_medal { get; set; }
    public int union_home { get; set; }
    public int union_invite { get; set; }//公会邀请红点
    public int union_apply { get; set; }//公会审核红点
    public int union_race { get; set; }//公会争霸状态


    public int exp { get; set; }
    public int vip_tips { get; set; }
    //上次记录
    public int lastExp { get; set; }
    public int vip { get; set; }
    public int gold { get; set; }
    public int ticket { get; set; }
    public long coin { get; set; }
    //记录上次数据，方便对比动画播放
    public long lastCoin { get; set; }
    public int gamepoint { get; set; }
    public int stamina { get; set; }
    public int buy_stamina { get; set; }
    public int reg_time { get; set; }
    public int status { get; set; }
    public int access { get; set; }
    public int master_id { get; set; }
    public int server_id { get; set; }
    public int server_time { get; set; }
    //合服的第几天
    public int server_day { get; set; }
    public int open_time { get; set; }
    public int fight_max { get; set; }
    public int merge_point { get; set; }
    public int hero_soul { get; set; }
    public int friendship { get; set; }
    public int courage_medal { get; set; }
    public int champion_medal { get; set; }
    public int league_point { get; set; }
    public int league_medal { get; set; }
    public int arena_point { get; set; }
    public int league_id { get; set; }
    public int email { get; set; }
    public int fnotify { get; set; }
    public int act7 { get; set; } // 7天活动 标志位.
    public int actCrazy7today;//疯狂7天单天红点
    public List<int> act7_allList = new List<int>();
    public int act7_open { get; set; }//疯狂7天单天红点
    public int act2 { get; set; } // 二周活动
    public int vip_gift { get; set; }
    public int act_meal { get; set; }
    public int act_target { get; set; } //目标活动，new为1
    public int act_active { get; set; }//活跃活动
    public int act_version { get; set; } //活动小红点
    public int act2award { get; set; } //烈焰活动红点2
    public int firstaward { get; set; }//首日活动红点
    public int act_rank { get; set; }//国内版冲榜
    public int league_gift { get; set; }
    public int league_pray { get; set; }
    public int league_boss { get; set; }
    public int league_donate { get; set; }    //公会捐献信物标志位(0:可以领取一次;1:已经领取)
    public int league_auto { get; set; } //公会每日自动开团
    public int glory { get; set; }  //军团战排名积分累计的总和
    public int glory_level { get; set; }//军团战官阶
    public int glory_get { get; set; }//军团战奖励领取记录[0]
    public int city_get { get; set; }
    public int friendwar { get; set; }
    public int ladder { get; set; }
    public int rich { get; set; }
    public int rich_maxid { get; set; }
    public int maze1 { get; set; }
    public int maze2 { get; set; }
    public int maze3 { get; set; }
    public int fbless { get; set; }
    public int signin { get; set; }
    public int act_countdown { get; set; }    //倒计时活动
    public int act_timelimit { get; set; }    //限时活动
    public int act_manygold { get; set; }
    public int act_crazy7 { get; set; }
    public int act_neko { get; set; }
    public int beta { get; set; }
    public int mgirl_type { get; set; }
    public int mgirl_tips { get; set; }
    public int act_forever { get; set; }
    public int act_special { get; set; }
    public int act_goldenhero { get; set; }
    public int act_redpacket { get; set; }
    public int act_share { get; set; }
    public int paymore { get; set; }
    public int payonce { get; set; }
    public int act_mall { get; set; }
    public int herobank { get; set; }
    public int act_mallsp { get; set; }
    public int luckcard { get; set; }
    public int collect_card { get; set; }
    public int act_update { get; set; }
    public int act_festival { get; set; }
    public int act_anniversary { get; set; }//周年庆
    public int qqvip { get; set; }
    public int qqvplus { get; set; }
    public int vote { get; set; }
    public string sign { get; set; }
    //累计使用改名卡的次数
    public int rename_num { get; set; }
    //是否修改过公会，0 or 1
    public int league_change { get; set; }
    /// <summary>
    /// Raw balance JSON, which only reaches balanceInfo when initBalance runs.
    /// </summary>
    public JsonData balance { get; set; }
    public BalanceInfo balanceInfo { get; set; }
    //当前服务器时间
    public int local_time { get; set; }
    //用于记录登录时的服务器时间
    public long record_server_time { get; set; }
    //召唤象征
    public int summon_soul { get; set; }
    public int redpacket { get; set; }
    //自定义头像是否开放
    public int custom { get; set; }
    public string channel { get; set; }
    //头像列表
    public List<int> headPictureList { get; set; }
    //额外的头像列表
    public List<string> exheadPictureList { get; set; }
    //国内版专有变量
    //水晶
    public int crystal { get; set; }
    //武侠联赛是否开放
    public int kingwar { get; set; }
    //进入武侠联赛ui的时间
    public int kingwar_open { get; set; }
    //签到活动红点
    public int act_goldsign { get; set; }
    //限时英雄活动
    public int act_herolimit { get; set; }
    //武侠联赛
    //每周进入联赛的次数
    public int arena_tips { get; set; }
    //荣誉点数
    public int arena_glory { get; set; }
    //大陆资源系统
    public int wood { get; set; }
    public int food { get; set; }
    public int iron { get; set; }
    public int rock { get; set; }
    //电国军演主题
    public int hinotama { get; set; }
    public int mizunotama { get; set; }
    public int kinotama { get; set; }
    public int wow_open { get; set; }//萌剧情
    public int is_dst { get; set; }
    public int yombo { get; set; }
    public int icon_ex { get; set; }
    public int share2 { get; set; }//日本分享
    public string alliance_id { get; set; }//联盟id

    #region 初始化
    public void init()
    {
        // Copying here makes the last values equal to the current ones right after loading, so a
        // later comparison starts from zero difference.
        lastCoin = coin;
        lastExp = exp;
        initBalance();
    }

    public void initBalance()
    {
        // When balance is null, balanceInfo keeps whatever it held before rather than being
        // cleared.
        if (balance != null)
            balanceInfo = json2info<BalanceInfo>(balance);
    }
    public void initHeadPicture(JsonData msg)
    {
        // custom and list are read without guards, so the message must carry both keys;
        // headPictureList is replaced on every call.
        custom = (int)msg["custom"];
        headPictureList = new List<int>();
        for (int i = 0; i < msg["list"].Count; i++)
        {
            int code = (int)msg["list"][i];
            headPictureList.Add(code);
        }
        // list_ex is optional. A KeyNotFoundException from reading it is swallowed, which leaves
        // exheadPictureList with the entries added so far, an empty list when the key is absent.
        try
        {
            exheadPictureList = new List<string>();
            for (int i = 0; i < msg["list_ex"].Count; i++)
            {
                string code = (string)msg["list_ex"][i];
                exheadPictureList.Add(code);
            }
        }
        catch (KeyNotFoundException)
        {
        }
    }
    #endregion

    #region 新手引导相关
    //是否是新英雄，
    public bool checkNewHero(hero_info hinfo)
    {
        // Returns true only when the hero's server_day is non-zero and equal to the role's
        // server_day. With a role server_day of 5, a hero day of 5 gives true, 4 fails the "+1 <="
        // test and 6 fails the ">" test.
        return !(hinfo.server_day == 0 || hinfo.server_day + 1 <= this.server_day || hinfo.server_day > this.server_day);
    }
    public bool checkExchangeHero(hero_info hinfo)//calculate if hero can be exchanged
    {
        // The cast expects this key to exist in Cache.SettingInfo, and its value is converted to
        // an int day count each time it is used.
        setting_info summonAgainTime = (setting_info)Cache.SettingInfo["summon_again_time"];
        // server_day is folded into a cycle of summon_again_time days, and a remainder of 0 counts
        // as the last day of the cycle rather than day 0.
        int cycleDay = this.server_day % Convert.ToInt32(summonAgainTime.value);
        // True when exchange_start is non-zero and the cycle day lies in [exchange_start,
        // exchange_start + exchange_day). With a 7-day cycle and server_day 14 the cycle day is 7,
        // so a hero with start 6 and 2 days qualifies, while one with start 5 and 2 days does not.
        return (hinfo.exchange_start != 0 && hinfo.exchange_start + hinfo.exchange_day > (cycleDay == 0 ? Convert.ToInt32(summonAgainTime.value) : cycleDay) && hinfo.exchange_start <= (cycleDay == 0 ? Convert.ToInt32(summonAgainTime.value) : cycleDay));
    }
    #endregion

    public string getSeverName()
    {
        // A null or empty server_name falls back to a fixed default name.
        if (!string.IsNullOrEmpty(this.server_name))
            return this.server_name;
        return "石之勇者一区";
    }

    /// <summary>
    /// Target of initBalance, converted from balance by json2info.
    /// </summary>
    public class BalanceInfo
    {
        public int time { get; set; }
        public long coin { get; set; }
        public long exp { get; set; }
        public long hero_exp { get; set; }//卡牌经验
        public int cpi { get; set; }
        public string res { get; set; }
    }
}
