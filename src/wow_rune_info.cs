/// <summary>
/// A rune record that holds its cpi value and the shape it belongs to.
/// </summary>
public class wow_rune_info
{
	public int cpi { get; set; }
	//对应类型
	public int shape { get; set; }
}
