/*
 * Looks up strings by key in a JSON resource that is loaded on first use and then kept.
 */
using LitJson;
using UnityEngine;

public class LanguageManager
{
	private JsonData language;

	public string GetString(string key)
	{
		if (language == null)
		{
			language = JsonMapper.ToObject(Resources.Load<TextAsset>(GlobalTools.LanguagePath).text);
		}
		return (string)language[key];
	}
}
