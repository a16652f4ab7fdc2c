/*
 * xUnit tests that drive one shared Game1 frame by frame through UpdateFrame, setting
 * keyboardState directly instead of reading the real keyboard. Helpers start a mode, kill slots,
 * aim the ship or hold keys, and each test then checks ship, fleet and counter fields against
 * fixed numbers. Because every test reuses the same game, each one begins with StartGame, Begin or
 * a return to the title, so earlier tests do not decide its result. Fleet slots run 0 to 20, seven
 * to a row, and the aiming tests treat slots 3, 10 and 17 as one column with 17 lowest.
 */
using System.Linq;
using Earthling_Defenders;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Earthling_Defenders.Tests
{
    // MonoGame keeps one game per process: every test shares this one, started with its content loaded
    public class GameFixture
    {
        /// <summary>
        /// Created once, and the fixture's constructor runs its first frame before any test uses
        /// it.
        /// </summary>
        public Game1 Game = new Game1();
        public SpriteBatch Batch;

        public GameFixture()
        {
            // RunOneFrame initializes the game, which loads its content and creates the graphics
            // device, then runs a single frame.
            Game.RunOneFrame();
            // Needs the device made by the frame above, and is shared by every test that draws.
            Batch = new SpriteBatch(Game.GraphicsDevice);
        }
    }

    /// <summary>
    /// xUnit makes one GameFixture for this collection and runs its tests one at a time, which the
    /// shared game depends on.
    /// </summary>
    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameFixture> { }

    [Collection("game")]
    public class GameTests
    {
        Game1 game;
        SpriteBatch batch;
        /// <summary>
        /// A GameTime with nothing elapsed, because the tests count frames, not time.
        /// </summary>
        GameTime time = new GameTime();

        public GameTests(GameFixture fixture)
        {
            game = fixture.Game;
            batch = fixture.Batch;
        }

        /// <summary>
        /// StartGame replaces the objects at index 0, so these are read fresh on each use rather
        /// than cached.
        /// </summary>
        Player Ship { get { return game.player[0]; } }
        Enemies Fleet { get { return game.enemyManager[0]; } }

        // Game1's own frames with these keys held; drawn frames also move the enemy shots
        void Frames(int count, params Keys[] keys)
        {
            // Replaces the state Update would read from the real keyboard, and holds the same keys
            // for every frame of the run.
            game.keyboardState = new KeyboardState(keys);
            for (int i = 0; i < count; i++)
                game.UpdateFrame(time);
        }

        void DrawnFrames(int count)
        {
            game.keyboardState = new KeyboardState();
            for (int i = 0; i < count; i++)
            {
                game.UpdateFrame(time);
                // Only this part of drawing is needed, since the enemy shots move here.
                Fleet.Draw(time, batch);
            }
        }

        // A level begun with the fleet already slid down onto the screen
        void Begin(GameStage mode, int level)
        {
            game.StartGame(mode, level);
            // Setting y to 0 lets aiming and shooting meet the ships at once.
            Fleet.yLocation = 0;
            Frames(1);
        }

        void Kill(params int[] slots)
        {
            foreach (int slot in slots)
            {
                // Sets the slot dead directly, so counters such as enemiesKilled do not count
                // these kills.
                Fleet.stillAlive[slot] = false;
                Fleet.health[slot] = 0;
            }
        }

        // Puts the ship so that its shots run up the middle of the column of this slot
        void AimAt(int slot)
        {
            Ship.location[0] = Fleet.sensorRectangles[slot].Center.X - 146;
        }

        // A key pressed on the title screen
        void FromTitle(Keys key)
        {
            // Clears any game over left by an earlier test so the key is read on the title screen,
            // where one held frame starts the game.
            game.gameOver = false;
            game.gameStage = GameStage.title;
            Frames(1, key);
        }

        void Press(Keys key)
        {
            Frames(1, key);
            // The release frame makes the next Press count as a new press, because holding a key
            // changes the weapon only once.
            Frames(1);
        }

        [Fact]
        public void StoryLevelRunsItsThreeStagesThenEndsBeaten()
        {
            FromTitle(Keys.D2);
            Assert.Equal(GameStage.story, game.gameStage);
            // Level 2's wave has 21 live ships, and bombers fill slots 14 to 20.
            Assert.Equal(21, Fleet.stillAlive.Count(alive => alive));
            Assert.All(Fleet.listofEnemies.Skip(14), type => Assert.Equal(EnemyTypes.bombing, type));

            // Pressing 1 straight after starts a fresh level 1 game in place of the level 2 one.
            FromTitle(Keys.D1);
            Assert.Equal(1, game.level);
            Assert.All(Fleet.listofEnemies, type => Assert.Equal(EnemyTypes.standard, type));
            for (int stage = 2; stage <= 3; stage++)
            {
                // Clearing all 21 slots makes the next frame call Populate, which counts the stage
                // up and refills the wave.
                Kill(Enumerable.Range(0, 21).ToArray());
                Frames(1);
                Assert.Equal(stage, game.stage);
                Assert.Equal(21, Fleet.stillAlive.Count(alive => alive));
            }
            // After stage 3, a cleared wave ends the level as beaten and leaves the player list
            // empty.
            Kill(Enumerable.Range(0, 21).ToArray());
            Frames(1);
            Assert.True(game.gameOver);
            Assert.True(game.levelBeaten);
            Assert.Empty(game.player);

            // Enter on the game-over screen returns to the title.
            Press(Keys.Enter);
            Assert.False(game.gameOver);
            Assert.Equal(GameStage.title, game.gameStage);
        }

        [Fact]
        public void EndlessRoundsRaiseDamageThenHealth()
        {
            FromTitle(Keys.E);
            Assert.Equal(GameStage.endless, game.gameStage);
            Assert.Equal(1, Fleet.damageBoost);
            for (int round = 2; round <= 3; round++)
            {
                Kill(Enumerable.Range(0, 21).ToArray());
                Frames(1);
                Assert.Equal(round, game.totalRounds);
                Assert.Equal(21, Fleet.listofEnemies.Count);
                Assert.Equal(21, Fleet.stillAlive.Count(alive => alive));
            }
            // After two cleared waves totalRounds is 3, damageBoost is 2, and every ship has 1.5
            // health except drone2 ships with 2.5.
            Assert.Equal(2, Fleet.damageBoost);
            for (int i = 0; i < 21; i++)
                Assert.Equal(Fleet.listofEnemies[i] == EnemyTypes.drone2 ? 2.5f : 1.5f, Fleet.health[i]);
        }

        [Fact]
        public void ShipMovesThreePixelsAFrameAndStopsAtTheEdges()
        {
            Begin(GameStage.story, 1);
            Frames(1, Keys.Left);
            // The ship starts at x 300, Left takes it 3 pixels to 297, and D brings it back.
            Assert.Equal(297, Ship.location[0]);
            Frames(1, Keys.D);
            Assert.Equal(300, Ship.location[0]);
            // 300 frames at 3 pixels could cover 900 pixels, far more than needed, so the ship
            // rests at the left limit of -108; the right limit is 762.
            Frames(300, Keys.A);
            Assert.Equal(-108, Ship.location[0]);
            Frames(400, Keys.Right);
            Assert.Equal(762, Ship.location[0]);
        }

        [Fact]
        public void WeaponChangesOncePerPressWithoutWrapping()
        {
            Begin(GameStage.story, 1);
            // Holding Up for five frames changes the weapon once, from regular to rapidfire.
            Frames(5, Keys.Up);
            Assert.Equal(ShotType.rapidfire, Ship.shotType);
            Frames(1);
            Press(Keys.W);
            Assert.Equal(ShotType.penetrating, Ship.shotType);
            // Up on penetrating leaves it there instead of wrapping round.
            Press(Keys.Up);
            Assert.Equal(ShotType.penetrating, Ship.shotType);

            // Going down runs from penetrating to rapidfire, regular, explosion and heal, then
            // stays on heal.
            ShotType[] down = { ShotType.rapidfire, ShotType.regular, ShotType.explosion, ShotType.heal, ShotType.heal };
            foreach (ShotType expected in down)
            {
                Press(Keys.S);
                Assert.Equal(expected, Ship.shotType);
            }
        }

        [Fact]
        public void RegularShotDestroysAStandardShipAndPaysEnergy()
        {
            Begin(GameStage.story, 1);
            AimAt(17);
            // Five frames of held Space fire only one regular shot.
            Frames(5, Keys.Space);
            Assert.Equal(1, game.shotsFired);
            Frames(60);

            Assert.False(Fleet.stillAlive[17]);
            // The shot stops at slot 17, and slot 10 above it survives; 1520 is the energy
            // expected once the kill has paid.
            Assert.True(Fleet.stillAlive[10]);
            Assert.Equal(1, game.enemiesKilled);
            Assert.Equal(1520, Ship.electricity);
        }

        [Fact]
        public void ShotsPassThroughDeadSlotsToTheNextShipUp()
        {
            Begin(GameStage.story, 1);
            // Slot 17 is dead before the shot, so the shot must go on to slot 10 and stop there,
            // leaving slot 3.
            Kill(17);
            Frames(1);
            AimAt(10);
            Frames(1, Keys.Space);
            Frames(60);

            Assert.False(Fleet.stillAlive[10]);
            Assert.True(Fleet.stillAlive[3]);
            Assert.Equal(1, game.enemiesKilled);
        }

        [Fact]
        public void RapidFireDrainsEnergyEveryFrameAndFiresEveryTenth()
        {
            Begin(GameStage.story, 1);
            Ship.shotType = ShotType.rapidfire;
            // Twenty held frames fire two shots, one per ten frames, and leave 1440 energy.
            Frames(20, Keys.Space);
            Assert.Equal(2, game.shotsFired);
            Assert.Equal(1440, Ship.electricity);

            // With no energy Space fires nothing, and energy stays at 0 rather than going below
            // it.
            Ship.electricity = 0;
            Frames(10, Keys.Space);
            Assert.Equal(2, game.shotsFired);
            Assert.Equal(0, Ship.electricity);
        }

        [Fact]
        public void PenetratingBeamWearsTheLowestShipWhileSpaceIsHeld()
        {
            Begin(GameStage.story, 1);
            Ship.shotType = ShotType.penetrating;
            AimAt(17);
            // Ten frames of beam leave 1470 energy and slot 17 at 0.5 health, while slot 10 behind
            // it stays above 0.9.
            Frames(10, Keys.Space);
            Assert.Equal(1470, Ship.electricity);
            Assert.Equal(0.5f, Fleet.health[17], 3);
            Assert.True(Fleet.health[10] > 0.9f);

            // One frame without Space releases the beam, and the next ten frames change neither
            // health nor energy.
            Frames(1);
            float afterRelease = Fleet.health[17];
            Frames(10);
            Assert.Equal(afterRelease, Fleet.health[17]);
            Assert.Equal(1470, Ship.electricity);
        }

        [Fact]
        public void ExplosionHitsEveryLivingShipAtHalfEnergy()
        {
            Begin(GameStage.story, 5);
            Ship.shotType = ShotType.explosion;
            // With 980 energy the explosion does nothing: energy stays 980 and slot 0 keeps its 2
            // health.
            Ship.electricity = 980;
            Press(Keys.Space);
            Assert.Equal(980, Ship.electricity);
            Assert.Equal(2f, Fleet.health[0]);

            // Slot 0 is killed first so the test can check that a dead ship keeps health 0 and is
            // not counted again.
            Kill(0);
            Ship.electricity = 1000;
            Frames(1, Keys.Space);
            // At 1000 the blast fires and spends all the energy.
            Assert.Equal(0, Ship.electricity);
            Assert.Equal(1, game.timesUsedExplode);
            Assert.Equal(0f, Fleet.health[0]);
            Assert.Equal(1f, Fleet.health[2]);
            Assert.True(Fleet.stillAlive[2]);
            // The drone1 ships (odd slots, health 1) die; the ship already dead is not killed again
            Assert.False(Fleet.stillAlive[1]);
            // The odd slots 1 to 19 are ten ships, all killed by the one blast.
            Assert.Equal(10, game.enemiesKilled);
        }

        [Fact]
        public void HealNeedsAQuarterOfTheEnergyAndLostHealth()
        {
            Begin(GameStage.story, 1);
            Ship.shotType = ShotType.heal;
            Ship.electricity = 500;
            // At full health, 3, heal does nothing even with 500 energy.
            Press(Keys.Space);
            Assert.Equal(3f, Ship.health);
            Assert.Equal(500, Ship.electricity);

            Ship.health = 2;
            // 480 energy is too little to heal.
            Ship.electricity = 480;
            Press(Keys.Space);
            Assert.Equal(2f, Ship.health);

            Ship.electricity = 500;
            // 500 energy heals from 2 back to 3 and spends all of it.
            Press(Keys.Space);
            Assert.Equal(3f, Ship.health);
            Assert.Equal(0, Ship.electricity);
            Assert.Equal(1, game.timesUsedHeal);
        }

        [Fact]
        public void EnemyShotTakesShieldFirstThenSpillsIntoHealth()
        {
            // StartGame alone, without Begin, leaves the fleet at its starting height, since only
            // the shot matters here.
            game.StartGame(GameStage.story, 1);
            Frames(1);
            // A shot of 3 damage meets 1 shield point: the shield drops to -2 and the 2 beyond it
            // come off health, taking it from 3 to 1.
            Fleet.damageBoost = 3;
            Ship.shield = 1;
            // An enemy shot placed at y 440 in line with the ship, which DrawnFrames moves because
            // enemy shots move only while drawing.
            Fleet.listofShots.Add(new Shots("standard", ShotType.regular, Ship.location[0] + 67 - Fleet.xLocation, 440, game));
            DrawnFrames(30);

            Assert.Equal(-2f, Ship.shield);
            Assert.Equal(1f, Ship.health);
            Assert.Equal(1, game.totalHits);
            // The shot is removed once it hits.
            Assert.Empty(Fleet.listofShots);
        }

        [Fact]
        public void BomberInRangeBlowsUpDamagesTheShipAndPays()
        {
            Begin(GameStage.story, 2);
            // With the ship at its left limit and the fleet lowered to 200, the bomber in slot 14
            // is in range on the next frame.
            Ship.location[0] = -108;
            Fleet.yLocation = 200;
            Frames(1);

            // Only slot 14 blows up while slot 15 beside it lives, and the ship ends with 1 shield
            // and 1540 energy.
            Assert.False(Fleet.stillAlive[14]);
            Assert.True(Fleet.stillAlive[15]);
            Assert.Equal(1f, Ship.shield);
            Assert.Equal(1540, Ship.electricity);
        }

        [Fact]
        public void DroneShieldComesBack210FramesAfterItIsShotOff()
        {
            Begin(GameStage.story, 3);
            AimAt(16);
            Frames(1, Keys.Space);
            int frames = 0;
            // Waits up to 60 frames for the shot to strip slot 16's shield, and the drone's health
            // is left at 1.
            while (Fleet.shield[16] > 0 && frames++ < 60)
                Frames(1);
            Assert.Equal(1f, Fleet.health[16]);

            // 205 frames later the shield is still down and ten more bring it back, so it returns
            // between them, around 210 frames after it fell.
            Frames(205);
            Assert.Equal(0f, Fleet.shield[16]);
            Frames(10);
            Assert.Equal(1f, Fleet.shield[16]);
        }

        [Fact]
        public void PlayerShieldComesBackOnePointEvery210FramesUpTo2()
        {
            game.StartGame(GameStage.story, 1);
            // From 0 the shield holds for 209 frames, gains a point on the 210th and another 210
            // frames later, then stays at 2.
            Ship.shield = 0;
            Frames(209);
            Assert.Equal(0f, Ship.shield);
            Frames(1);
            Assert.Equal(1f, Ship.shield);
            Frames(210);
            Assert.Equal(2f, Ship.shield);
            Frames(500);
            Assert.Equal(2f, Ship.shield);
        }

        [Fact]
        public void DeathBlastsRunThenTheGameIsOver()
        {
            game.StartGame(GameStage.story, 1);
            // Health 0 starts the death blasts, and after 125 frames the final blast is present
            // but the game is not over yet.
            Ship.health = 0;
            Frames(125);
            Assert.Contains(Fleet.particleManagers, effect => effect.typeofEffect == TypeofEffect.deathExplosionFinal);
            Assert.False(game.gameOver);

            int frames = 0;
            // The 300-frame cap stops the loop if the game never ends, and the game ends with
            // health below 0 and the level not beaten.
            while (!game.gameOver && frames++ < 300)
                Frames(1);
            Assert.True(game.gameOver);
            Assert.True(Ship.health < 0);
            Assert.False(game.levelBeaten);
        }

        [Fact]
        public void FleetReachingTheBottomSinksAndEndsTheGame()
        {
            Begin(GameStage.story, 1);
            // At y 400 the fleet starts sinking on the next frame, then falls until it passes 730,
            // below the 700-pixel screen, and the game ends.
            Fleet.yLocation = 400;
            Frames(1);
            Assert.True(Fleet.goDown);

            int frames = 0;
            while (!game.gameOver && frames++ < 300)
                Frames(1);
            Assert.True(game.gameOver);
            Assert.True(Fleet.yLocation >= 730);
        }

        [Fact]
        public void EffectStopsEmittingWhenToldAndGoesOnceBurntOut()
        {
            game.StartGame(GameStage.story, 1);
            // Added to the fleet's list so Game1's frames update it: it emits for four frames,
            // stops on the fifth, stays listed while its particles burn out, and is gone within 60
            // frames.
            ParticleEngine effect = new ParticleEngine(new Vector2(400, 300), game, TypeofEffect.standardExplosion);
            Fleet.particleManagers.Add(effect);
            Frames(4);
            Assert.True(effect.generateMore);
            Frames(1);
            Assert.False(effect.generateMore);
            Assert.Contains(effect, Fleet.particleManagers);
            Frames(60);
            Assert.DoesNotContain(effect, Fleet.particleManagers);

            // Electricity, the default effect, has textures to emit and never flags itself for deletion
            ParticleEngine electricity = new ParticleEngine(new Vector2(400, 300), game, TypeofEffect.electricity);
            // Updated and drawn directly, outside the fleet's list.
            for (int i = 0; i < 30; i++)
                electricity.Update();
            electricity.Draw(batch);
            Assert.False(electricity.readyforDeletion);
        }

        // Distance the fleet moved in one frame
        int Step()
        {
            int before = Fleet.xLocation;
            Frames(1);
            // The absolute change gives the step size whichever way the fleet is moving.
            return System.Math.Abs(Fleet.xLocation - before);
        }

        [Fact]
        public void FleetSpeedsUpInStepsAsShipsDie()
        {
            Begin(GameStage.story, 1);
            // With 6 and then 11 dead the fleet still moves 1 pixel a frame, while 13 dead gives
            // 2, 18 gives 3 and 20 gives 6.
            Kill(0, 1, 2, 3, 4, 5);
            Frames(2);
            Assert.Equal(1, Step());
            Kill(6, 7, 8, 9, 10);
            Frames(2);
            Assert.Equal(1, Step());
            // Two kills at once, from 11 dead to 13, still bring the 12-dead step
            Kill(11, 12);
            Frames(2);
            Assert.Equal(2, Step());
            Kill(13, 14, 15, 16, 17);
            Frames(2);
            Assert.Equal(3, Step());
            Kill(18, 19);
            Frames(2);
            Assert.Equal(6, Step());
        }

        [Fact]
        public void FleetTurnsFurtherOutWhenWholeColumnsAreDead()
        {
            Begin(GameStage.story, 1);
            // Kills columns 0, 5 and 6 (slots n, n+7 and n+14), leaving columns 1 to 4.
            Kill(0, 7, 14, 5, 12, 19, 6, 13, 20);
            int previous = Fleet.xLocation;
            int frames = 0;
            // Follows the fleet while x does not fall, so previous ends as the rightmost x, 470,
            // where it turns.
            while (Fleet.xLocation >= previous && frames++ < 1000)
            {
                previous = Fleet.xLocation;
                Frames(1);
            }
            Assert.Equal(470, previous);

            // Then follows it left until x rises, ending at the leftmost x, -95; the shared frame
            // counter caps both loops at 2000 frames in all.
            while (Fleet.xLocation <= previous && frames++ < 2000)
            {
                previous = Fleet.xLocation;
                Frames(1);
            }
            Assert.Equal(-95, previous);
        }
    }
}
