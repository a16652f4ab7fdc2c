/*
 * Models one projectile, fired either by the player or by one of four enemy kinds, and handles its
 * movement, collisions and damage. The constructor reads the shooter string and sets the start
 * position, the cutoff strip and the texture. Each Update call then runs the branch for that
 * shooter. It moves the shot and tests it against the sensor rectangles of
 * mainGame.enemyManager[0] or against the rectangles of mainGame.player[0]. It takes damage from
 * shields before health, adds particle effects and plays sounds. When the shot is finished it
 * raises donePurpose, which nothing here clears. Draw renders the shot at locationofBolt.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Earthling_Defenders
{
    public class Shots
    {
        /// <summary>
        /// Shared game instance. It supplies the content loader and the keyboard state, and it
        /// holds the enemy manager and player lists whose shield, health and hit counters Update
        /// changes directly.
        /// </summary>
        Game1 mainGame;
        /// <summary>
        /// Set in the constructor from the shooter string, and chooses which branch of Update runs.
        /// A string that matches none of the five cases leaves this field, the position, the cutoff
        /// strip and the texture unset.
        /// </summary>
        WhoseShooting whoseShooting;
        /// <summary>
        /// Only player shots assign this. Enemy shots keep the enum's default value.
        /// </summary>
        ShotType shotType;
        /// <summary>
        /// Public texture chosen per shooter. Besides being drawn, its width and height size the
        /// hit boxes of the shield wave and the second drone's bolt.
        /// </summary>
        public Texture2D shotImage;

        /// <summary>
        /// Hit box for player shots, rebuilt on every Update. The enemy branches build a local
        /// rectangle with the same name and never touch this field.
        /// </summary>
        public Rectangle detection;
        /// <summary>
        /// Full-width strip that ends a shot when touched. For player bolts it lies just above the
        /// screen (y -28, 4 tall). For enemy shots it lies near the bottom (screenHeight - 42, 12
        /// tall).
        /// </summary>
        public Rectangle cutoffPoint;
        /// <summary>
        /// Becomes true when the shot leaves the screen, strikes a target, or the beam is released.
        /// </summary>
        public bool donePurpose = false;

        /// <summary>
        /// Index 0 is x and index 1 is y of the shot's top-left corner, in screen pixels. Draw uses
        /// this point and so do the hit boxes.
        /// </summary>
        public int[] locationofBolt = new int[2];
        /// <summary>
        /// Used only by the penetrating beam: its drawn and detected length in pixels, recomputed
        /// each frame from the row it is stopped at.
        /// </summary>
        int heightofShot = 0;

        /// <summary>
        /// For enemy shots, xFiredFrom is taken relative to the formation and is added to
        /// enemyManager[0].xLocation, while yFiredFrom is used unchanged. For player bolts only
        /// xFiredFrom matters. For example, a regular bolt fired at x 100 starts at x 246 and y
        /// screenHeight - 250.
        /// </summary>
        public Shots(string whoIsShooting, ShotType typeofShot, int xFiredFrom, int yFiredFrom, Game1 game)
        {
            mainGame = game;
            if (whoIsShooting == "player")
            {
                if (typeofShot == ShotType.regular || typeofShot == ShotType.rapidfire)
                {
                    cutoffPoint = new Rectangle(0, -28, Game1.screenWidth, 4);
                    // The 146-pixel offset matches the one Update uses to place the beam relative
                    // to player[0].location[0].
                    locationofBolt[0] = xFiredFrom + 146;
                    locationofBolt[1] = Game1.screenHeight - 250;
                    whoseShooting = WhoseShooting.player;
                    shotType = typeofShot;
                    shotImage = mainGame.Content.Load<Texture2D>("Alien Ship Bolt");
                }
                else if (typeofShot == ShotType.penetrating)
                {
                    // The beam gets no position or cutoff strip here. Update sets its x from the
                    // player and its y and length from the enemy rows every frame.
                    whoseShooting = WhoseShooting.player;
                    shotType = typeofShot;
                    shotImage = mainGame.Content.Load<Texture2D>("WhiteScreenOfDeath");
                }
            }
            else if (whoIsShooting == "standard")
            {
                cutoffPoint = new Rectangle(0, Game1.screenHeight - 42, Game1.screenWidth, 12);
                // Example: a shot fired at xFiredFrom 40 while the formation's xLocation is 300
                // starts at x 340.
                locationofBolt[0] = xFiredFrom + mainGame.enemyManager[0].xLocation;
                locationofBolt[1] = yFiredFrom;
                whoseShooting = WhoseShooting.standard;
                shotImage = mainGame.Content.Load<Texture2D>("Stand-EngineFlare1");
            }
            else if (whoIsShooting == "drone1")
            {
                cutoffPoint = new Rectangle(0, Game1.screenHeight - 42, Game1.screenWidth, 12);
                locationofBolt[0] = xFiredFrom + mainGame.enemyManager[0].xLocation;
                locationofBolt[1] = yFiredFrom;
                whoseShooting = WhoseShooting.drones1;
                shotImage = mainGame.Content.Load<Texture2D>("Drone Enemy BoltGreen");
            }
            else if (whoIsShooting == "shield")
            {
                cutoffPoint = new Rectangle(0, Game1.screenHeight - 42, Game1.screenWidth, 12);
                locationofBolt[0] = xFiredFrom + mainGame.enemyManager[0].xLocation;
                locationofBolt[1] = yFiredFrom;
                whoseShooting = WhoseShooting.shield;
                shotImage = mainGame.Content.Load<Texture2D>("Shield");
            }
            else if (whoIsShooting == "drone2")
            {
                cutoffPoint = new Rectangle(0, Game1.screenHeight - 42, Game1.screenWidth, 12);
                locationofBolt[0] = xFiredFrom + mainGame.enemyManager[0].xLocation;
                locationofBolt[1] = yFiredFrom;
                whoseShooting = WhoseShooting.drones2;
                shotImage = mainGame.Content.Load<Texture2D>("Drone 2 Bolt");
            }
        }

        /// <summary>
        /// Runs once per frame for this shot. The branch depends on the shooter, and every branch
        /// works on enemyManager[0] and player[0] as they stand at call time.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (whoseShooting == WhoseShooting.player)
            {
                if (shotType == ShotType.regular || shotType == ShotType.rapidfire)
                {
                    // Bolts climb 7 pixels per frame. The cutoff test below uses the detection
                    // built on the previous call, because detection is rebuilt further down.
                    locationofBolt[1] -= 7;
                    if (detection.Intersects(cutoffPoint))
                    {
                        donePurpose = true;
                    }
                }
                else if (shotType == ShotType.penetrating)
                {
                    // Probe rectangles for three rows of seven sensors each: the top row probe
                    // checks indices 0 to 6, the middle one 7 to 13, and the bottom one 14 to 20.
                    // Each probe sits at a fixed offset from the formation's y position.
                    Rectangle topRowProbe = new Rectangle(locationofBolt[0], 40 + 15 + 16 + mainGame.enemyManager[0].yLocation, 3, 2);
                    Rectangle middleRowProbe = new Rectangle(locationofBolt[0], 30 + 103 + 30 + mainGame.enemyManager[0].yLocation, 3, 2);
                    Rectangle bottomRowProbe = new Rectangle(locationofBolt[0], 253 + mainGame.enemyManager[0].yLocation, 3, 2);
                    // Each flag records whether its probe overlaps any living sensor in that row.
                    bool hitTopRow = false;
                    bool hitMiddleRow = false;
                    bool hitBottomRow = false;
                    // The beam tracks the player's current x every frame. The probes above were
                    // created before this assignment, so they use the x from the previous call.
                    locationofBolt[0] = mainGame.player[0].location[0] + 146;

                    // Each row loop stops at its first overlap, because one hit is enough to block
                    // the beam at that row.
                    for (int i = 0; i <= 6; i++)
                    {
                        if (bottomRowProbe.Intersects(mainGame.enemyManager[0].sensorRectangles[i + 14]))
                        {
                            hitBottomRow = true;
                            break;
                        }
                    }
                    for (int i = 0; i <= 6; i++)
                    {
                        if (middleRowProbe.Intersects(mainGame.enemyManager[0].sensorRectangles[i + 7]))
                        {
                            hitMiddleRow = true;
                            break;
                        }
                    }
                    for (int i = 0; i <= 6; i++)
                    {
                        if (topRowProbe.Intersects(mainGame.enemyManager[0].sensorRectangles[i]))
                        {
                            hitTopRow = true;
                            break;
                        }
                    }
                    // The lowest blocked row wins because it is checked first. In the first three
                    // cases top plus height is always 562. For example, with yLocation 20 and the
                    // bottom row hit, the beam runs from y 277 with length 285. With no row hit it
                    // spans y 0 to 552.
                    if (hitBottomRow)
                    {
                        locationofBolt[1] = 257 + mainGame.enemyManager[0].yLocation;
                        heightofShot = 305 - mainGame.enemyManager[0].yLocation;
                    }
                    else if (hitMiddleRow)
                    {
                        locationofBolt[1] = 167 + mainGame.enemyManager[0].yLocation;
                        heightofShot = 395 - mainGame.enemyManager[0].yLocation;
                    }
                    else if (hitTopRow)
                    {
                        locationofBolt[1] = 75 + mainGame.enemyManager[0].yLocation;
                        heightofShot = 487 - mainGame.enemyManager[0].yLocation;
                    }
                    else
                    {
                        locationofBolt[1] = 0;
                        heightofShot = 552;
                    }
                    // The beam lasts only while Space is held. The first frame with Space up
                    // finishes it.
                    if (mainGame.keyboardState.IsKeyUp(Keys.Space))
                    {
                        donePurpose = true;
                    }
                }

                // Damage per overlapping sensor per frame. Bolts deal 1, and the beam deals 0.05
                // for every frame it stays on a sensor, so 20 frames of contact take 1 point.
                double amtLoss = 0;
                if (shotType == ShotType.regular)
                {
                    detection = new Rectangle(locationofBolt[0], locationofBolt[1], 3, 24);
                    amtLoss = 1;
                }
                else if (shotType == ShotType.penetrating)
                {
                    detection = new Rectangle(locationofBolt[0], locationofBolt[1], 3, heightofShot);
                    amtLoss = 0.05f;
                }
                else if (shotType == ShotType.rapidfire)
                {
                    detection = new Rectangle(locationofBolt[0], locationofBolt[1], 3, 24);
                    amtLoss = 1;
                }
                // Every sensor is checked, and setting donePurpose does not stop the loop. A bolt
                // overlapping two sensors in the same frame damages both of them.
                for (int i = 0; i < mainGame.enemyManager[0].sensorRectangles.Count(); i++)
                {
                    if (detection.Intersects(mainGame.enemyManager[0].sensorRectangles[i]))
                    {
                        // enemiesHit rises once per overlapping sensor for bolts. The beam never
                        // adds to it.
                        if (shotType != ShotType.penetrating)
                            mainGame.enemiesHit++;
                        // Damage applies only when the formation's yLocation is not negative.
                        // Otherwise a bolt is still finished at the end of the loop without
                        // harming anything.
                        if (mainGame.enemyManager[0].yLocation >= 0)
                        {
                            bool didWeHitShield = false;
                            // Decides whether sensor i can be damaged. A bombing enemy can be hurt
                            // only when action[i] is true, and a shielding enemy only when
                            // action[i] is false. The beam ignores both of these limits, and every
                            // other enemy type can always be hurt.
                            if ((mainGame.enemyManager[0].action[i] && mainGame.enemyManager[0].listofEnemies[i] == EnemyTypes.bombing)
                                || (mainGame.enemyManager[0].listofEnemies[i] == EnemyTypes.bombing && shotType == ShotType.penetrating)
                                || (!mainGame.enemyManager[0].action[i] && mainGame.enemyManager[0].listofEnemies[i] == EnemyTypes.shielding)
                                || (mainGame.enemyManager[0].listofEnemies[i] == EnemyTypes.shielding && shotType == ShotType.penetrating)
                                || !(mainGame.enemyManager[0].listofEnemies[i] == EnemyTypes.bombing || mainGame.enemyManager[0].listofEnemies[i] == EnemyTypes.shielding))
                            {
                                // Bolts wear down the shield first. The beam always goes straight
                                // to health.
                                if (mainGame.enemyManager[0].shield[i] > 0 && shotType != ShotType.penetrating)
                                {
                                    mainGame.enemyManager[0].shield[i] -= (float)amtLoss;
                                    didWeHitShield = true;
                                }
                                else
                                {
                                    mainGame.enemyManager[0].health[i] -= (float)amtLoss;
                                }
                                // Overflow from a broken shield carries into health. Example:
                                // shield 0.5 hit by a bolt for 1 becomes -0.5, health drops by
                                // 0.5, and the shield is later clamped back to 0.
                                if (mainGame.enemyManager[0].shield[i] < 0)
                                {
                                    mainGame.enemyManager[0].health[i] += mainGame.enemyManager[0].shield[i];
                                }
                                if (mainGame.enemyManager[0].health[i] <= 0)
                                {
                                    // When health reaches zero the ship is removed through the
                                    // manager. Only the bolt position and false are passed, not
                                    // the sensor index.
                                    mainGame.enemyManager[0].GetRidofShip(locationofBolt[0], locationofBolt[1], false);
                                }
                                else
                                {
                                    // Only bolts produce an effect and sound on a hit that does
                                    // not kill. The beam's continuous damage is silent.
                                    if (shotType != ShotType.penetrating)
                                    {
                                        // A hull-hit effect plays when the shield was not involved
                                        // or was broken through. A shield-hit effect plays when
                                        // the shield absorbed the whole hit.
                                        if (!didWeHitShield || mainGame.enemyManager[0].shield[i] < 0)
                                            mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0], locationofBolt[1]), mainGame, TypeofEffect.hit));
                                        else if (didWeHitShield && mainGame.enemyManager[0].shield[i] >= 0)
                                            mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0], locationofBolt[1]), mainGame, TypeofEffect.enemyShieldHit));
                                        mainGame.enemyManager[0].soundEffect[2].Play();
                                    }
                                }
                                if (mainGame.enemyManager[0].shield[i] < 0)
                                {
                                    mainGame.enemyManager[0].shield[i] = 0;
                                }
                            }
                        }
                        // Bolts end on the first sensor they touch. The beam continues until Space
                        // is released.
                        if (shotType != ShotType.penetrating)
                        {
                            donePurpose = true;
                        }
                    }
                }
            }
            else if (whoseShooting == WhoseShooting.standard || whoseShooting == WhoseShooting.shield)
            {
                // This local rectangle hides the field. The 1x1 value is replaced on the next
                // lines.
                Rectangle detection = new Rectangle(0, 0, 1, 1);
                if (whoseShooting == WhoseShooting.standard)
                    detection = new Rectangle(locationofBolt[0] + 13, locationofBolt[1] + 13, 9, 9);
                else
                    detection = new Rectangle(locationofBolt[0], locationofBolt[1] + 70, shotImage.Width, shotImage.Height - 70);
                // The box was built before this 3-pixel move, so the collision test uses the
                // position from before the move.
                locationofBolt[1] += 3;
                // Two player rectangles matter. largePlayerDetection is the area a hit must touch,
                // and any overlap with voidDetection cancels both the hit and the ending, so the
                // shot keeps falling.
                if (detection.Intersects(cutoffPoint) || detection.Intersects(mainGame.player[0].largePlayerDetection))
                {
                    if (whoseShooting == WhoseShooting.standard)
                    {
                        if (!detection.Intersects(mainGame.player[0].voidDetection))
                            donePurpose = true;
                        // Damage applies only on overlap with the player area without overlap with
                        // voidDetection. A shot that reaches the cutoff strip alone just ends.
                        if (detection.Intersects(mainGame.player[0].largePlayerDetection) && !detection.Intersects(mainGame.player[0].voidDetection))
                        {
                            // A hit is counted in totalHits only while the player is not already
                            // marked dead.
                            if (!mainGame.player[0].death)
                            {
                                mainGame.totalHits += 1;
                            }
                            // The shield absorbs damageBoost first, and any overflow goes to
                            // health. Example: shield 2 with damageBoost 3 leaves the shield at -1
                            // and takes 1 from health.
                            if (mainGame.player[0].shield > 0)
                            {
                                mainGame.enemyManager[0].soundEffect[1].Play();
                                mainGame.player[0].shield -= mainGame.enemyManager[0].damageBoost;
                                if (mainGame.player[0].shield < 0)
                                {
                                    mainGame.player[0].health += mainGame.player[0].shield;
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.playerHit));
                                }
                                else
                                {
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.shieldHit));
                                }
                            }
                            else
                            {
                                // With health above 1 the hit plays an effect and a sound. With
                                // health in (0, 1] the player is marked dead instead. Either way
                                // damageBoost is then subtracted.
                                if (mainGame.player[0].health > 0)
                                {
                                    if (mainGame.player[0].health > 1)
                                    {
                                        mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.playerHit));
                                        mainGame.enemyManager[0].soundEffect[3].Play();
                                    }
                                    else
                                    {
                                        mainGame.player[0].death = true;
                                    }
                                    mainGame.player[0].health -= mainGame.enemyManager[0].damageBoost;
                                }
                            }
                            // Clamped so health never stays negative. For example, health 1 and
                            // damageBoost 3 end at 0 with death set.
                            if (mainGame.player[0].health < 0)
                                mainGame.player[0].health = 0;
                        }
                    }
                    else if (whoseShooting == WhoseShooting.shield)
                    {
                        // Two 10-pixel strips at the left and right edges of the shield
                        // wave. The wave is blocked only when both edges touch voidDetection.
                        Rectangle leftEdge = new Rectangle(locationofBolt[0], locationofBolt[1] + 70, 10, shotImage.Height - 70);
                        Rectangle rightEdge = new Rectangle(locationofBolt[0] + (shotImage.Width - 10), locationofBolt[1] + 70, 10, shotImage.Height - 70);
                        // In this branch only overlap with the player area is acted on. Reaching
                        // cutoffPoint by itself sets nothing, and a wave both of whose edge strips
                        // touch voidDetection neither ends nor deals damage.
                        if (detection.Intersects(mainGame.player[0].largePlayerDetection))
                        {
                            if (!(leftEdge.Intersects(mainGame.player[0].voidDetection) && rightEdge.Intersects(mainGame.player[0].voidDetection)))
                                donePurpose = true;
                        }
                        if (detection.Intersects(mainGame.player[0].largePlayerDetection))
                        {
                            if (!(leftEdge.Intersects(mainGame.player[0].voidDetection) && rightEdge.Intersects(mainGame.player[0].voidDetection)))
                            {
                                // The same shield-then-health damage as the standard bolt. The
                                // difference is that the hull-hit effect in the unshielded case is
                                // centred on the wave.
                                if (!mainGame.player[0].death)
                                {
                                    mainGame.totalHits += 1;
                                }
                                if (mainGame.player[0].shield > 0)
                                {
                                    mainGame.enemyManager[0].soundEffect[1].Play();
                                    mainGame.player[0].shield -= mainGame.enemyManager[0].damageBoost;
                                    if (mainGame.player[0].shield < 0)
                                    {
                                        mainGame.player[0].health += mainGame.player[0].shield;
                                        mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.playerHit));
                                    }
                                    else
                                    {
                                        mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.shieldHit));
                                    }
                                }
                                else
                                {
                                    if (mainGame.player[0].health > 0)
                                    {
                                        if (mainGame.player[0].health > 1)
                                        {
                                            // The effect sits at the horizontal middle of the wave
                                            // image and 75 pixels below its top, just under the
                                            // 70-pixel band excluded from detection.
                                            mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + shotImage.Width / 2, locationofBolt[1] + 75), mainGame, TypeofEffect.playerHit));
                                            mainGame.enemyManager[0].soundEffect[3].Play();
                                        }
                                        else
                                        {
                                            mainGame.player[0].death = true;
                                        }
                                        mainGame.player[0].health -= mainGame.enemyManager[0].damageBoost;
                                    }
                                }
                                if (mainGame.player[0].health < 0)
                                    mainGame.player[0].health = 0;
                            }
                        }
                    }
                }
            }
            else if (whoseShooting == WhoseShooting.drones1)
            {
                // Only a 2x5 patch 23 pixels below the bolt's top can collide. The box is built
                // before the 6-pixel move, like the standard bolt's.
                Rectangle detection = new Rectangle(locationofBolt[0], locationofBolt[1] + 23, 2, 5);
                locationofBolt[1] += 6;
                // Ending and damage follow the same void and player rules as the standard bolt,
                // with single damageBoost per hit.
                if (detection.Intersects(cutoffPoint) || detection.Intersects(mainGame.player[0].largePlayerDetection))
                {
                    if (!detection.Intersects(mainGame.player[0].voidDetection))
                        donePurpose = true;
                    if (detection.Intersects(mainGame.player[0].largePlayerDetection) && !detection.Intersects(mainGame.player[0].voidDetection))
                    {
                        if (!mainGame.player[0].death)
                        {
                            mainGame.totalHits += 1;
                        }
                        if (mainGame.player[0].shield > 0)
                        {
                            mainGame.enemyManager[0].soundEffect[1].Play();
                            mainGame.player[0].shield -= mainGame.enemyManager[0].damageBoost;
                            if (mainGame.player[0].shield < 0)
                            {
                                mainGame.player[0].health += mainGame.player[0].shield;
                                mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.playerHit));
                            }
                            else
                            {
                                mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.shieldHit));
                            }
                        }
                        else
                        {
                            if (mainGame.player[0].health > 0)
                            {
                                if (mainGame.player[0].health > 1)
                                {
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.playerHit));
                                    mainGame.enemyManager[0].soundEffect[3].Play();
                                }
                                else
                                {
                                    mainGame.player[0].death = true;
                                }
                                mainGame.player[0].health -= mainGame.enemyManager[0].damageBoost;
                            }
                        }
                        if (mainGame.player[0].health < 0)
                            mainGame.player[0].health = 0;
                    }
                }
            }
            else if (whoseShooting == WhoseShooting.drones2)
            {
                // The second drone's bolt collides with its whole image and falls 6 pixels per
                // frame.
                Rectangle detection = new Rectangle(locationofBolt[0], locationofBolt[1], shotImage.Width, shotImage.Height);
                locationofBolt[1] += 6;
                if (detection.Intersects(cutoffPoint) || detection.Intersects(mainGame.player[0].largePlayerDetection))
                {
                    if (!detection.Intersects(mainGame.player[0].voidDetection))
                        donePurpose = true;
                    if (detection.Intersects(mainGame.player[0].largePlayerDetection) && !detection.Intersects(mainGame.player[0].voidDetection))
                    {
                        if (!mainGame.player[0].death)
                        {
                            mainGame.totalHits += 1;
                        }
                        if (mainGame.player[0].shield > 0)
                        {
                            mainGame.enemyManager[0].soundEffect[1].Play();
                            // This bolt deals double damage. With damageBoost 3 it takes 6 from
                            // the shield, and any overflow goes to health.
                            mainGame.player[0].shield -= mainGame.enemyManager[0].damageBoost * 2;
                            if (mainGame.player[0].shield < 0)
                            {
                                mainGame.player[0].health += mainGame.player[0].shield;
                                // Once the bolt's y is at least screenHeight - 254, the effect is
                                // drawn 10 pixels above it. Otherwise it is drawn 5 pixels below,
                                // the offset the other shots use.
                                if (locationofBolt[1] >= Game1.screenHeight - 254)
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] - 10), mainGame, TypeofEffect.playerHit));
                                else
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.playerHit));
                            }
                            else
                            {
                                if (locationofBolt[1] >= Game1.screenHeight - 254)
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] - 10), mainGame, TypeofEffect.shieldHit));
                                else
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.shieldHit));
                            }
                        }
                        else
                        {
                            if (mainGame.player[0].health > 0)
                            {
                                if (mainGame.player[0].health > 1)
                                {
                                    if (locationofBolt[1] >= Game1.screenHeight - 254)
                                        mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] - 10), mainGame, TypeofEffect.playerHit));
                                    else
                                        mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(locationofBolt[0] + 5, locationofBolt[1] + 5), mainGame, TypeofEffect.playerHit));
                                    mainGame.enemyManager[0].soundEffect[3].Play();
                                }
                                else
                                {
                                    mainGame.player[0].death = true;
                                }
                                // The unshielded hit is also doubled, and the death check above
                                // still uses the health value from before this subtraction.
                                mainGame.player[0].health -= mainGame.enemyManager[0].damageBoost * 2;
                            }
                        }
                        if (mainGame.player[0].health < 0)
                            mainGame.player[0].health = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Each shot opens and closes its own sprite batch, so this must not be called inside
        /// another Begin/End pair on the same batch.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            // The first drone's bolt is stretched 1 pixel wider and 3 pixels taller than its
            // texture. The beam is drawn as a 3-pixel-wide strip heightofShot long, tinted light
            // green, and every other shot is drawn at its texture's size.
            if (whoseShooting != WhoseShooting.drones1)
            {
                if (shotType != ShotType.penetrating)
                {
                    spriteBatch.Draw(shotImage, new Rectangle(locationofBolt[0], locationofBolt[1],
                    shotImage.Width, shotImage.Height), Color.White);
                }
                else
                {
                    spriteBatch.Draw(shotImage, new Rectangle(locationofBolt[0], locationofBolt[1],
                    3, heightofShot), Color.LightGreen);
                }
            }
            else
                spriteBatch.Draw(shotImage, new Rectangle(locationofBolt[0], locationofBolt[1],
                shotImage.Width + 1, shotImage.Height + 3), Color.White);
            spriteBatch.End();
        }
    }
}
