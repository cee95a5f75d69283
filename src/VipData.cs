/*
 * Holds only an array of JSON card entries.
 */
using LitJson;

public class VipData : BaseData
{
    public JsonData[] cards { get; set; }
}
