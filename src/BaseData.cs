/*
 * Base for data objects: static shortcuts to both singletons, JSON mapping by round-tripping
 * through text, and property setting by name.
 */
using LitJson;

public class BaseData
{
	//静态数据缓存
	public static CacheData Cache
	{
		get { return CacheData.Instance; }
	}

	//玩家数据
	public static DataManager Data
	{
		get { return DataManager.Instance; }
	}

	//消息转成对象
	public T json2info<T>(JsonData msg)
	{
		return JsonMapper.ToObject<T>(msg.ToJson());
	}

	//更新属性
	public void update(string name, object value)
	{
		// Only public properties are found; an unknown name gives null here and the call throws.
		GetType().GetProperty(name).SetValue(this, value, null);
	}
}
