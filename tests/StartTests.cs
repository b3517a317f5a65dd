/*
 * Starts the game, checks values from its level and language tables, then starts it again to see
 * whether a changed sound setting is kept.
 */
using EvdeRo;
using Xunit;

public class StartTests
{
    [Fact]
    public void CoreLoadsEveryTable_AndReadsItsSoundSetupBack()
    {
        Core core = Game.Start();
        Assert.Equal(1000u, EvdeRoCore.getCore().getPlayerLevelTable().getExpByLevel(5));
        Assert.Equal(150u, EvdeRoCore.getCore().getCardLevelTable().getExpByLevel(3));
        Assert.Equal("Cannot reach the server. Try again?", Core.getLanguageText("OFFLINE_HINT"));
        Assert.Equal(0, Core.Market);

        // Sound is turned off before the second start, while music is expected to stay on.
        core.EnableSound = false;
        core = Game.Start();
        Assert.False(core.EnableSound);
        Assert.True(core.EnableMusic);
        UnityEngine.Host.Frames(30);
    }
}
