/*
 * Keeps the client's copy of rune state from server JSON: workshop slots, owned runes, and which
 * rune sits in each hero slot. The Init methods rebuild runeList, workShopList and heroRuneHash
 * from full messages. RefreshRuneList, UpdateRuneList, DeleteRuneById and RefreshHeroRuneHash
 * patch them from single-item messages. Rune stats come from static tables in BaseData.Cache,
 * keyed by sysid. After updates and deletes, CheckRuneTipList recomputes which empty slots of
 * fighting heroes could take an unequipped rune of matching shape.
 */
using UnityEngine;
using System;
using System.Collections;
using LitJson;
using System.Collections.Generic;

public class WorldWarRuneData : BaseData
{
	public class WorkShopMsg
	{
		public int max { get; set; }
		//消息
		public JsonData list { get; set; }
	}

	public class WorkShopInfo
	{
		//索引
		public int slot { get; set; }
		//过期时间
		public int expire { get; set; }
		//完成时间
		public int done { get; set; }
		public int type { get; set; }
	}

	public class RuneMsg
	{
		//消息
		public JsonData list { get; set; }
	}

	public class RuneInfo
	{
		/// <summary>
		/// The static rune row is looked up by sysid on every access, so cpi and shape reflect the
		/// table rather than anything in the JSON.
		/// </summary>
		public wow_rune_info _info
		{
			get { return (wow_rune_info)BaseData.Cache.WowRuneInfoList[this.sysid]; }
		}
		//符文唯一
		public int id { get; set; }
		//符文静态ID
		public int sysid { get; set; }
		//升级级别
		public int upgrade { get; set; }
		//附魔级别
		public int enchant { get; set; }
		//英雄ID  0表示未装备
		public int heroid { get; set; }
		//品质选中信息
		public JsonData pro_ex { get; set; }
		//升级选中
		public bool devSelect { get; set; }
		//分解使用
		public bool decSelect { get; set; }
		//战斗力
		public int cpi 
		{
			get
			{
				return _info.cpi;
			}
		}
		//对应类型
		public int shape
		{
			get
			{
				return _info.shape;
			}
		}
		//进化所得CCR
		public int ccr { get; set; }
		//是否可升级
		public int canUpgrade
		{
			// Returns 1 when other unequipped runes with the same sysid number at least what the
			// next evolution step needs, and 0 otherwise. Level 0 reads evolution row 1, a level n
			// below the table count reads row n+1, and at or past the count the result is forced
			// to 0. Example: upgrade 2 with row 3 needing 3 and four spare copies gives 1; a
			// five-row table with upgrade 5 gives 0.
			get
			{
				int curCount = BaseData.Data.worldwarrune.GetRuneCanUseCount(this.sysid, this.id);
				int needCount = 0;
				int value = 1;
				int upgradeCount = BaseData.Cache.WowRuneEvolutionList.Count;
				if(upgrade == 0)
				{
					wow_rune_evolution evo = (wow_rune_evolution)BaseData.Cache.WowRuneEvolutionList[1];
					needCount = evo.material_num;
				}
				else if(upgrade < upgradeCount)
				{
					wow_rune_evolution evo = (wow_rune_evolution)BaseData.Cache.WowRuneEvolutionList[upgrade + 1];
					needCount = evo.material_num;
				}
				else
				{
					curCount = 0;
					needCount = 1;
				}
				if(curCount >= needCount)
				{
					value = 1;
				}
				else
				{
					value = 0;
				}
				return value;
			}
		}
	}

	public class RunePro
	{
		public string prop { get; set; }
		public int value { get; set; }
		//品质
		public int quality { get; set; }
	}

	public class HeroRuneMsg
	{
		public JsonData list { get; set; }
	}

	public class HeroRuneInfo
	{
		public JsonData slot { get; set; }
	}

	public class SetRuneInfo
	{
		public int type { get; set; }
		public int heroid { get; set; }
		public int pos { get; set; }
		public int id { get; set; }
		public int oldheroid { get; set; }
		public int oldpos { get; set; }
		public int oldid { get; set; }
	}

