/*
 * Parses compact resource strings into objects. Entries are separated by ";" and the fields inside
 * each entry by ":", as type:key:num[:rate]. The static helpers split a list string, run each
 * entry through parse, and return ResInfo, ItemInfo or a mix of both depending on the entry type.
 * Empty entries are skipped.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public class ResInfo
{
    public static int TYPE_REQUIRE = 1;
    public static int TYPE_CONSUME = 2;
    public static int TYPE_ITEM = 3;
    public static int TYPE_MENU = 4;
    public static int TYPE_QUEST = 5;
    public static int TYPE_PLAYER = 6;
    public static int TYPE_RUNE = 7;
    public static string SEPARATOR_EXTERNAL = ";";
    public static string SEPARATOR_INTERNAL = ":";
    public int type;
    public string key;
    public long num;
    public string prams;
    public string numStr { get { return StringUtil.format(num); } }
    public int rate { get; set; }

    public void parse(string data)
    {
        // Only the first character of SEPARATOR_INTERNAL is used as the split character.
        string[] strArr = data.Split(new char[] { SEPARATOR_INTERNAL[0] });
        parse(strArr);
    }

    public void parse(string[] strArr)
    {
        // With fewer than three fields only key is set, from the first field, and type, num and
        // rate keep their defaults.
        if (strArr.Length < 3)
        {
            key = strArr[0];
            Debuger.Log(strArr[0] + "-> 请检查内容");
            return;
        }
        type = Convert.ToInt32(strArr[0]);
        key = strArr[1];
        // A dash in the amount field marks a parameter string rather than a count: "3:1001:5"
        // gives num 5, while "3:1001:1-3" gives num 1 and prams "1-3".
        if (strArr[2].IndexOf("-", StringComparison.Ordinal) == -1)
        {
            num = Convert.ToInt64(strArr[2]);
        }
        else
        {
            num = 1;
            prams = strArr[2];
        }

        // A non-empty fourth field sets rate and also replaces prams, so "3:1001:5:20" ends with
        // rate 20 and prams "20".
        if (strArr.Length > 3 && !string.IsNullOrEmpty(strArr[3]))
        {
            rate = Convert.ToInt32(strArr[3]);
            prams = strArr[3];
        }
    }

    public ResInfo clone()
    {
        // prams is not carried into the copy.
        return new ResInfo() { type = type, key = key, num = num, rate = rate };
    }


    public static List<ResInfo> str2list(string str)
    {
        List<ResInfo> list = new List<ResInfo>();
        if (string.IsNullOrEmpty(str))
        {
            return list;
        }
        string[] strArr = str.Split(new char[] { SEPARATOR_EXTERNAL[0] });
        foreach (string info in strArr)
        {
            ResInfo res = str2info(info);
            // Empty segments, such as the one after a trailing ";", make str2info return null and
            // are dropped.
            if (res != null)
            {
                list.Add(res);
            }
        }
        return list;
    }

    public static ResInfo str2info(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        ResInfo info = new ResInfo();
        info.parse(str.Split(new char[] { SEPARATOR_INTERNAL[0] }));
        return info;
    }

    public static ItemInfo res2item(ResInfo info)
    {
        if (info == null)
        {
            return null;
        }
        // Only entries of TYPE_ITEM become items, and every other type returns null.
        return info.type == TYPE_ITEM ? ItemInfo.createItemInfoByBaseId(info.key, info.num) : null;
    }


    ///<summary>
    /// 将字符串转成物品信息
    ///</summary>

    public static ItemInfo str2item(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        ResInfo info = new ResInfo();
        info.parse(str.Split(new char[] { SEPARATOR_INTERNAL[0] }));
        // The type field is not checked here, so any entry with a key and an amount becomes an
        // item, and prams is carried over.
        ItemInfo item = ItemInfo.createItemInfoByBaseId(info.key, info.num);
        item.prams = info.prams;
        return item;
    }

    public static List<ItemInfo> str2itemList(string str)
    {
        List<ItemInfo> list = new List<ItemInfo>();
        if (string.IsNullOrEmpty(str))
        {
            return list;
        }
        string[] strArr = str.Split(new char[] { SEPARATOR_EXTERNAL[0] });
        foreach (string info in strArr)
        {
            ItemInfo item = str2item(info);
            if (item != null)
            {
                list.Add(item);
            }
        }
        return list;
    }

    public static ArrayList str2List(string str)
    {
        ArrayList list = new ArrayList();
        if (string.IsNullOrEmpty(str))
        {
            return list;
        }

        string[] strArr = str.Split(new char[] { SEPARATOR_EXTERNAL[0] });
        foreach (string info in strArr)
        {
            ResInfo res = str2info(info);
            if (res == null)
            {
                continue;
            }
            // Item entries are parsed a second time through str2item, so the list holds an
            // ItemInfo with prams; other types stay as ResInfo.
            if (res.type == TYPE_ITEM)
            {
                ItemInfo item = str2item(info);
                list.Add(item);
            }
            else
            {
                list.Add(res);
            }
        }
        return list;
    }
}
