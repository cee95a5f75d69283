/*
 * Checks that WorldWarChatData ignores InitAllList until InitList has run, and then files messages
 * by type: 1 world, 2 local, 3 union. Also checks that AddMsg keeps only the newest 20 messages of
 * a channel.
 */
using LitJson;
using Xunit;

public class WorldWarChatDataTests
{
	[Fact]
	public void InitAllListFilesTheMessagesByChannelOnceInitialised()
	{
		WorldWarChatData chat = new WorldWarChatData();
		JsonData local = JsonMapper.ToObject("""{"type": 2, "list": [{"uid": "u1", "role_name": "阿猫", "text": "hi", "pos": 3}]}""");
		chat.InitAllList(local);
		// Before InitList the lists are null and isInit() is false, so this message is dropped.
		Assert.False(chat.isInit());
		Assert.Null(chat.localList);

		chat.InitList();
		chat.InitAllList(local);
		chat.InitAllList(JsonMapper.ToObject("""{"type": 3, "list": [{"text": "a"}, {"text": "b"}]}"""));
		Assert.Empty(chat.worldList);
		WorldWarChatData.WorldWarChatMsg msg = (WorldWarChatData.WorldWarChatMsg)Assert.Single(chat.localList);
		Assert.Equal(2, msg.type);
		Assert.Equal("阿猫", msg.role_name);
		Assert.Equal(2, chat.unionList.Count);
	}

	[Fact]
	public void AddMsgKeepsTheLastTwentyOfAChannel()
	{
		WorldWarChatData chat = new WorldWarChatData();
		chat.InitList();
		for (int i = 0; i < 25; i++)
		{
			chat.AddMsg(new WorldWarChatData.WorldWarChatMsg() { type = 1, text = i.ToString() });
		}
		chat.AddMsg(new WorldWarChatData.WorldWarChatMsg() { type = 3 });
		Assert.Equal(20, chat.worldList.Count);
		// Of the 25 messages added, the first five were dropped, so index 0 holds "5".
		Assert.Equal("5", ((WorldWarChatData.WorldWarChatMsg)chat.worldList[0]).text);
		Assert.Single(chat.unionList);
		Assert.Empty(chat.localList);
	}
}
