/*
 * Splits on a whole separator string, keeping empty parts, and turns numbers into plain text.
 */
using System;

public class StringUtil
{
	//按分隔符拆分
	public static string[] Split(string str, string separator)
	{
		return str.Split(new string[] { separator }, StringSplitOptions.None);
	}

	//数字转成显示文本
	public static string format(long num)
	{
		return num.ToString();
	}
}
