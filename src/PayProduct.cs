/*
 * Turns a pay_info into display text by finding its product in GlobalTools.payList under the
 * ios_id key.
 */
using UnityEngine;

public class PayProduct
{
    public string itemId { get; set; }
    public string price { get; set; }
    public string priceLocal { get; set; }
    public float getPrice { get; set; }
    public static string getPrize(pay_info info)
    {
        PayProduct p = null;
        GlobalTools.payList.TryGetValue(info.ios_id, out p);
        if (p == null)
        {
            return "The config is error";
        }
        else
        {
            // For example, priceLocal "A" with getPrice 6 gives "A [FFFF00]6[-]".
            return p.priceLocal + " [FFFF00]" + p.getPrice + "[-]";
        }
    }
}
