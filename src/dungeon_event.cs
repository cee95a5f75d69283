public class dungeon_event
{
	public int id { get; set; }
	public string item { get; set; }
	public int trigger { get; set; }
	public string level { get; set; }
}