	public WorkShopMsg workShopMsg;
	public RuneMsg runemsg;
	public ArrayList heroRuneList;
	public HeroRuneMsg heroRuneMsg;
	public Hashtable heroRuneHash;
	public SetRuneInfo setRuneInfo;
	//提示信息
	public Dictionary<int, ArrayList> runeTipList;

	public WorldWarRuneData()
	{
	}

	public ArrayList workShopList { get; set; }
	public ArrayList runeList { get; set; }

	public void InitWorkShop(JsonData msg)
	{
		this.workShopList = new ArrayList();
		this.workShopMsg = json2info<WorkShopMsg>(msg);
		if (this.workShopMsg.list != null)
		{
			for (int i = 0; i < this.workShopMsg.list.Count; i++)
			{
				WorkShopInfo _workShopInfo = json2info<WorkShopInfo>(this.workShopMsg.list[i]);
				this.workShopList.Add(_workShopInfo);
			}
		}
	}

	public void InitRuneList(JsonData msg)
	{
		this.runeList = new ArrayList();
		this.runemsg = json2info<RuneMsg>(msg);
		if (this.runemsg.list != null)
		{
			for (int i = 0; i < this.runemsg.list.Count; i++)
			{
				RuneInfo _runeInfo = json2info<RuneInfo>(this.runemsg.list[i]);
				this.runeList.Add(_runeInfo);
			}
		}
	}

	public void InitHeroRuneList(JsonData msg)
	{
		this.heroRuneHash = new Hashtable();
		this.heroRuneMsg = json2info<HeroRuneMsg>(msg);
		if (this.heroRuneMsg.list != null)
		{
			IDictionary dic = this.heroRuneMsg.list;
			IDictionaryEnumerator ide = dic.GetEnumerator();
			while(ide.MoveNext())
			{
				// Hero ids arrive as JSON object keys, so they are converted to int. Each hero id
				// maps to that hero's slot object, whose keys are slot numbers as strings and
				// whose values are rune ids.
				int key = Convert.ToInt32(ide.Key.ToString());
				JsonData slot = this.heroRuneMsg.list[ide.Key.ToString()]["slot"];
				this.heroRuneHash.Add(key, slot);
			}
		}
	}

	public RuneInfo GetRuneInfoById(int id)
	{
		RuneInfo _runeInfo = null;
		if(this.runeList == null)
		{
			return null;
		}
		for(int i = 0; i < this.runeList.Count; i++)
		{
			RuneInfo _tempInfo = (RuneInfo)this.runeList[i];
			if(_tempInfo.id == id)
			{
				_runeInfo = _tempInfo;
				break;
			}
		}
		return _runeInfo;
	}

	public Hashtable GetRuneProHash(JsonData msg)
	{
		Hashtable hash = new Hashtable();
		IDictionary dic = msg;
		IDictionaryEnumerator ide = dic.GetEnumerator();
		while(ide.MoveNext())
		{
			// Keys must be numeric strings, since Convert.ToInt32 throws on anything else.
			// Hashtable.Add also throws when two keys convert to the same number, such as "1" and
			// "01".
			int key = Convert.ToInt32(ide.Key.ToString());
			RunePro _runePro = json2info<RunePro>(msg[ide.Key.ToString()]);
			hash.Add(key, _runePro);
		}
		return hash;
	}

	public void RefreshRuneList(JsonData msg)
	{
		if (this.runeList == null)
		{
			return;
		}
		RuneInfo _runeInfo = json2info<RuneInfo>(msg);
		for (int i = 0; i < this.runeList.Count; i++)
		{
			RuneInfo _tempInfo = (RuneInfo)this.runeList[i];
			if (_tempInfo.id == _runeInfo.id)
			{
				// Inserting the new object at i pushes the old one to i+1, and Remove then drops
				// the old object by reference, so the rune keeps its position. An id that is not
				// in the list is ignored.
				this.runeList.Insert(i, _runeInfo);
				this.runeList.Remove(_tempInfo);
				break;
			}
		}
	}

