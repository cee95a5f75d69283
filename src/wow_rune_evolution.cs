/// <summary>
/// A rune upgrade record that holds how many materials the upgrade needs.
/// </summary>
public class wow_rune_evolution
{
	//所需材料数量
	public int material_num { get; set; }
}
