/*
 * Holds sign-in counters and a JSON object whose keys getSignState checks for; init does nothing.
 */
using System;
using System.Collections;
using LitJson;

public class SignInData : BaseData
{
    public int round { get; set; }
    public int count { get; set; }
    public int add { get; set; }
    public JsonData list { get; set; }

    public void init()
    {
    }

    /// <summary>
    /// 获取当天签到的状态
    /// </summary>
    public bool getSignState(int key)
    {
        IDictionary dic = list;
        // The int is turned into a string to match the JSON object's keys, and a null list gives
        // false.
        return dic != null && dic.Contains(key + string.Empty);
    }
}
