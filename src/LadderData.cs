/// <summary>
/// Adds no members of its own to what it inherits from BaseData.
/// </summary>
public class LadderData : BaseData
{
}
