/// <summary>
/// A dungeon event record whose clone() gives a shallow copy through MemberwiseClone.
/// </summary>
public class dungeon_event
{
	public int id { get; set; }
	public string item { get; set; }
	public int trigger { get; set; }
	public string level { get; set; }

	public dungeon_event clone()
	{
		return (dungeon_event)MemberwiseClone();
	}
}
