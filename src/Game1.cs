using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Earthling_Defenders
{
    /// <summary>
    /// Starts and runs the game: the title screen, one player and one enemy wave while playing,
    /// and the game-over screen with the counters the other classes keep.
    /// </summary>
    public class Game1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont boostFont;
        SpriteFont smallFont;

        // Size of the window
        public static int screenWidth = 950;
        public static int screenHeight = 700;

        // Read by Player and Shots every frame
        public KeyboardState keyboardState;

        // Mode, story level and stage (Populate counts the stage up)
        public GameStage gameStage = GameStage.title;
        public int level = 1;
        public int stage = 0;

        // Managers: index 0 is the one in play
        public List<Player> player = new List<Player>();
        public List<Enemies> enemyManager = new List<Enemies>();
        public List<ParticleEngine> particleEngine = new List<ParticleEngine>();

        public bool gameOver = false;
        public bool levelBeaten = false;

        // Counters shown on the game-over screen
        public int totalRounds = 0;
        public int hitsforRound = 0;
        public int enemiesKilled = 0;
        public int shotsFired = 0;
        public int enemiesHit = 0;
        public int shotsIntercepted = 0;
        public int totalHits = 0;
        public int timesUsedHeal = 0;
        public int timesUsedExplode = 0;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = screenWidth;
            graphics.PreferredBackBufferHeight = screenHeight;
            Content.RootDirectory = "Content";
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            boostFont = Content.Load<SpriteFont>("BoostFont");
            smallFont = Content.Load<SpriteFont>("ElectricityFont");
        }

        // A new player and wave, the counters at 0, and the first wave built
        public void StartGame(GameStage mode, int chosenLevel)
        {
            gameStage = mode;
            level = chosenLevel;
            stage = 0;
            gameOver = false;
            levelBeaten = false;
            totalRounds = 0;
            hitsforRound = 0;
            enemiesKilled = 0;
            shotsFired = 0;
            enemiesHit = 0;
            shotsIntercepted = 0;
            totalHits = 0;
            timesUsedHeal = 0;
            timesUsedExplode = 0;
            particleEngine.Clear();
            player.Clear();
            enemyManager.Clear();
            player.Add(new Player(this));
            enemyManager.Add(new Enemies(this));
            enemyManager[0].Populate();
        }

        protected override void Update(GameTime gameTime)
        {
            keyboardState = Keyboard.GetState();
            UpdateFrame(gameTime);
            base.Update(gameTime);
        }

        // One frame of the game with the keys in keyboardState
        public void UpdateFrame(GameTime gameTime)
        {
            if (keyboardState.IsKeyDown(Keys.Escape))
                Exit();

            if (gameOver)
            {
                // Enter goes back to the title screen
                if (keyboardState.IsKeyDown(Keys.Enter))
                {
                    gameOver = false;
                    levelBeaten = false;
                    gameStage = GameStage.title;
                }
            }
            else
            {
                if (gameStage == GameStage.title)
                {
                    Keys[] levelKeys = { Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5 };
                    for (int i = 0; i < levelKeys.Length; i++)
                    {
                        if (keyboardState.IsKeyDown(levelKeys[i]))
                            StartGame(GameStage.story, i + 1);
                    }
                    if (keyboardState.IsKeyDown(Keys.E))
                        StartGame(GameStage.endless, 1);
                }
                if (gameStage != GameStage.title)
                {
                    player[0].Update(gameTime);
                    enemyManager[0].Update(gameTime);

                    // The player's health goes below 0 once the death blast has burnt out or the fleet has sunk
                    if (player[0].health < 0)
                        gameOver = true;
                    else
                    // A cleared wave brings the next stage or round; after stage 3 Populate ends the level itself
                    if (!enemyManager[0].stillAlive.Contains(true))
                        enemyManager[0].Populate();
                }
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            if (gameOver)
            {
                // The end screen with the counters
                string[] lines = { "Rounds: " + totalRounds, "Enemies killed: " + enemiesKilled, "Shots fired: " + shotsFired,
                    "Enemies hit: " + enemiesHit, "Shots intercepted: " + shotsIntercepted, "Hits taken: " + totalHits,
                    "Heals used: " + timesUsedHeal, "Explosions used: " + timesUsedExplode, "", "Enter: title screen" };
                spriteBatch.Begin();
                spriteBatch.DrawString(boostFont, levelBeaten ? "Level Beaten" : "Game Over", new Vector2(330, 120), Color.White);
                for (int i = 0; i < lines.Length; i++)
                    spriteBatch.DrawString(smallFont, lines[i], new Vector2(380, 230 + i * 25), Color.White);
                spriteBatch.End();
            }
            else if (gameStage == GameStage.title)
            {
                string[] lines = { "1 - 5: story level 1 - 5", "E: endless mode", "",
                    "Left / Right or A / D: move", "Up / Down or W / S: change weapon", "Space: fire", "Escape: quit" };
                spriteBatch.Begin();
                spriteBatch.DrawString(boostFont, "Earthling Defenders", new Vector2(250, 120), Color.White);
                for (int i = 0; i < lines.Length; i++)
                    spriteBatch.DrawString(smallFont, lines[i], new Vector2(330, 260 + i * 25), Color.White);
                spriteBatch.End();
            }
            else
            {
                // Each of these opens its own sprite batch; the enemies also move and draw their shots
                enemyManager[0].Draw(gameTime, spriteBatch);

                // Dashboard: the panel behind the weapon selector, then a mark per shield and health point
                spriteBatch.Begin();
                spriteBatch.Draw(player[0].UI[0], new Vector2(910, 425), Color.White);
                for (int i = 0; i < player[0].shield; i++)
                    spriteBatch.Draw(player[0].UI[1], new Vector2(912 + i * 13, 570), Color.White);
                for (int i = 0; i < player[0].health; i++)
                    spriteBatch.Draw(player[0].UI[2], new Vector2(912 + i * 13, 586), Color.White);
                spriteBatch.End();

                player[0].Draw(gameTime, spriteBatch);

                // Explosions, hit sparks and the death blast
                for (int i = 0; i < enemyManager[0].particleManagers.Count(); i++)
                    enemyManager[0].particleManagers[i].Draw(spriteBatch);
            }

            base.Draw(gameTime);
        }
    }
}
