/// <summary>
/// A payment record that holds the ios_id PayProduct.getPrize looks up in GlobalTools.payList.
/// </summary>
public class pay_info
{
	public string ios_id { get; set; }
}
