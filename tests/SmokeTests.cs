/*
 * Checks that the game starts in the loading state and reaches the menu within five seconds.
 */
using Xunit;

public class StartTests : GameTest {
	[Fact]
	public void LoadingThenMenu() {
		Assert.Equal(GameState.LOADING, GameR.gameState);
		Assert.NotNull(Find("LoadingPanel"));
		Do("wait 5");
		Assert.Equal(GameState.NONE, GameR.gameState);
		Assert.Null(Find("LoadingPanel"));
		Assert.NotNull(Find("MenuPanel"));
	}
}
