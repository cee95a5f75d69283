/// <summary>
/// A hero record that holds its server day and its exchange window fields.
/// </summary>
public class hero_info
{
	//上线的第几天
	public int server_day { get; set; }
	//兑换开始
	public int exchange_start { get; set; }
	//兑换天数
	public int exchange_day { get; set; }
}
