// The game's jobs, played in Program's scene.
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void BossesSpawnAroundThePlayer()
    {
        var gm = Program.Scene();
        // Seven frames cover 0.14 s of game time, and the test expects four Enemy-tagged objects
        // within 60 units of the origin, where the player sits.
        gm.rateTime = 0.1f;
        Engine.Step("", 7);
        Assert.Equal(4, Engine.scene.FindAll(obj => obj.tag == "Enemy" && obj.position.Length() < 60).Count);
    }

    [Fact]
    public void WMovesThePlayerAlongXAndTurnsReme()
    {
        var gm = Program.Scene();
        gm.enemy1 = gm.enemy2 = null;
        // Fifty frames with W held make one second, which should carry the player from the origin
        // to X 9.
        Engine.Step("w", 50);
        Assert.Equal(9, gm.player.position.X, 0.01f);
        Assert.True(gm.player.Find("reme").forward.X > 0.99f);
    }

    [Theory]
    [InlineData(0, -20, false)]
    [InlineData(0, 20, false)]
    [InlineData(5, 0, true)]
    public void BossKillsThePlayerUnlessTheBallKillsItFirst(float x, float z, bool playerStays)
    {
        var gm = Program.Scene();
        // The ball starts at (5, 0, 0), so the last case places the boss on it, within trigger
        // distance from the first frame, while the others start 20 units away.
        Object.Instantiate(gm.enemy1, new Vector3(x, 0, z));
        gm.enemy1 = gm.enemy2 = null;
        Engine.Step("", 250);
        Assert.Equal(playerStays, Engine.scene.Contains((GameObject)gm.player));
    }
}
