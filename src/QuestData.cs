/*
 * Builds a table of quests from server JSON and keeps a count of the entries whose state is 1.
 * init turns list into questList keyed by id and publishes doneCount through update. updateQuest
 * then swaps one entry for its follow-up quest, and getDoneQuest picks an entry with state 1.
 * Setting a QuestInfo id fetches its quest_info record from BaseData.Cache.
 */
using System;
using System.Collections;
using LitJson;

public class QuestData : BaseData
{
    public JsonData list { get; set; }
    public Hashtable questList;
    public int doneCount { get; set; }

    public void init()
    {
        // The table is rebuilt from scratch, so calling init again discards earlier entries; list
        // is treated as a dictionary and must be a JSON object.
        questList = new Hashtable();
        IDictionary dic = list;
        foreach (DictionaryEntry de in dic)
        {
            QuestInfo q = json2info<QuestInfo>((JsonData)de.Value);
            // Keys are numeric strings converted to ints, and entries whose id is 0 are left out
            // of the table.
            q.id = Convert.ToInt32(de.Key.ToString());
            if (q.id != 0)
            {
                questList.Add(q.id, q);
            }
        }
        update("doneCount", getDoneCount());
    }

    /// <summary>
    /// 更新任务信息
    /// </summary>
    public QuestInfo updateQuest(JsonData msg)
    {
        QuestInfo q = json2info<QuestInfo>(msg);
        // The finished quest is removed by its id, and the same info is re-keyed under nextid; for
        // example, id 5 with nextid 6 leaves key 6 holding this entry.
        questList.Remove(q.id);
        q.id = q.nextid;
        if (q.id != 0)
        {
            questList[q.id] = q;
            if (q.state == 1)
            {
                // The count is incremented in place rather than recounted; any other state
                // triggers a full recount from the table.
                update("doneCount", ++doneCount);
            }
            else
            {
                update("doneCount", getDoneCount());
            }
        }
        else
        {
            // With no follow-up quest, the count is zeroed directly and update is not called.
            doneCount = 0;
        }
        return q;
    }

    private int getDoneCount()
    {
        int count = 0;
        foreach (DictionaryEntry de in questList)
        {
            QuestInfo q = (QuestInfo)de.Value;
            if (q.state == 1)
            {
                count++;
            }
        }
        return count;
    }

    public QuestInfo getDoneQuest()
    {
        // Hashtable order is unspecified, so when several entries have state 1, which one is
        // returned is not fixed.
        foreach (DictionaryEntry de in questList)
        {
            QuestInfo q = (QuestInfo)de.Value;
            if (q.state == 1)
            {
                return q;
            }
        }
        return null;
    }

    public class QuestInfo
    {
        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; info = (quest_info)BaseData.Cache.QuestInfoList[_id]; }
        }
        public int max { get; set; }
        public int num { get; set; }
        public quest_info info;
        public int state { get; set; }
        public int nextid { get; set; }
    }
}
