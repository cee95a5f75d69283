/*
 * Holds one instance of each game feature's data model, plus the server lists and a table of
 * diamond tip flags, all of them created in clearAllData. Callers must run clearAllData before the
 * tip methods, because the tip table starts null and is only allocated there.
 */
using UnityEngine;
using System.Collections;

public class DataManager : UnitySingleton<DataManager>
{
	//玩家id
	public RoleData role;
	//背包
	public BagData bag;
	//招募
	public RecuitData recuit;
	//战斗
	public BattleData battle;
	//英雄
	public HeroData hero;
	//装备
	public EquipData equip;
	//精灵
	public MergyData mergy;
	//冒险
	public AdventureData adventure;
	//好友切磋
	public FirendFightData firendFight;
	//神秘商店
	public MysteryData mystery;
	//聊天
	public ChatData chat;
	//邮件
	public EmailData email;
	//商城
	public MallData mall;
	//好友
	public FirendData firend;
	//每日签到
	public SignInData signIn;
	//天梯
	public LadderData ladder;
	//竞技场
	public ArenaData arena;
	//任务
	public QuestData quest;
	//魔法塔
	public MagicData magic;
	//军团
	public LeagueData league;
	//军团战
	public LeagueWarData leagueWar;
	//招贤
	public CallData call;
	//活动
	public ActivityData activity;
	//收集
	public CollectData collect;
	//论坛
	public BBSData bbs;
	//探索
	public MazeData maze;
	//等级礼包
	public LevelGiftData levelGift;
	//vip
	public VipData vip;
	//骑士入侵
	public KnightData knight;
	//骑士对决
	public KnightDuelData knightDuel;
	//领地战
	public LandWarData landWar;
	//魔界试炼
	public WorldWarData worldWar;
	//魔界聊天
	public WorldWarChatData worldWarChat;
	//魔界符文
	public WorldWarRuneData worldwarrune;
    //魔界争霸
    public KingWarData kingwar;

	//所有的区服列表
	public ArrayList serverAllList;
	//玩家角色列表
	public ArrayList serverSelfList;
	//玩家BG列表
	public ArrayList serverBgList;

	//钻石tips提示
	private Hashtable diamondsTips;

	/// <summary>
	/// Replaces every list, every data model and the tip table with fresh empty instances, so
	/// nothing from the earlier session can be reached through these fields. A caller that kept an
	/// old reference still sees the old object.
	/// </summary>
	public void clearAllData()
	{
		this.serverAllList = new ArrayList();
		this.serverSelfList = new ArrayList();
		this.serverBgList = new ArrayList();
		this.role = new RoleData();
		this.bag = new BagData();
		this.recuit = new RecuitData();
		this.battle = new BattleData();
		this.hero = new HeroData();
		this.equip = new EquipData();
		this.mergy = new MergyData();
		//冒险
		this.adventure = new AdventureData();
		//好友切磋
		this.firendFight = new FirendFightData();
		//神秘商店
		this.mystery = new MysteryData();
		//聊天
		this.chat = new ChatData();
		//邮件
		this.email = new EmailData();
		//商城
		this.mall = new MallData();
		//好友
		this.firend = new FirendData();
		//每日签到
		this.signIn = new SignInData();
		//天梯
		this.ladder = new LadderData();
		//竞技场
		this.arena = new ArenaData();
		//任务
		this.quest = new QuestData();
		//魔法塔
		this.magic = new MagicData();
		//军团
		this.league = new LeagueData();
		//军团战
		this.leagueWar = new LeagueWarData();
		//招贤
		this.call = new CallData();
		//活动
		this.activity = new ActivityData();
		//收集
		this.collect = new CollectData();

		// Recreating the table here also clears every tip flag, so checkDiamondsTip returns false
		// again for each type until addDiamondsTip runs for it.
		this.diamondsTips = new Hashtable();
		this.bbs = new BBSData();
		this.maze = new MazeData();
		this.levelGift = new LevelGiftData();
		this.vip = new VipData();
		this.knight = new KnightData();
		this.knightDuel = new KnightDuelData();
		this.landWar = new LandWarData();
		this.worldWar = new WorldWarData();
		this.worldWarChat = new WorldWarChatData();
		this.worldwarrune = new WorldWarRuneData();
	    this.kingwar = new KingWarData();
    }

	//检查钻石提醒
	public bool checkDiamondsTip(string type)
	{
		// Hashtable gives null for a missing key, so a type that was never added returns false,
		// while a null type throws ArgumentNullException.
		if (this.diamondsTips[type] == null)
		{
			return false;
		}
		return true;
	}

	//增加钻石提醒
	public void addDiamondsTip(string type)
	{
		// The stored 1 is only a marker, since checkDiamondsTip tests for presence alone, and
		// adding the same type twice leaves a single entry.
		this.diamondsTips[type] = 1;
	}
}
