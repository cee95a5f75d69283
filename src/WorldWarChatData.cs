/*
 * Keeps three chat histories, chosen by message type: 1 is world, 2 is local, 3 is union. InitList
 * must run first, because it creates the lists and sets the flag; without it, InitAllList and
 * AddMsg silently do nothing. InitAllList appends a whole batch for one channel, while AddMsg
 * appends a single message and trims that channel to its newest 20.
 */
using LitJson;
using System.Collections;

public class WorldWarChatData : BaseData
{
    public class WorldWarChatList
    {
        public int type { get; set; }
        public JsonData list { get; set; }
    }

    public class WorldWarChatMsg
    {
        public int type { get; set; }
        public string uid { get; set; }
        public string role_name { get; set; }
        public string text { get; set; }
        public string time { get; set; }
        public string server { get; set; }
        public string mod { get; set; }
        public int pos { get; set; }
        public int city { get; set; }
        public string alliance { get; set; }
    }

    public JsonData[] list1 { get; set; }
    public JsonData[] list2 { get; set; }
    public JsonData[] list3 { get; set; }

    public ArrayList worldList;
    public ArrayList localList;
    public ArrayList unionList;

    bool _isinit;

    public bool isInit()
    {
        return _isinit;
    }
    public void InitList()
    {
        // Calling this again replaces the lists with empty ones and drops the stored history.
        _isinit = true;
        worldList = new ArrayList();
        localList = new ArrayList();
        unionList = new ArrayList();
    }

    public WorldWarChatList chatList;
    public void InitAllList(JsonData msg)
    {
        if (!_isinit)
            return;
        chatList = json2info<WorldWarChatList>(msg);
        if (chatList.list != null)
        {
            for (int i = 0; i < chatList.list.Count; i++)
            {
                WorldWarChatMsg msgTmp = json2info<WorldWarChatMsg>(chatList.list[i]);
                // Every message in the batch takes the batch's type, overriding any type it
                // carried itself.
                msgTmp.type = chatList.type;
                // Types other than 1–3 are dropped. Batches are not trimmed here, so a channel can
                // exceed 20 entries until the next AddMsg on it.
                switch (chatList.type)
                {
                    case 1:
                        worldList.Add(msgTmp);
                        break;
                    case 2:
                        localList.Add(msgTmp);
                        break;
                    case 3:
                        unionList.Add(msgTmp);
                        break;
                }
            }
        }
    }

    public void AddMsg(WorldWarChatMsg msg)
    {
        if (!_isinit)
            return;
        // A message whose type is not 1, 2 or 3 is ignored.
        if (msg.type == 1)
        {
            worldList.Add(msg);
            // The oldest entries sit at index 0, so removing from the front keeps the 20 newest; a
            // full 20-entry list plus one new message drops its first item.
            while (worldList.Count > 20)
            {
                worldList.RemoveAt(0);
            }
        }
        else if (msg.type == 2)
        {
            localList.Add(msg);
            while (localList.Count > 20)
            {
                localList.RemoveAt(0);
            }
        }
        else if (msg.type == 3)
        {
            unionList.Add(msg);
            while (unionList.Count > 20)
            {
                unionList.RemoveAt(0);
            }
        }
    }
}
