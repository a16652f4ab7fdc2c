/*
 * Runs the player's ship each frame and draws it with its dashboard. Update rebuilds the hit boxes
 * from the ship texture, then, while health is above zero, regains shield, moves, cycles the
 * weapon, fires and moves shots while cancelling them against enemy shots. Once health reaches
 * zero it instead clears the shots and plays a timed chain of death explosions. Draw shows the
 * shots, the ship (hidden while the final death explosion plays out), the weapon selector and the
 * electricity percentage. Both methods read and write shared state on Game1: keyboardState,
 * enemyManager[0] and the shot and power counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Earthling_Defenders
{
    /// <summary>
    /// The player's ship. It is built once with the game, and its Update and Draw are called with
    /// the game loop. It reaches into enemyManager[0] for enemy positions, enemy shots, sound
    /// effects and the particle engines it adds.
    /// </summary>
    public class Player
    {
        // Setting Managers and Variables
        public Game1 mainGame;

        // Setting sounds
        SoundEffect firingSound;
        /// <summary>
        /// Played when a power can't be used. It is loaded once in the constructor, while
        /// firingSound is loaded again on every shot.
        /// </summary>
        SoundEffect errorNoise;

        // Setting images
        public Texture2D alienShip;

        // Images for the power options. Green means that the power is ready to be used in rechargeTimer time, and yellow means that it still needs time to recharge
        public List<Texture2D> UI = new List<Texture2D>();
        /// <summary>
        /// Draw picks these icons by index, so the load order in the constructor fixes their
        /// meaning: 0 regular, 1 rapid fire, 2 penetrating, 3 explode, 4 heal, 5 the more-options
        /// arrow.
        /// </summary>
        List<Texture2D> powerSelection = new List<Texture2D>();
        /// <summary>
        /// Top-left x and y of the ship, which is drawn 300 by 300. Only the x value changes in
        /// this class.
        /// </summary>
        public int[] location = { 300, 400 };

        // Detections
        public Rectangle largePlayerDetection;
        public Rectangle voidDetection;  // I was slacking on this period

        // Timers
        private int timeBetweenShots = 10;
        /// <summary>
        /// Frames left before one shield point comes back. It only counts down while the shield is
        /// below 2.
        /// </summary>
        private int timeUntilRecharge = 210;
        /// <summary>
        /// Counts down after death. The explosion effects fire on set values of this timer.
        /// </summary>
        private int explosionTimer = 180;

        // The shot thats selected
        public ShotType shotType = ShotType.regular;

        // Power status
        public int electricity = 1500;
        /// <summary>
        /// Heal only works while health is below 3, so 3 is the ceiling the player can heal back
        /// to.
        /// </summary>
        public float health = 3;
        public float shield = 2;

        // Check if player is dead
        public bool death = false;

        // List of shots
        List<Shots> shotsList = new List<Shots>();

        // Font
        SpriteFont smallFont;

        // Seeing if the spacebar has been pressed
        bool spaceDown = false;

        // Seeing if the player has pressed up or down to change weapon
        bool changingWeapon = false;

        /// <summary>
        /// Loads the font, the error sound, the selector icons and the dashboard images once. Each
        /// list is cleared before it is filled, so the indices used in Draw start at 0.
        /// </summary>
        public Player(Game1 game)
        { 
            mainGame = game;

            // Pulling out the font
            smallFont = mainGame.Content.Load<SpriteFont>("ElectricityFont");

            // Pulling error noise
            errorNoise = mainGame.Content.Load<SoundEffect>("CantShootSoundFX");

            // Adding images for powers
            powerSelection.Clear();
            // Keep this order: Draw uses fixed indices into powerSelection.
            powerSelection.Add(mainGame.Content.Load<Texture2D>("RegularShotSelected"));
            powerSelection.Add(mainGame.Content.Load<Texture2D>("RapidFireShotSelected"));
            powerSelection.Add(mainGame.Content.Load<Texture2D>("PenetratingShotSelected"));
            powerSelection.Add(mainGame.Content.Load<Texture2D>("ExplodeSelected"));
            powerSelection.Add(mainGame.Content.Load<Texture2D>("HealSelected"));
            powerSelection.Add(mainGame.Content.Load<Texture2D>("MoreOptions"));

            // Adding UI options. I did int this way so that I wouldn't have to load the image a bunch of times
            UI.Clear();
            // Dashboard pieces go into the public UI list. This class never draws them itself.
            UI.Add(mainGame.Content.Load<Texture2D>("Dashboard"));
            UI.Add(mainGame.Content.Load<Texture2D>("Dashboard Shield Indicator"));
            UI.Add(mainGame.Content.Load<Texture2D>("Dashboard Health Indicator"));
        }

        /// <summary>
        /// Call once per frame. Timers, movement and electricity drain are all counted in calls to
        /// this method, not in seconds.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Set image
            alienShip = mainGame.Content.Load<Texture2D>("Alien Ship Alternate");

            // Setting detection of Player
            largePlayerDetection = new Rectangle(location[0] + 65, location[1] + 79, alienShip.Width - 188, alienShip.Height - 282);
            // Both boxes are offsets into the ship texture and shrink it by fixed amounts. A
            // texture of a different size changes the boxes, and one smaller than 273 by 300
            // pixels would give them negative sizes.
            voidDetection = new Rectangle(location[0] + 115, location[1] + 77, alienShip.Width - 273, alienShip.Height - 300);

            // While still alive (health greater than 0)
            if (health > 0)
            {
                #region Regeneration of Shield

                // Add to shield
                if (shield < 2)
                {
                    // The timer is reset to 210 each time a point is restored, so a shield at 0
                    // takes 420 frames to reach 2.
                    timeUntilRecharge--;
                    if (timeUntilRecharge <= 0)
                    {
                        shield++;
                        timeUntilRecharge = 210;
                    }
                }

                #endregion

                #region Movement of Ship

                // Movement of Ship. Moves left and right, but never off the screen entirely
                if (location[0] > -106)
                {
                    // The bound is checked before the step, so the ship can end up to 3 pixels
                    // past it. x starts at 300 and moves in steps of 3, so from -105 it moves to
                    // -108 and then stops.
                    if (mainGame.keyboardState.IsKeyDown(Keys.Left) || mainGame.keyboardState.IsKeyDown(Keys.A))
                    {
                        location[0] -= 3;
                    }
                }

                // Gives boundaries for right of screen as well
                if (location[0] < 760)
                {
                    // Same rule on the right: from 759 the ship moves to 762 and then stops.
                    if (mainGame.keyboardState.IsKeyDown(Keys.Right) || mainGame.keyboardState.IsKeyDown(Keys.D))
                    {
                        location[0] += 3;
                    }
                }

                #endregion

                #region Change Weapon

                // The weapons form a line, from bottom to top: heal, explosion, regular, rapid
                // fire, penetrating. Up moves one step toward penetrating, and nothing happens
                // when it is already selected.
                if (mainGame.keyboardState.IsKeyDown(Keys.Up) || mainGame.keyboardState.IsKeyDown(Keys.W)) 
                {
                    // Without this flag, holding the key would move one weapon per frame. With it,
                    // each press moves exactly one step.
                    if (!changingWeapon)  // checking if the user selected enough time to actually switch weapons and not accidently switch weapons due to clicking too long
                    {
                        if (shotType == ShotType.regular)
                        {
                            shotType = ShotType.rapidfire;
                        }
                        else
                        if (shotType == ShotType.heal)
                        {
                            shotType = ShotType.explosion;
                        }
                        else
                        if(shotType == ShotType.explosion)
                        {
                            shotType = ShotType.regular;
                        }
                        else
                        if(shotType == ShotType.rapidfire)
                        {
                            shotType = ShotType.penetrating;
                        }
                        // Set even when nothing changed at the end of the line, so holding the key
                        // at the end still gives no repeats.
                        changingWeapon = true;
                    }
                }
                else
                {
                    // Down moves one step toward heal, the reverse of the Up branch. Down is
                    // ignored while Up or W is held, because this is an else branch.
                    if (mainGame.keyboardState.IsKeyDown(Keys.Down) || mainGame.keyboardState.IsKeyDown(Keys.S))
                    {
                        if (!changingWeapon)
                        {
                            if (shotType == ShotType.penetrating)
                            {
                                shotType = ShotType.rapidfire;
                            }
                            else
                            if (shotType == ShotType.regular)
                            {
                                shotType = ShotType.explosion;
                            }
                            else
                            if (shotType == ShotType.explosion)
                            {
                                shotType = ShotType.heal;
                            }
                            else
                            if (shotType == ShotType.rapidfire)
                            {
                                shotType = ShotType.regular;
                            }
                            changingWeapon = true;
                        }
                    }        
                }

                //Checking to see if they let go of the button
                if (mainGame.keyboardState.IsKeyUp(Keys.Up) && mainGame.keyboardState.IsKeyUp(Keys.Down) &&
                    mainGame.keyboardState.IsKeyUp(Keys.W) && mainGame.keyboardState.IsKeyUp(Keys.S))
                {
                    // The lock is released only when all four change keys are up, so moving from W
                    // to S without letting go doesn't switch again.
                    changingWeapon = false;
                }

                #endregion

                // All rest of parts: Actually shooting weapons
                #region Shooting

                // Player shooting
                if (mainGame.keyboardState.IsKeyDown(Keys.Space) && mainGame.enemyManager[0].yLocation >= 0 && !(mainGame.enemyManager[0].goDown)) 
                {
                    // Regular Shots (non-selected)
                    if (shotType == ShotType.regular && (shotsList.Count()) < 1 && spaceDown == false)
                    {
                        // A regular shot fires only on a fresh press of Space (spaceDown is false)
                        // and only when no player shot is on screen.
                        shotsList.Add(new Shots("player", shotType, location[0], 0, mainGame));
                        firingSound = mainGame.Content.Load<SoundEffect>("RegularShotSoundFX");
                        firingSound.Play();
                        mainGame.shotsFired++;
                    }
                    else
                    // Rapid Fire Shot
                    if (shotType == ShotType.rapidfire)
                    {
                        // Rapid fire drains 3 electricity on every frame Space is held, including
                        // frames with no shot, and fires every 10th frame. From 1500 that is 500
                        // frames, 50 shots, ending at exactly 0.
                        if (electricity > 0)
                        {
                            // timeBetweenShots keeps its value between presses, so the first shot
                            // of a new press can come sooner than 10 frames.
                            timeBetweenShots--;
                            if (timeBetweenShots <= 0)
                            {
                                shotsList.Add(new Shots("player", shotType, location[0], 0, mainGame));
                                firingSound = mainGame.Content.Load<SoundEffect>("RegularShotSoundFX");
                                firingSound.Play();
                                mainGame.shotsFired++;
                                timeBetweenShots = 10;
                            }
                            electricity = electricity - 3;
                        }
                        else
                        {
                            // The error sound plays only on the first frame of a press, not on
                            // every frame Space is held with no power.
                            if (spaceDown == false)
                            {
                                errorNoise.Play();
                            }
                        }
                    }
                    else
                    // Heal shot
                    if (shotType == ShotType.heal && spaceDown == false)
                    {
                        // Electricity as a rounded percentage of 2000. For example, 1500 gives 75.
                        double calc = electricity / 2000f * 100f;       
                        calc = Math.Round(calc, 0);

                        // Heal needs at least 25 percent and costs 500. For example, 500
                        // electricity rounds to 25, which is enough, and the heal leaves 0.
                        if (calc >= 25 && health < 3)
                        {
                            electricity = electricity - 500;
                            health++;
                            mainGame.enemyManager[0].soundEffect[6].Play();
                            mainGame.timesUsedHeal++;
                        }
                        else
                        {
                            errorNoise.Play();
                        }
                    }
                    else
                    // Explosion
                    if (shotType == ShotType.explosion && spaceDown == false)
                    {
                        double calc = electricity / 2000f * 100f;
                        calc = Math.Round(calc, 0);

                        // Explosion needs at least 50 percent (1000 electricity) and costs 1000.
                        // From 1500, one blast leaves 500 and a second is refused.
                        if (calc >= 50)
                        {
                            // Enemy slots are 21 ships in three rows of seven. Every live ship
                            // takes one point of damage.
                            for (int i = 0; i < 21; i++)
                            {
                                if (mainGame.enemyManager[0].stillAlive[i])
                                {
                                    mainGame.enemyManager[0].health[i]--;
                                }

                                // Only a live ship that the blast took to zero is destroyed, so a
                                // ship that was already dead is not killed and counted again.
                                if (mainGame.enemyManager[0].stillAlive[i] && mainGame.enemyManager[0].health[i] <= 0)
                                {
                                    int explosionX = 0;
                                    int explosionY = 0;
                                    // Slots 0 to 6 are the top row, 7 to 13 the middle and 14 to
                                    // 20 the bottom. Columns are 100 pixels apart and rows 90
                                    // apart. For example, i = 9 is row two, column two: x = 5 +
                                    // 200 + xLocation, y = yLocation + 100, before the +15 shift
                                    // below.
                                    if (i < 7)
                                    {
                                        explosionX = 5 + i * 100 + mainGame.enemyManager[0].xLocation;
                                        explosionY = mainGame.enemyManager[0].yLocation + 10;
                                    }
                                    else 
                                    {
                                        if (i < 14)
                                        {
                                            explosionX = 5 + (i - 7) * 100 + mainGame.enemyManager[0].xLocation;
                                            explosionY = mainGame.enemyManager[0].yLocation + 100;
                                        }
                                        else
                                        {
                                            explosionX = 5 + (i - 14) * 100 + mainGame.enemyManager[0].xLocation;
                                            explosionY = mainGame.enemyManager[0].yLocation + 190;
                                        }
                                    }
                                    explosionX = explosionX + 15;  // adjusting to make it the center of the enemy
                                    explosionY = explosionY + 15;  // ^^^^^^^^^^^^^^^^
                                    mainGame.enemyManager[0].GetRidofShip(explosionX, explosionY, false);
                                }
                            }
                            mainGame.timesUsedExplode++;
                            // The blast effect rises from a fixed height of 550, 146 pixels right
                            // of the ship's left edge.
                            mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(location[0] + 146, 550), mainGame, TypeofEffect.explosionAttack));
                            electricity = electricity - 1000;
                        }
                        else
                        {
                            errorNoise.Play();
                        }
                    }
                    // Penetrating Shot
                    else
                    if (shotType == ShotType.penetrating)
                    {
                        // Penetrating keeps a single shot alive while Space is held and drains 3
                        // electricity per frame. It also loads and plays its sound on every such
                        // frame.
                        if (electricity > 0)
                        {
                            firingSound = mainGame.Content.Load<SoundEffect>("PenetratingShotSoundFX");
                            if (shotsList.Count() < 1)
                            {
                                shotsList.Add(new Shots("player", shotType, location[0], 0, mainGame));
                            }
                            electricity = electricity - 3;
                            firingSound.Play();
                        }
                        else
                        {
                            // Once electricity runs out, it is held at 0 and the last shot in the
                            // list is removed, so the beam stops when the power does.
                            if (electricity <= 0)
                            {
                                if (spaceDown == false)
                                {
                                    errorNoise.Play();
                                }
                                electricity = 0;
                                if (shotsList.Count() > 0)
                                {
                                    shotsList.RemoveAt(shotsList.Count() - 1);
                                }
                            }
                        }
                    }
                    // Set after any firing branch. It stays true until Space is released, which is
                    // what limits regular, heal and explosion to one use per press.
                    spaceDown = true;
                }
                else
                {
                    // If Space is still held but firing was blocked by the enemy checks, spaceDown
                    // keeps its old value.
                    if (mainGame.keyboardState.IsKeyUp(Keys.Space))
                    {
                        spaceDown = false;
                    }
                }

                // Loop for updating shots and checking detection. The Enemy class created all the shots from the enemies, and thus the detection between the shots and ship must be checked from the player's class.
                for (int i = 0; i < shotsList.Count(); i++)
                {
                    // Enemy shots are owned by enemyManager[0], so the clash between player shots
                    // and enemy shots is checked here. Each enemy shot's box is built from its
                    // position and image size.
                    for (int j = 0; j < (mainGame.enemyManager[0].listofShots.Count()); j++)
                    {
                        Rectangle detectionOfEnemyShot = new Rectangle(mainGame.enemyManager[0].listofShots[j].locationofBolt[0], mainGame.enemyManager[0].listofShots[j].locationofBolt[1], mainGame.enemyManager[0].listofShots[j].shotImage.Width, mainGame.enemyManager[0].listofShots[j].shotImage.Height);

                        // On a hit, both shots are marked done. The enemy's own list is expected
                        // to drop its shot, while this loop drops the player's shot below.
                        if (shotsList[i].detection.Intersects(detectionOfEnemyShot))
                        {
                            // For a penetrating shot, enemiesHit isn't counted on a clash.
                            if (shotType != ShotType.penetrating)
                                mainGame.enemiesHit++;
                            shotsList[i].donePurpose = true;
                            mainGame.enemyManager[0].listofShots[j].donePurpose = true;
                            mainGame.shotsIntercepted++;
                        }
                    }

                    if (shotsList[i].donePurpose)
                    {
                        // i-- after RemoveAt keeps the loop on the shot that moved into slot i, so
                        // it still gets its Update this frame.
                        shotsList.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // Only shots that survived this frame's checks move.
                        shotsList[i].Update(gameTime);
                    }
                }

                #endregion
            }
            // If dead
            else
            {
                // Any shots still flying when health reaches zero are removed and never drawn
                // again.
                if (shotsList.Count() > 0)
                    shotsList.Clear();
                // The timer keeps going down each frame, so each value below is reached once and
                // each explosion fires once.
                explosionTimer--;

                #region Explosion special effect
                // Explosions at 1, 31 and 61 frames after death: left, centre and right of the
                // ship.
                if (explosionTimer == (180 - 1))
                {
                    mainGame.enemyManager[0].soundEffect[3].Play();
                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(location[0] + 83, location[1] + 100), mainGame, TypeofEffect.deathExplosion));
                }
                if (explosionTimer == (180 - 31))
                {
                    mainGame.enemyManager[0].soundEffect[3].Play();
                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(location[0] + 150, location[1] + 145), mainGame, TypeofEffect.deathExplosion));
                }
                if (explosionTimer == (180 - 61))
                {
                    mainGame.enemyManager[0].soundEffect[3].Play();
                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(location[0] + 220, location[1] + 100), mainGame, TypeofEffect.deathExplosion));
                }
                // The final, larger explosion comes 120 frames after death, at the ship's centre,
                // with a different sound.
                if (explosionTimer == (180 - 120))
                {
                    mainGame.enemyManager[0].soundEffect[5].Play();
                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(location[0] + 150, location[1] + 145), mainGame, TypeofEffect.deathExplosionFinal));
                }
                #endregion
            }
        }

        /// <summary>
        /// Shots are drawn before this method's own spriteBatch.Begin, and the ship, selector and
        /// text are drawn inside it.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            #region Drawing Lasers 
            for (int i = 0; i < shotsList.Count(); i++)
            {
                // Shots marked done this frame are skipped, even if they are still in the list.
                if (!shotsList[i].donePurpose)
                {
                    shotsList[i].Draw(gameTime, spriteBatch);
                }
            }
            #endregion

            #region Drawing Player

            // Begin drawing of ship
            spriteBatch.Begin();

            // Janky code because of the sick particle effect at the end.
            // I check to see if any explosions are yet to be fully contained.
            // If they are then I draw an explosion that covers up the player ship
            // And then comes back to hide the ship. The deathExplosionFinal explosion
            // is a special explosion that is still decaying after the ship would've
            // usually disappeared. Yeah, I made it so many special cases because I
            // don't want to generalize it over the far bigger enemies. And the psotiion
            // of the enemies change so it would be harder to generalize.
            bool particleDontExist = true;
            // The ship is hidden once any deathExplosionFinal engine has stopped making new
            // particles, or when health is below zero. At exactly zero the ship is still drawn.
            for (int i = 0; i < (mainGame.enemyManager[0].particleManagers.Count()); i++)
            {
                if ((mainGame.enemyManager[0].particleManagers[i].typeofEffect == TypeofEffect.deathExplosionFinal &&
                    !mainGame.enemyManager[0].particleManagers[i].generateMore) || health < 0)
                    particleDontExist = false;
            }

            // Draw ship
            if (particleDontExist)
                spriteBatch.Draw(alienShip, new Rectangle(location[0], location[1], 300, 300), Color.White);            

            #endregion

            // Draw in the weapon of choice
            if(shotType == ShotType.regular)
            {
                // Selector layout: the chosen weapon is drawn full size at (925, 470). The next
                // one up is a 15 by 15 icon at y 450, the next one down at y 500, and arrows at
                // 430 and 520 (flipped) show there are more weapons past those. For regular, that
                // is rapid fire above and explosion below.
                spriteBatch.Draw(powerSelection[0], new Vector2(925, 470), Color.White);
                spriteBatch.Draw(powerSelection[1], new Rectangle(930, 450, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[5], new Rectangle(930, 430, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[3], new Rectangle(930, 500, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[5], new Rectangle(930, 520, 15, 15), new Rectangle(0, 0, powerSelection[5].Width, powerSelection[5].Height), Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipVertically, 0);
            }
            else
            if (shotType == ShotType.rapidfire)
            {
                // Rapid fire has regular below and penetrating above. Penetrating is the top end,
                // so only a down arrow is drawn.
                spriteBatch.Draw(powerSelection[0], new Rectangle(930, 500, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[1], new Vector2(925, 470), Color.White);
                spriteBatch.Draw(powerSelection[2], new Rectangle(930, 450, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[5], new Rectangle(930, 520, 15, 15), new Rectangle(0, 0, powerSelection[5].Width, powerSelection[5].Height), Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipVertically, 0);
            }
            else
            if (shotType == ShotType.explosion)
            {
                // Explosion sits between regular above and heal below. Heal is the bottom end, so
                // no down arrow is drawn.
                spriteBatch.Draw(powerSelection[3], new Vector2(925, 470), Color.White);
                spriteBatch.Draw(powerSelection[0], new Rectangle(930, 450, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[4], new Rectangle(930, 500, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[5], new Rectangle(930, 430, 15, 15), Color.White);
            }
            else
            if (shotType == ShotType.heal)
            {
                // Heal is the bottom of the line: explosion above, with an up arrow and nothing
                // below.
                spriteBatch.Draw(powerSelection[5], new Rectangle(930, 430, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[3], new Rectangle(930, 450, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[4], new Vector2(925, 470), Color.White);
            }
            else
            if (shotType == ShotType.penetrating)
            {
                // Penetrating is the top of the line: rapid fire below, with a down arrow and
                // nothing above.
                spriteBatch.Draw(powerSelection[5], new Rectangle(930, 520, 15, 15), new Rectangle(0, 0, powerSelection[5].Width, powerSelection[5].Height), Color.White, 0, new Vector2(0, 0), SpriteEffects.FlipVertically, 0);
                spriteBatch.Draw(powerSelection[1], new Rectangle(930, 500, 15, 15), Color.White);
                spriteBatch.Draw(powerSelection[2], new Vector2(925, 470), Color.White);
            }


            // Assigning a txt for the electricity
            double calc = electricity / 2000f * 100f;
            // Shown as a whole percentage of 2000. For example, 1500 shows as 75%.
            calc = Math.Round(calc, 0);
            spriteBatch.DrawString(smallFont, calc + "%", new Vector2(915, 540), Color.Black);
            
            // Ending drawing of ship
            spriteBatch.End();
        }
    }
}