	public void DeleteRuneById(int id)
	{
		// Requires runeList to be set. Only the first rune with this id is removed, and then the
		// tip list is rebuilt.
		for(int i = 0; i < this.runeList.Count; i ++)
		{
			RuneInfo _tempInfo = (RuneInfo)this.runeList[i];
			if(_tempInfo.id == id)
			{
				this.runeList.Remove(_tempInfo);
				break;
			}
		}
		CheckRuneTipList();
	}

	/// <summary>
	/// Replaces the rune that matches the id argument, not the id inside msg. When nothing matches,
	/// the rune from msg is appended.
	/// </summary>
	public void UpdateRuneList(int id, JsonData msg)
	{
		RuneInfo newInfo = json2info<RuneInfo>(msg);
		bool isAdd = false;
		for (int i = 0; i < this.runeList.Count; i++)
		{
			RuneInfo info = (RuneInfo)this.runeList[i];
			if (info != null)
			{
				if (info.id == id)
				{
					isAdd = true;
					this.runeList[i] = newInfo;
					break;
				}
			}
		}
		//如果原来没有则添加
		if(isAdd == false)
		{
			this.runeList.Add(newInfo);
		}
		CheckRuneTipList();
	}

	public void RefreshHeroRuneHash(JsonData msg)
	{
		SetRuneInfo runeInfo = json2info<SetRuneInfo>(msg);
		if (this.heroRuneHash == null)
		{
			return;
		}
		// Type 2 removes the rune at pos from the given hero's slot object. Any other type moves a
		// rune: the old hero's slot at oldpos gets oldid, or is cleared when oldid is 0, and the
		// new hero's slot at pos gets id. The loop stops once both heroes are handled, and an
		// oldheroid of 0 counts as already handled.
		if (runeInfo.type == 2)
		{
			IDictionaryEnumerator i_enum = this.heroRuneHash.GetEnumerator();
			while(i_enum.MoveNext())
			{
				if(Convert.ToInt32(i_enum.Key.ToString()) == runeInfo.heroid)
				{
					IDictionary slots = (JsonData)i_enum.Value;
					if (slots.Contains(runeInfo.pos.ToString()))
					{
						slots.Remove(runeInfo.pos.ToString());
					}
				}
			}
		}
		else
		{
			IDictionaryEnumerator i_enum = this.heroRuneHash.GetEnumerator();
			bool isUpdateNew = false;
			bool isUpdateOld = runeInfo.oldheroid == 0;
			while (i_enum.MoveNext())
			{
				//去除就的  负责进入下一个层
				if (Convert.ToInt32(i_enum.Key.ToString()) == runeInfo.oldheroid)
				{
					isUpdateOld = true;
					IDictionary slots = (JsonData)i_enum.Value;
					if (slots.Contains(runeInfo.pos.ToString()))
					{
						if (runeInfo.oldid != 0)
						{
							slots[runeInfo.oldpos.ToString()] = runeInfo.oldid;
						}
						else
						{
							slots.Remove(runeInfo.oldpos.ToString());
						}
					}
					else
					{
						if (runeInfo.oldid != 0)
						{
							slots.Add(runeInfo.oldpos.ToString(), runeInfo.oldid);
						}
					}
				}
				//去除新的，不存在下一个英雄，直接是新英雄
				if (isUpdateNew == true && isUpdateOld == true)
				{
					break;
				}
				if (this.heroRuneHash.Contains(runeInfo.heroid) == false)
				{
					isUpdateNew = true;
				}
				else
				{
					if (isUpdateNew == true && isUpdateOld == true)
					{
						break;
					}
					//添加新的位置
					if (Convert.ToInt32(i_enum.Key.ToString()) == runeInfo.heroid)
					{
						isUpdateNew = true;
						IDictionary slots = (JsonData)i_enum.Value;
						if (slots.Contains(runeInfo.pos.ToString()))
						{
							slots[runeInfo.pos.ToString()] = runeInfo.id;
						}
						else
						{
							slots.Add(runeInfo.pos.ToString(), runeInfo.id);
						}
					}
					if (isUpdateNew == true && isUpdateOld == true)
					{
						break;
					}
				}
			}
			// A hero with no entry yet gets a new slot object holding only this rune; for example,
			// hero 12, pos 3, id 77 gives {"3": 77}.
			if(this.heroRuneHash.Contains(runeInfo.heroid) == false)
			{
				JsonData slot = new JsonData();
				slot[runeInfo.pos.ToString()] = runeInfo.id;
				this.heroRuneHash.Add(runeInfo.heroid, slot);
			}
		}
	}

