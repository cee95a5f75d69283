/// <summary>
/// A setting record whose value is kept as text, such as "7".
/// </summary>
public class setting_info
{
	public string value { get; set; }
}
