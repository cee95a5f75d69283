/*
 * Keeps the recruitment state: hero ids in list are resolved through CacheData into heroList, and
 * status maps hero ids to a code. isRecuit tests for code "1" and isKeep tests for "2".
 * checkCanRecuit allows a hero only when status holds neither code for it. initStorage replaces
 * storage wholesale.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using LitJson;

public class RecuitData : BaseData
{
    public int buyNum { get; set; }
    public int storageMax { get; set; }
    public int normalNum { get; set; }
    public int proNum { get; set; }
    public int proExpire { get; set; }
    public object[] list { get; set; }
    public JsonData storage { get; set; }
    public JsonData status { get; set; }

    public Hashtable heroList;

    #region 初始化

    public void initHero()
    {
        // The existing table is cleared rather than replaced, so references held elsewhere see the
        // rebuilt contents.
        if (heroList == null)
            heroList = new Hashtable();
        else
            heroList.Clear();

        if (list != null)
        {
            // Keys are 1-based positions among the heroes found. Ids missing from the cache are
            // logged and skipped without leaving a gap; for example, ids A, missing, B give keys 1
            // and 2.
            int k = 0;
            foreach (object uid in list)
            {
                hero_info info = CacheData.Instance.HeroList[uid] as hero_info;
                if (info != null)
                {
                    k++;
                    heroList.Add(k, info);

                }
                else
                {
                    Debuger.LogError("hero " + uid + " can't find in cache!");
                }
            }
        }
    }

    public void initStorage(JsonData msg)
    {
        storage = msg;
    }

    #endregion

    public bool isRecuit(int uid)
    {
        IDictionary dic = status;
        if (dic == null)
            return false;
        // A linear scan that compares keys as numbers, so the string key "12" matches uid 12; a
        // non-numeric key makes Convert.ToInt32 throw.
        foreach (DictionaryEntry de in dic)
        {
            if (Convert.ToInt32(de.Key) == uid && de.Value.ToString() == "1")
            {
                return true;
            }
        }
        return false;
    }
    public bool isKeep(int uid)
    {
        IDictionary dic = status;
        if (dic == null)
            return false;
        foreach (DictionaryEntry de in dic)
        {
            if (Convert.ToInt32(de.Key) == uid && de.Value.ToString() == "2")
            {
                return true;
            }
        }
        return false;
    }

    public bool checkCanRecuit(int uid)
    {
        // An id absent from status, or a null status, counts as recruitable.
        return (!isRecuit(uid) && !isKeep(uid));
    }
}