	public Vector3 GetIconLocalPos(int shape)
	{
		// Shapes 1 and 3 share one offset, and shapes outside 1 to 4 get no offset.
		switch(shape)
		{
			case 1:
			case 3:
				return new Vector3(0, -1, 0);
			case 2:
				return new Vector3(0, -11, 0);
			case 4:
				return new Vector3(0, 3, 0);
			default:
				return Vector3.zero;
		}
	}

	public int GetRuneCanUseCount(int sysid, int id)
	{
		int count = 0;
		for(int i = 0; i < this.runeList.Count; i ++)
		{
			RuneInfo info = (RuneInfo)this.runeList[i];
			// Counts runes of the same static type that no hero has equipped, leaving out the rune
			// with the given id.
			if(info.sysid == sysid && info.heroid == 0 && info.id != id)
			{
				count ++;
			}
		}
		return count;
	}

	public void CheckRuneTipList()
	{
		// The map is rebuilt from scratch on each call, so it stays empty while hero, slot or rune
		// data is not loaded.
		this.runeTipList = new Dictionary<int, ArrayList>();
		if (BaseData.Data.hero.fightList == null)
		{
			return;
		}
		if (this.heroRuneHash == null)
		{
			return;
		}
		if (this.runeList == null)
		{
			return;
		}
		foreach(DictionaryEntry entry in BaseData.Data.hero.fightList)
		{
			HeroInfo hero = (HeroInfo)entry.Value;
			//英雄未装备过符文
			if (this.heroRuneHash.Contains(hero.pid) == false)
			{
				ArrayList array = new ArrayList();
				// Slots 1 to 4 are checked. A slot qualifies when any unequipped rune has that
				// shape, and a hero is listed only when at least one slot qualifies.
				for (int i = 1; i < 5; i++)
				{
					if (GetCanEquip(i))
					{
						array.Add(i);
					}
				}
				if (array.Count > 0)
				{
					this.runeTipList.Add(hero.pid, array);
				}
			}
			else
			{
				JsonData heroSlots = (JsonData)BaseData.Data.worldwarrune.heroRuneHash[hero.pid];
				ArrayList array = new ArrayList();
				for (int i = 1; i < 5; i++)
				{
					// Only empty slots are checked here, so a slot that already holds a rune is
					// never suggested.
					if (((IDictionary)heroSlots).Contains(i.ToString()) == false)
					{
						//未装备，检测是否有相应的符文可以装备
						if (GetCanEquip(i))
						{
							array.Add(i);
						}
					}
				}
				if (array.Count > 0)
				{
					this.runeTipList.Add(hero.pid, array);
				}
			}
		}
	}

	private bool GetCanEquip(int slot)
	{
		bool result = false;
		for(int i = 0; i < this.runeList.Count; i ++)
		{
			RuneInfo _runeInfo = (RuneInfo)this.runeList[i];
			if(_runeInfo._info.shape == slot && _runeInfo.heroid == 0)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Reports whether any rune of the same shape has a higher cpi than info, whether or not that
	/// rune is equipped.
	/// </summary>
	private bool GetCanEquip(RuneInfo info)
	{
		bool result = false;
		for (int i = 0; i < this.runeList.Count; i++)
		{
			RuneInfo _runeInfo = (RuneInfo)this.runeList[i];
			if (_runeInfo._info.shape == info.shape && _runeInfo._info.cpi > info._info.cpi)
			{
				result = true;
				break;
			}
		}
		return result;
	}
}
