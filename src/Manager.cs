/// <summary>
/// Shares one static LanguageManager with all code that reads Manager.Language.
/// </summary>
public class Manager
{
	//语言
	public static LanguageManager Language = new LanguageManager();
}
