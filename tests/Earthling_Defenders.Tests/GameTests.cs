using System.Linq;
using Earthling_Defenders;
using Microsoft.Xna.Framework;
using Xunit;

namespace Earthling_Defenders.Tests
{
    // MonoGame keeps one game per process: every test shares this one, started with its content loaded
    public class GameFixture
    {
        public Game1 Game = new Game1();

        public GameFixture()
        {
            Game.RunOneFrame();
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameFixture> { }

    [Collection("game")]
    public class GameTests
    {
        Game1 game;
        GameTime time = new GameTime();

        public GameTests(GameFixture fixture)
        {
            game = fixture.Game;
        }

        [Fact]
        public void StartedStoryLevelHolds21LiveEnemies()
        {
            game.StartGame(GameStage.story, 1);

            Assert.Equal(21, game.enemyManager[0].stillAlive.Count(alive => alive));
        }
    }
}
