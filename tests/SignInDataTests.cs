/*
 * Checks getSignState: true for a day listed as signed, false for any other day or a fresh
 * SignInData.
 */
using LitJson;
using Xunit;

public class SignInDataTests
{
	[Fact]
	public void GetSignStateTellsTheSignedDays()
	{
		SignInData signIn = JsonMapper.ToObject<SignInData>("""{"round": 1, "count": 2, "list": {"1": 1, "2": 1}}""");
		Assert.True(signIn.getSignState(2));
		Assert.False(signIn.getSignState(3));
		Assert.False(new SignInData().getSignState(1));
	}
}
