/*
 * Holds progress state for a dungeon run and turns the raw JSON arrays it receives into structures
 * the game reads. init looks up the dungeon definition by id in the shared cache. It then builds
 * eventList with one dungeon_event per entry of list and fills blockList from block. initAutoInfo
 * separately converts run into AutoList entries. init has to run before checkBlock, because
 * blockList is only created in init.
 */
using System;
using System.Collections;
using LitJson;

public class MysteryData : BaseData
{
    public int id { get; set; }
    public int maxid { get; set; }
    public int num { get; set; }
    public int total { get; set; }
    public int position { get; set; }
    public int oldposition { get; set; }
    public int step { get; set; }
    public int auto { get; set; }
    public int point { get; set; }
    public int done { get; set; }
    public int finish { get; set; }
    public int first { get; set; }
    public int expireTime { get; set; }
    public int state { get; set; }
    public string give { get; set; }
    public JsonData[] list { get; set; }
    public JsonData[] block { get; set; }
    public JsonData[] run { get; set; }
    public JsonData effect { get; set; }
    public dungeon now;
    /// <summary>
    /// Holds one dungeon_event per entry of list, in the same order, so an index into list is also
    /// an index here; empty slots hold an event with id 0.
    /// </summary>
    public ArrayList eventList;
    public ArrayList autoList;
    public Hashtable blockList;
    public class AutoList
    {
        public int point { get; set; }
        public string res { get; set; }
    }
    public int payUsed { get; set; }

    //引导特殊逻辑
    public bool isGuide;
    public int nowGuide;//已进行的步数

    public void init()
    {
        now = (dungeon)BaseData.Cache.DungeonList[id];

        eventList = new ArrayList();
        blockList = new Hashtable();
        int len = list.Length;
        for (int i = 0; i < len; i++)
        {
            string str = list[i] != null ? list[i].ToString() : null;
            dungeon_event eventInfo = null;

            // Each non-empty entry has the form code:param[:trigger[:level]], and it needs at
            // least two parts because arr[1] is read whatever the code.
            if (!string.IsNullOrEmpty(str))
            {
                string[] arr = StringUtil.Split(str, ":");
                string eventid = arr[0];
                string paramStr = arr[1];
                switch (eventid)
                {
                    case "1":
                        eventInfo = new dungeon_event() { id = 1, item = paramStr };
                        break;
                    case "3":
                        // Code 3 copies every public property of the cached event stored under
                        // param onto a fresh instance through reflection, then sets trigger and,
                        // when given, level; for "3:12:1:5" the result is a copy of event 12 with
                        // trigger 1 and level "5".
                        eventInfo = new dungeon_event();
                        dungeon_event info = (dungeon_event)BaseData.Cache.DungeonEventList[Convert.ToInt32(paramStr)];
                        System.Reflection.PropertyInfo[] properties = info.GetType().GetProperties();
                        for (int j = 0; j < properties.Length; j++)
                        {
                            System.Reflection.PropertyInfo pif = eventInfo.GetType().GetProperty(properties[j].Name);
                            pif.SetValue(eventInfo, properties[j].GetValue(info, null), null);
                        }
                        if (arr.Length > 2)
                        {
                            eventInfo.trigger = Convert.ToInt32(arr[2]);
                            eventInfo.level = arr.Length > 3 ? arr[3] : eventInfo.level;
                        }

                        break;
                    case "2":
                        // Code 2 takes a clone of the cached event and then forces its id to 2.
                        eventInfo = ((dungeon_event)BaseData.Cache.DungeonEventList[Convert.ToInt32(paramStr)]).clone();
                        eventInfo.id = 2;
                        break;
                    default:
                        eventInfo = new dungeon_event() { id = 1, item = paramStr };
                        break;
                }
            }
            else
            {
                eventInfo = new dungeon_event() { id = 0 };
            }
            eventList.Add(eventInfo);
        }

        len = block.Length;
        for (int j = 0; j < len; j++)
        {
            // Keys are the string form of each block entry, and Hashtable.Add throws on a
            // duplicate entry.
            blockList.Add(block[j].ToString(), true);
        }
    }

    public bool checkBlock(int pos)
    {
        // pos is turned into its decimal text, so position 7 matches only a key "7".
        return blockList.Contains(pos + string.Empty);
    }

    public void initAutoInfo()
    {
        // Rebuilt on each call; run must be non-null, and each entry is converted into an AutoList
        // through json2info.
        autoList = new ArrayList();
        for (int i = 0; i < run.Length; i++)
        {
            AutoList info = json2info<AutoList>(run[i]);
            autoList.Add(info);
        }
    }
}
