/*
 * Keeps one wave of up to 21 alien ships as slots in index-aligned lists and arrays, where slot i
 * sits in row i / 7 and column i % 7. Populate fills the slots for the current mode, level and
 * stage, and resets position, speed and per-slot health and shield. Update must run once per frame
 * after Populate: it slides the formation in from above, sweeps it left and right and drops it at
 * each edge, recomputes hit boxes, lets bombing ships that touch the player explode and deal
 * damage, and rolls shots and open/close cycles for the lowest living ship of each column.
 * GetRidofShip is the kill path: it marks slots dead, grants the player electricity and spawns an
 * explosion, taking its position from the first entry of the game's enemy manager list. Draw
 * renders the living ships, then updates and draws the enemy shots, then shows the boost banner
 * that Populate arms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Earthling_Defenders
{
    /// <summary>
    /// Owns one wave of up to 21 aliens kept in parallel lists that share an index. Index i sits
    /// in row i / 7 and column i % 7. Columns are 100 px apart, and rows are drawn at
    /// yLocation + 10, + 100 and + 190.
    /// </summary>
    public class Enemies
    {
        /// <summary>
        /// Game object reached through by every method for content loading, the player list, the
        /// enemy manager list, the shared particle engine and the round and kill counters.
        /// </summary>
        Game1 mainGame;

        /// <summary>
        /// Ship kind per slot. Index i is shared with enemyImages, stillAlive, sensorRectangles,
        /// health, shield, action and timeBeforeRegen, so Populate clears and refills them together
        /// to keep the indexes lined up.
        /// </summary>
        public List<EnemyTypes> listofEnemies = new List<EnemyTypes>();
        /// <summary>
        /// Texture per slot, added next to each kind in Populate. Update swaps bombing slots
        /// between the closed and open textures, and both the shot position math and GetRidofShip
        /// read the texture's Width and Height.
        /// </summary>
        public List<Texture2D> enemyImages = new List<Texture2D>();
        /// <summary>
        /// Loaded in Populate and drawn by Draw as a small tinted block behind every living bombing
        /// ship.
        /// </summary>
        Texture2D bombBackground;
        /// <summary>
        /// Rebuilt at the top of each Update from backgroundValues. Because 255 is mixed with float
        /// arguments, the float overload of Color is used: red is clamped to full, and green and
        /// blue run from 0 up to about 40 percent, so the block pulses between pure red and a pale
        /// red.
        /// </summary>
        Color backgroundColor = new Color();
        /// <summary>
        /// GetRidofShip sets entries to false. Update counts the false entries to set the speed and
        /// drop distance, and it uses columns that are dead in all three rows to widen the sweep.
        /// </summary>
        public List<bool> stillAlive = new List<bool>();  //The bool that tells if the enemy is still alive
        /// <summary>
        /// Recomputed every Update from xLocation and yLocation. GetRidofShip tests these boxes
        /// against shots, and the bottom-strip check tests them against the floor; dead slots are
        /// given a zero-size box at (1,1).
        /// </summary>
        public List<Rectangle> sensorRectangles = new List<Rectangle>(); //The rectangle following the enemy
        /// <summary>
        /// Update advances each effect, stops it emitting after a time set by its effect type, and
        /// removes it once it reports readyforDeletion. Other code adds effects to the first enemy
        /// manager's copy of this list.
        /// </summary>
        public List<ParticleEngine> particleManagers = new List<ParticleEngine>(); //Manages the particle subclass for the hitting
        /// <summary>
        /// Shots fired by this wave. Draw moves and draws each one, and Update removes those that
        /// report donePurpose. The list is not cleared by Populate, so shots carry over between
        /// waves.
        /// </summary>
        public List<Shots> listofShots = new List<Shots>(); //What is being shot at the player
        /// <summary>
        /// Font for the enemy boost banner written at the end of Draw.
        /// </summary>
        SpriteFont boostFont;

        /// <summary>
        /// Per-slot health. The base is 1, or 2 for drone2 when all 21 kinds were added, and 0.5 is
        /// added for each healthBoost step above 1.
        /// </summary>
        public List<float> health = new List<float>(); //Shows how much health each enemy has
        /// <summary>
        /// Per-slot shield points. Drones start at 1 and every other kind at 0. Update's regen step
        /// adds a point back to a drone whose shield has dropped below 1.
        /// </summary>
        public List<float> shield = new List<float>();
        /// <summary>
        /// True while a bombing or shielding slot is in its open phase. Bombers then use the open
        /// texture, and shielding ships draw the shield image. The phase length comes from
        /// timeUntilAction and timeLeftforAction.
        /// </summary>
        public List<bool> action = new List<bool>(); //shows whether or not an action should be taken

        /// <summary>
        /// Drone regen timer per slot. A value of -1 means idle and a positive value counts down
        /// once per frame. At 0 the drone gains one shield point and the timer drops back to -1.
        /// </summary>
        private List<int> timeBeforeRegen = new List<int>(); //Shows how long before a drone's shield will regen
        /// <summary>
        /// Set by Update once any living ship's hit box meets the bottom strip at y 580 and above,
        /// and Update only ever sets it to true. While it is set and the wave heads right, the wave
        /// sinks 2 px per frame instead of turning at the edge.
        /// </summary>
        public bool goDown = false; //Whether or not the enemies go down
        /// <summary>
        /// Flips at the right limit (270 plus 100 per empty right-hand column) and at the left
        /// limit (5 minus 100 per empty left-hand column). Each flip also drops the wave once
        /// yLocation is at least 0.
        /// </summary>
        private bool goingRight = true; //which way the enemies are going
        /// <summary>
        /// Direction of the colour pulse: it flips to false when backgroundValues reaches 0.4 and
        /// back to true at 0.
        /// </summary>
        private bool valuesUp = true; //Whether the background color is going up or down
        /// <summary>
        /// Armed by Populate in endless mode when either boost is applied. Draw shows the banner
        /// while this is set and clears it when boostTime runs out.
        /// </summary>
        private bool writeBoost = false; //Whether or not the writing should show up
        /// <summary>
        /// When both boosts trigger in the same round, the damage check runs second and leaves this
        /// true, so the banner names the damage boost.
        /// </summary>
        private bool writeDamage = false; //Whether or not the one being written is about damage or health
        /// <summary>
        /// Banner frames left. Populate sets it to 90 and Draw subtracts one per call while the
        /// banner shows.
        /// </summary>
        private int boostTime = 30;
        /// <summary>
        /// Column c of the formation is drawn and hit-tested at 5 + 100c + xLocation. Populate
        /// starts each wave at 60.
        /// </summary>
        public int xLocation = 5; //The x and y location of the operating group
        /// <summary>
        /// Populate sets -250 so the wave slides in at one pixel per Update. Firing, action timers,
        /// the colour pulse and the drop at each edge all wait until this reaches 0.
        /// </summary>
        public int yLocation = 0;
        /// <summary>
        /// At speed 1 the wave only moves on frames where this has counted down to 0, so it steps 1
        /// px every second frame. It is set back to 2 after every move.
        /// </summary>
        int wait = 2; //Counts to when the enemies move
        /// <summary>
        /// Raised one step per frame until it matches the kill count: 2 from 6 dead, 3 from 12
        /// dead, 4 from 18 dead, and a jump from 4 to 6 once exactly 20 are dead. Populate resets
        /// it to 1.
        /// </summary>
        int speed = 1; //Speed of enemies
        /// <summary>
        /// Recounted from stillAlive at the start of each Update. Besides the speed, it sets how
        /// far the wave drops at each turn.
        /// </summary>
        int enemiesBeat = 0; //How many enemies are dead
        /// <summary>
        /// In endless mode this rises every third round. It multiplies the electricity paid per
        /// kill and adds 0.5 health per step above 1 to each new ship.
        /// </summary>
        int healthBoost = 1; //Increases health of enemy ships
        /// <summary>
        /// In endless mode this rises every second round. It is the amount a bombing ship's blast
        /// takes from the player's shield, or from health when the shield is empty.
        /// </summary>
        public int damageBoost = 1; //Increases damage enemy ships deal
        /// <summary>
        /// Counts endless rounds; health boosts when it passes 2, that is on the third count, and
        /// it then resets to 0.
        /// </summary>
        int healthCounter = 0; //counts until a health increase
        /// <summary>
        /// Counts endless rounds; damage boosts when it passes 1, that is on the second count, and
        /// it then resets to 0.
        /// </summary>
        int damageCounter = 0; //counts until a damage increase
        float backgroundValues = 0; //Color of the background in the bombing ship

        //All the sounds
        public SoundEffect[] soundEffect = new SoundEffect[7];

        /// <summary>
        /// Frames each bombing or shielding slot waits before its next open phase. It starts at 0
        /// for a new Enemies object, so those ships open on their first on-screen frame.
        /// </summary>
        int[] timeUntilAction = new int[21];
        /// <summary>
        /// Frames left in each slot's open phase. Both timer arrays count down by one per frame
        /// while the wave is on screen and stop at 0.
        /// </summary>
        int[] timeLeftforAction = new int[21];

        /// <summary>
        /// Loads the seven sound effects into fixed indexes that the methods below play by number:
        /// 0 for a kill, 1 for a shield hit and 3 for a hit on the player. It also loads the banner
        /// font. The slot lists stay empty until Populate runs, and Update and Draw index them
        /// directly.
        /// </summary>
        public Enemies(Game1 game) //Main enemies constructor
        {
            //Sets mainGame
            mainGame = game;
            //Sets sounds
            soundEffect[0] = mainGame.Content.Load<SoundEffect>("ExplosionSoundFX");
            soundEffect[1] = mainGame.Content.Load<SoundEffect>("AlienShieldHitSoundFX");
            soundEffect[2] = mainGame.Content.Load<SoundEffect>("EnemyHurtSoundFX");
            soundEffect[3] = mainGame.Content.Load<SoundEffect>("ExplosionBuildupSoundFX");
            soundEffect[4] = mainGame.Content.Load<SoundEffect>("AlienExplosionSoundFX");
            soundEffect[5] = mainGame.Content.Load<SoundEffect>("AlienDeathSoundFX");
            soundEffect[6] = mainGame.Content.Load<SoundEffect>("AlienHealSoundFX");

            //Sets the font
            boostFont = mainGame.Content.Load<SpriteFont>("BoostFont");


            particleManagers.Clear(); //Gets rid of all hit or shield particles in enemies
        }

        //This is where the Enemy array is created
        //It also increments the total rounds and resets the hits for the round
        //Beginning and ending will be different from the others
        public void Populate()
        {
            // Every call counts as a new round and clears the round's hit count, even when a story
            // level ends below.
            mainGame.totalRounds++;
            mainGame.hitsforRound = 0;

            //Checks game stage for adding enemies
            if (mainGame.gameStage == GameStage.endless)
            {
                // Worked example of the two counters from zero: round 2 gives damage, round 3
                // health, round 4 damage, and round 6 both. In round 6 the banner reads damage
                // because that check runs last.
                healthCounter++;
                damageCounter++;
                if (healthCounter > 2)
                {
                    healthBoost++;
                    healthCounter = 0;
                    writeBoost = true;
                    // Both boost branches give the banner 90 Draw calls of display time.
                    boostTime = 90;
                    writeDamage = false;
                }
                if (damageCounter > 1)
                {
                    damageBoost++;
                    damageCounter = 0;
                    writeBoost = true;
                    boostTime = 90;
                    writeDamage = true;
                }
            }
            else if (mainGame.gameStage == GameStage.story)
            {
                // In story mode each Populate moves to the next stage of the level first, so the
                // layouts below see the new stage number.
                mainGame.stage++;
                // Layouts exist for stages 1 to 3. At 4 or more, the game is flagged as over and
                // the level as beaten, and the player, enemy manager and particle engine lists are
                // emptied.
                if (mainGame.stage >= 4)
                {
                    mainGame.gameOver = true;
                    mainGame.player.Clear();
                    mainGame.enemyManager.Clear();
                    mainGame.particleEngine.Clear();
                    mainGame.levelBeaten = true;
                }
            }

            //Starts the stuff for the enemies
            speed = 1;
            // Clearing the slot lists before refilling keeps index i lined up across them.
            // particleManagers and listofShots are not cleared, so effects and shots from the last
            // wave keep running.
            bombBackground = mainGame.Content.Load<Texture2D>("WhiteScreenOfDeath"); //Background
            listofEnemies.Clear();
            stillAlive.Clear();
            sensorRectangles.Clear();
            enemyImages.Clear();
            action.Clear();
            health.Clear();
            shield.Clear();

            // The wave starts 55 px right of the left limit and 250 px above the screen, so at one
            // pixel per Update it takes 250 frames to arrive.
            xLocation = 60;
            yLocation = -250;

            //Sets up list of enemies
            if (mainGame.gameStage == GameStage.endless)
            {
                // Each layout below is listed row by row with 7 entries per row, the first 7 being
                // the top row. Every layout adds exactly 21 entries, which the per-slot loop at
                // the end needs before it gives drones their shields.
                Random r = new Random();
                // Formation rounds (20 percent) pick a fixed layout through a chain of draws,
                // where each later layout is used only if every earlier check failed. The other 80
                // percent fill every slot at random.
                if (r.NextDouble() <= 0.2) //Formation round 20% of the time
                {
                    r = new Random();
                    // Layout: standard top and bottom rows, with bombers in middle-row columns 1,
                    // 3 and 5.
                    if (r.NextDouble() <= 0.2) //Standard ship round 20% of the time
                    {
                        for (int temp = 0; temp < 8; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        listofEnemies.Add(EnemyTypes.standard);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        listofEnemies.Add(EnemyTypes.standard);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        listofEnemies.Add(EnemyTypes.standard);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        for (int temp = 0; temp < 7; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                    }
                    else
                    {
                        // Layout: a standard row, a full row of bombers, then another standard
                        // row.
                        if (r.NextDouble() < 0.4)
                        {
                            for (int temp = 0; temp < 7; temp++)
                            {
                                listofEnemies.Add(EnemyTypes.standard);
                                enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                            }
                            for (int temp = 0; temp < 7; temp++)
                            {
                                listofEnemies.Add(EnemyTypes.bombing);
                                enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                            }
                            for (int temp = 0; temp < 7; temp++)
                            {
                                listofEnemies.Add(EnemyTypes.standard);
                                enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                            }
                        }
                        else
                        {
                            // Layout: each row is a bomber at both ends with five standard ships
                            // between them.
                            if(r.NextDouble() < 0.6)
                            {
                                listofEnemies.Add(EnemyTypes.bombing);
                                enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                                for (int temp = 0; temp < 5; temp++)
                                {
                                    listofEnemies.Add(EnemyTypes.standard);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                                }
                                listofEnemies.Add(EnemyTypes.bombing);
                                enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                                listofEnemies.Add(EnemyTypes.bombing);
                                enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                                for (int temp = 0; temp < 5; temp++)
                                {
                                    listofEnemies.Add(EnemyTypes.standard);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                                }
                                listofEnemies.Add(EnemyTypes.bombing);
                                enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                                listofEnemies.Add(EnemyTypes.bombing);
                                enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                                for (int temp = 0; temp < 5; temp++)
                                {
                                    listofEnemies.Add(EnemyTypes.standard);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                                }
                                listofEnemies.Add(EnemyTypes.bombing);
                                enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                            }
                            else
                            {
                                // Layout: standard top and bottom rows, with the middle row
                                // alternating bomber and standard, starting and ending with a
                                // bomber.
                                if (r.NextDouble() < 0.8)
                                {
                                    for (int temp = 0; temp < 7; temp++)
                                    {
                                        listofEnemies.Add(EnemyTypes.standard);
                                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                                    }
                                    listofEnemies.Add(EnemyTypes.bombing);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                                    listofEnemies.Add(EnemyTypes.standard);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                                    listofEnemies.Add(EnemyTypes.bombing);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                                    listofEnemies.Add(EnemyTypes.standard);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                                    listofEnemies.Add(EnemyTypes.bombing);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                                    listofEnemies.Add(EnemyTypes.standard);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                                    listofEnemies.Add(EnemyTypes.bombing);
                                    enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                                    for (int temp = 0; temp < 7; temp++)
                                    {
                                        listofEnemies.Add(EnemyTypes.standard);
                                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                                    }
                                }
                                else
                                {
                                    // Fallback when every formation check fails: all 21 slots are
                                    // standard ships.
                                    for (int temp = 0; temp < 21; temp++)
                                    {
                                        listofEnemies.Add(EnemyTypes.standard);
                                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Next(6) returns 0 to 5, and both 0 and 5 map to a standard ship. Standard
                    // therefore comes up about a third of the time and each other kind about a
                    // sixth.
                    Random r1 = new Random(); 
                    for (int temp = 0; temp < 21; temp++)
                    {
                        int x = r1.Next(6); //Random number from 0 to 5 based on how many enemy types there are
                        if (x == 0)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        else if (x == 1)
                        {
                            listofEnemies.Add(EnemyTypes.bombing);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        }
                        else if (x == 2)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        else if (x == 3)
                        {
                            listofEnemies.Add(EnemyTypes.shielding);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Shield Enemy"));
                        }
                        else if (x == 4)
                        {
                            listofEnemies.Add(EnemyTypes.drone2);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone 2"));
                        }
                        else if (x == 5)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                    }
                }
            }
            else if (mainGame.gameStage == GameStage.story)
            {
                // Story layouts depend on the level and the stage just advanced above. Level 1 is
                // all standard ships at every stage.
                if (mainGame.level == 1)
                {
                    for (int count = 0; count < 21; count++)
                    {
                        listofEnemies.Add(EnemyTypes.standard);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                    }
                }
                else if (mainGame.level == 2)
                {
                    // Level 2, stage 1: two standard rows over a bottom row of bombers.
                    if (mainGame.stage == 1)
                    {
                        for (int temp = 0; temp < 14; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        for (int temp = 0; temp < 7; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.bombing);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        }
                    }
                    else if (mainGame.stage == 2)
                    {
                        // Level 2, stage 2: each row is a bomber, five standard ships, then a
                        // bomber.
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                    }
                    else if (mainGame.stage == 3)
                    {
                        // Level 2, stage 3: the outer rows are bomber, five standard, bomber, and
                        // the middle row is all bombers. The 9-bomber run covers the top row's
                        // last slot, the whole middle row and the bottom row's first slot.
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        for (int temp = 0; temp < 9; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.bombing);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        }
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                    }
                }
                else if (mainGame.level == 3)
                {
                    if (mainGame.stage == 1)
                    {
                        // Level 3, stage 1: every row has bombers at both ends. The top and bottom
                        // rows hold five drone1 ships between them, and the middle row holds five
                        // standard ships.
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        for (int temp = 0; temp < 2; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.bombing);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        }
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));

                        }
                        for (int temp = 0; temp < 2; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.bombing);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));

                        }
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                    }
                    else if (mainGame.stage == 2)
                    {
                        // Level 3, stage 2: drone1 ships land at slots 0, 6, 8, 12, 16 and 18.
                        // That puts them in columns 0 and 6 of the top row, 1 and 5 of the middle
                        // row, and 2 and 4 of the bottom row, a V shape, with standard ships
                        // everywhere else.
                        listofEnemies.Add(EnemyTypes.drone1);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        listofEnemies.Add(EnemyTypes.drone1);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        listofEnemies.Add(EnemyTypes.standard);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        listofEnemies.Add(EnemyTypes.drone1);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        for (int temp = 0; temp < 3; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        listofEnemies.Add(EnemyTypes.drone1);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        for (int temp = 0; temp < 3; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        listofEnemies.Add(EnemyTypes.drone1);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        listofEnemies.Add(EnemyTypes.standard);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        listofEnemies.Add(EnemyTypes.drone1);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        for (int temp = 0; temp < 2; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                    }
                    else
                    {
                        // Level 3, stage 3: every row has standard ships at both ends. The inner
                        // five are drone1 in the top and bottom rows and bombers in the middle
                        // row.
                        listofEnemies.Add(EnemyTypes.standard);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        for (int temp = 0; temp < 2; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.bombing);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        }
                        for (int temp = 0; temp < 2; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.standard);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                        }
                        for (int temp = 0; temp < 5; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        listofEnemies.Add(EnemyTypes.standard);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Standard Ship"));
                    }
                }
                else if (mainGame.level == 4)
                {
                    if (mainGame.stage == 1)
                    {
                        // Level 4, stage 1: a row of bombers, a row of drone1 ships, then a row of
                        // shielding ships.
                        for (int temp = 0; temp < 7; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.bombing);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        }
                        for (int temp = 0; temp < 7; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        for (int temp = 0; temp < 7; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.shielding);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Shield Enemy"));
                        }
                    }
                    else if (mainGame.stage == 2)
                    {
                        // Level 4, stage 2: shielding ships sit at slots 3, 7, 8, 12, 13, 16 and
                        // 18, which is the top-row centre, both ends of the middle row and
                        // bottom-row columns 2 and 4. Drone1 ships fill the rest.
                        for (int temp = 0; temp < 3; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        listofEnemies.Add(EnemyTypes.shielding);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Shield Enemy"));
                        for (int temp = 0; temp < 3; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        for (int temp = 0; temp < 2; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.shielding);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Shield Enemy"));
                        }
                        for (int temp = 0; temp < 3; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        for (int temp = 0; temp < 2; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.shielding);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Shield Enemy"));
                        }
                        for (int temp = 0; temp < 2; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        listofEnemies.Add(EnemyTypes.shielding);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Shield Enemy"));
                        listofEnemies.Add(EnemyTypes.drone1);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        listofEnemies.Add(EnemyTypes.shielding);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Shield Enemy"));
                        for (int temp = 0; temp < 2; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                    }
                    else
                    {
                        // Level 4, stage 3: the top row alternates bomber and drone1 starting with
                        // a bomber. The middle row is all shielding ships, and the bottom row
                        // alternates drone1 and bomber starting with a drone.
                        for (int temp = 0; temp < 3; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.bombing);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        listofEnemies.Add(EnemyTypes.bombing);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        for (int temp = 0; temp < 7; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.shielding);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Shield Enemy"));
                        }
                        for (int temp = 0; temp < 3; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                            listofEnemies.Add(EnemyTypes.bombing);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Bombing Ship Closed"));
                        }
                        listofEnemies.Add(EnemyTypes.drone1);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                    }

                }
                else if (mainGame.level == 5)
                {
                    if (mainGame.stage == 1)
                    {
                        // Level 5, stage 1: even slots are drone2 and odd slots are drone1, so
                        // each row starts with the kind the row above ended with.
                        for (int temp = 0; temp < 10; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone2);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone 2"));
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                        }
                        listofEnemies.Add(EnemyTypes.drone2);
                        enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone 2"));
                    }
                    else if (mainGame.stage == 2)
                    {
                        // Level 5, stage 2: drone1 sits at every third slot starting from slot 1,
                        // and drone2 fills the rest.
                        for (int temp = 0; temp < 7; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone2);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone 2"));
                            listofEnemies.Add(EnemyTypes.drone1);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone Enemy"));
                            listofEnemies.Add(EnemyTypes.drone2);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone 2"));
                        }
                    }
                    else
                    {
                        // Level 5, stage 3: all 21 slots are drone2.
                        for (int temp = 0; temp < 21; temp++)
                        {
                            listofEnemies.Add(EnemyTypes.drone2);
                            enemyImages.Add(mainGame.Content.Load<Texture2D>("Drone 2"));
                        }
                    }
                }
            }

            //Adds the values and stuff for the enemies
            timeBeforeRegen.Clear();
            // Per-slot stats are always built for 21 slots, whatever the layout added. Each drone
            // regen timer starts idle at -1.
            for (int count = 0; count < 21; count++)
            {
                timeBeforeRegen.Add(-1);
                // Worked health value: health = base + 0.5 × (healthBoost - 1). At healthBoost 3,
                // a drone2 gets 2 + 0.5 × 2 = 3 and a standard ship gets 1 + 1 = 2.
                int healthCount = 1;
                int shieldCount = 0;

                //finds what enemyShip to give buffs to
                if (listofEnemies.Count() >= 21)
                {
                    // Drone1 gets one shield point at base health 1. Drone2 gets one shield point
                    // and base health 2.
                    if (listofEnemies[count] == EnemyTypes.drone1)
                        shieldCount = 1;
                    if (listofEnemies[count] == EnemyTypes.drone2)
                    {
                        shieldCount = 1;
                        healthCount = 2;
                    }
                }

                //Checks for boosts
                if (healthBoost > 1)
                    health.Add(0.5f * (healthBoost - 1) + healthCount);
                else
                    health.Add(healthCount);
                
                shield.Add(shieldCount);
                stillAlive.Add(true);
                // Placeholder hit box at (1,1) with no size, replaced by the first Update.
                sensorRectangles.Add(new Rectangle(1, 1, 0, 0));
                // Every slot starts closed, and the action timers decide when bombers and
                // shielding ships open.
                action.Add(false);
            }
        }

        //Get rid of an enemy ship
        public void GetRidofShip(int xcoordinate, int ycoordinate, bool isAttack)
        {

            //This is the way to find the ship that is colliding
            Rectangle playerShotRect = new Rectangle(xcoordinate, ycoordinate, 3, 24);
            // Every slot whose hit box meets the 3 by 24 rectangle at the given point is killed,
            // so one call can kill several slots that overlap it.
            for (int count = 0; count < listofEnemies.Count(); count++)
            {
                Rectangle enemyRect = sensorRectangles[count];
                if (enemyRect.Intersects(playerShotRect))
                {
                    // Marking the slot dead means the next Update gives it an empty hit box and
                    // stops its firing and drawing.
                    stillAlive[count] = false;

                    //This to create an explosion at the right point
                    int particleX = 0;
                    int particleY = 0;
                    // The explosion goes at the centre of the slot's image, using the row offsets
                    // 10, 100 and 190 and the texture size. Example: slot 9 is row 1, column 2;
                    // with xLocation 60 and a 66-wide texture, x = 5 + 60 + 200 + 33 - 5 = 293.
                    if (count < 7)
                    {
                        particleX = 5 + mainGame.enemyManager[0].xLocation + 100 * count + (mainGame.enemyManager[0].enemyImages[count].Width / 2) - 5;
                        particleY = mainGame.enemyManager[0].yLocation + 10 + (mainGame.enemyManager[0].enemyImages[count].Height / 2);
                    }
                    else if (count < 14)
                    {
                        particleX = 5 + mainGame.enemyManager[0].xLocation + (100 * (count - 7)) + (mainGame.enemyManager[0].enemyImages[count].Width / 2) - 5;
                        particleY = mainGame.enemyManager[0].yLocation + 100 + (mainGame.enemyManager[0].enemyImages[count].Height / 2);
                    }
                    else if (count < 21)
                    {
                        particleX = 5 + mainGame.enemyManager[0].xLocation + (100 * (count - 14)) + (mainGame.enemyManager[0].enemyImages[count].Width / 2) - 5;
                        particleY = mainGame.enemyManager[0].yLocation + 190 + (mainGame.enemyManager[0].enemyImages[count].Height / 2);
                    }


                    //This if gives electricity to the player for a dead enemy
                    if (mainGame.player[0].electricity < 2000 && mainGame.player[0].shotType != ShotType.explosion)
                    {
                        // Electricity per kill scales with healthBoost: 20 for standard, 60 for
                        // drone2, and 40 for bombing, drone1 and shielding. A drone2 kill at
                        // healthBoost 2 pays 120. Nothing is paid while the player holds 2000 or
                        // more or uses the explosion shot type, and any total above 2000 is
                        // clamped back to 2000.
                        if (listofEnemies[count] == EnemyTypes.standard)
                            mainGame.player[0].electricity += 20 * healthBoost;
                        else if (listofEnemies[count] == EnemyTypes.drone2)
                            mainGame.player[0].electricity += 60 * healthBoost;
                        else if (listofEnemies[count] == EnemyTypes.bombing || listofEnemies[count] == EnemyTypes.drone1 || listofEnemies[count] == EnemyTypes.shielding)
                            mainGame.player[0].electricity += 40 * healthBoost;
                        if (mainGame.player[0].electricity > 2000)
                            mainGame.player[0].electricity = 2000;
                    }
                    // isAttack is true when a bombing ship detonates on the player and selects
                    // enemyExplosionAttack. Update keeps that effect emitting for 50 frames,
                    // against 5 for standardExplosion.
                    if (isAttack == false)//It it's not an attack, just a regular explosion
                        particleManagers.Add(new ParticleEngine(new Vector2(particleX, particleY), mainGame, TypeofEffect.standardExplosion));
                    else//Create the attack explosion
                        particleManagers.Add(new ParticleEngine(new Vector2(particleX, particleY), mainGame, TypeofEffect.enemyExplosionAttack));

                }
            }
            // The sound and the kill counter run once per call, after the loop, whether the loop
            // matched no slot, one slot or several.
            soundEffect[0].Play();
            mainGame.enemiesKilled++;
        }
        //New and improved enemy updater function
        public void Update(GameTime gameTime)
        {
            //Moves the enemies down onto the screen
            if (yLocation < 0)
            {
                // Entry slide: one pixel down per frame until the top reaches 0. The drops at the
                // edges can then push it further.
                yLocation++;
            }

            //The background color
            backgroundColor = new Color(255, backgroundValues, backgroundValues);

            //Gets how many enemies are left
            enemiesBeat = 0;
            // The dead count is rebuilt from stillAlive every frame, so it always matches the
            // flags.
            for (int count = 0; count < stillAlive.Count(); count++)
            {
                if (!stillAlive[count])
                    enemiesBeat++;
            }
            // Example: with 13 dead and speed 2, the second branch raises speed to 3 this frame.
            // With 20 dead, the third branch lifts speed to 4 over two frames, and the fourth then
            // jumps it to 6.
            if (enemiesBeat >= 6 && enemiesBeat < 12 && speed < 2)
                speed++;
            else if (enemiesBeat >= 12 && enemiesBeat < 18 && speed < 3)
                speed++;
            else if (enemiesBeat >= 18 && enemiesBeat <= 20 && speed < 4)
                speed++;
            else if (enemiesBeat == 20 && speed == 4)
                speed += 2;
            // Only speed 1 uses the two-frame wait. Every higher speed moves the wave on every
            // frame.
            if (speed <= 1)
                wait--;
            if (wait == 0 || speed > 1) //The wait before the ship moves
            {
                //This moves the enemy ships around
                if (goingRight)
                {
                    // Step size per move: 1 px at speed 1, speed - 1 px at speeds 2 to 4 (1, 2 or
                    // 3 px), and the full speed above that, so 6 px once 20 are dead.
                    if (speed == 1)
                        xLocation++;
                    else if (speed >= 2 && speed <= 4)
                        xLocation += speed - 1;
                    else
                        xLocation += speed;
                }
                else if (!goingRight)
                {
                    // Leftward steps use the same sizes as the rightward ones.
                    if (speed == 1)
                        xLocation--;
                    else if (speed >= 2 && speed <= 4)
                        xLocation -= speed - 1;
                    else
                        xLocation -= speed;
                }
                wait = 2;
            }


            //This stage if for checking if it's the bombing ship
            for (int count = 0; count < enemyImages.Count; count++)
            {
                // A bomber's texture follows its action flag every frame. The content manager
                // returns the cached texture after the first load, so the repeated Load calls do
                // not reload from disk.
                if (listofEnemies[count] == EnemyTypes.bombing) //Which ships need sensors
                {
                    //if it's in idle, then it should look a certain way
                    if (!action[count])
                    {
                        enemyImages[count] = mainGame.Content.Load<Texture2D>("Bombing Ship Closed");

                    }
                    else if (action[count])//if it's in attack mode, then it should look another way
                    {
                        enemyImages[count] = mainGame.Content.Load<Texture2D>("Bombing Ship Open");

                    }
                }
            }

            //This gives the enemies the direction to move in
            int xtraMovement = 0;
            // Right limit: each fully dead column at the right end lets the wave travel 100 px
            // further before turning. With columns 5 and 6 both empty, xtraMovement is 200 and the
            // turn happens at xLocation 470.
            if (goingRight)
            {
                xtraMovement = 0;
                for (int count = 0; count < 7; count++)
                //if an entire vertical line is missing
                {
                    // The scan runs from column 6 leftward and stops at the first column with any
                    // living ship, so only empty columns on the edge count.
                    if (!stillAlive[6 - count] && !stillAlive[13 - count] && !stillAlive[20 - count])
                    {
                        xtraMovement += 100;
                    }
                    else
                        break;
                }

                // Before goDown, the wave turns at the limit and then drops, but only after the
                // entry slide has finished.
                if (!goDown) //Stage for going down the screen
                {
                    if (xLocation >= (270 + xtraMovement))
                    {
                        goingRight = false;
                        if (yLocation >= 0)
                        {
                            // Drop per turn grows with kills: 0 px with none dead, 4 px with 1, 5
                            // px with 2, and 6 × (dead / 3) px from 3 up using integer division.
                            // With 7 dead that is 6 × 2 = 12 px.
                            if (enemiesBeat >= 3) //For speed the ships go down
                            {
                                yLocation += 6 * (enemiesBeat / 3);
                            }
                            else
                            {
                                if (enemiesBeat == 1)
                                {
                                    yLocation += 4;
                                }
                                else if (enemiesBeat == 2)
                                {
                                    yLocation += 5;
                                }
                            }

                        }
                    }
                }
                else if (goDown == true)//this is the stage for after the enemies have reached the bottom
                {
                    // After goDown, the wave sinks 2 px per frame. Once yLocation reaches 730, the
                    // player's health is set to -1.
                    yLocation += 2;
                    if (yLocation >= 730)
                    {
                        mainGame.player[0].health = -1;
                    }
                }

            }
            else
            {
                if (!goingRight)
                {
                    // Left limit mirrors the right: empty columns are counted from column 0
                    // upward. With column 0 empty, the wave turns at xLocation 5 - 100 = -95.
                    xtraMovement = 0;
                    for (int count = 0; count < 7; count++)
                    //if an entire vertical line is missing
                    {
                        if (!stillAlive[count] && !stillAlive[count + 7] && !stillAlive[count + 14])
                        {
                            xtraMovement += 100;
                        }
                        else
                            break;
                    }

                    if (xLocation <= (5 - xtraMovement))
                    {
                        goingRight = true;
                        if (yLocation >= 0)
                        {
                            if (enemiesBeat >= 3)
                            {
                                yLocation += 6 * (enemiesBeat / 3);
                            }
                            else
                            {
                                if (enemiesBeat == 1)
                                {
                                    yLocation += 4;
                                }
                                else if (enemiesBeat == 2)
                                {
                                    yLocation += 5;
                                }
                            }

                        }
                    }
                }

            }

            //This goes and gets the sensors for the enemy ships
            for (int count = 0; count < listofEnemies.Count(); count++)
            {
                // Hit boxes use the same column spacing and row offsets as Draw. Every kind except
                // bombing gets the full 66 by 68 box.
                if (stillAlive[count])
                {
                    if (count < 7)
                    {
                        if (listofEnemies[count] == EnemyTypes.standard)
                            sensorRectangles[count] = new Rectangle(5 + count * 100 + xLocation, yLocation + 10, 66, 68);
                        else if (listofEnemies[count] == EnemyTypes.drone2)
                            sensorRectangles[count] = new Rectangle(5 + count * 100 + xLocation, yLocation + 10, 66, 68);
                        else if (listofEnemies[count] == EnemyTypes.drone1)
                            sensorRectangles[count] = new Rectangle(5 + count * 100 + xLocation, yLocation + 10, 66, 68);
                        else if (listofEnemies[count] == EnemyTypes.shielding)
                        {
                            sensorRectangles[count] = new Rectangle(5 + count * 100 + xLocation, yLocation + 10, 66, 68);
                        }
                        else if (listofEnemies[count] == EnemyTypes.bombing)
                        {
                            // Bombers get a 34 px wide box starting 16 px into the slot, which
                            // centres it on the 66 px image. Only shots near the middle of a
                            // bomber kill it.
                            sensorRectangles[count] = new Rectangle(21 + count * 100 + xLocation, yLocation + 10, 34, 68);

                            // The trigger area starts 25 px left of the slot and is 92 px wide and
                            // 150 px tall, so it reaches well below the ship. When it meets the
                            // player's large detection rectangle, the bomber kills itself and then
                            // damages the player.
                            Rectangle triggerArea = new Rectangle(count * 100 - 25 + xLocation, yLocation + 10, 92, 150);
                            if (triggerArea.Intersects(mainGame.player[0].largePlayerDetection))//Detects when player is in range
                            {
                                // The point 36 px in and 15 px below the row top lies inside this
                                // bomber's own hit box, so the call kills it with the attack
                                // explosion.
                                GetRidofShip(36 + (count * 100) + xLocation, yLocation + 25, true);

                                //Activates damage to the player
                                if (mainGame.player[0].shield > 0)
                                {
                                    //Attacks from enemies create a distinct hit sound for the shield
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(mainGame.player[0].location[0] + 100, 500), mainGame, TypeofEffect.shieldHit));
                                    mainGame.enemyManager[0].soundEffect[1].Play();

                                    //Damage is subtracted from the shield
                                    mainGame.player[0].shield -= mainGame.enemyManager[0].damageBoost;
                                    // Damage comes off the shield first, and any overflow below
                                    // zero comes off health. Example: shield 1 with damageBoost 3
                                    // leaves the shield at -2 and takes 2 health.
                                    if (mainGame.player[0].shield < 0)
                                    {
                                        mainGame.player[0].health += mainGame.player[0].shield;
                                    }
                                }
                                else
                                {
                                    // With no shield, health above 1 shows a hit effect and sound.
                                    // Health of exactly 1 or below, but still above 0, flags the
                                    // player dead instead. Health is reduced by damageBoost on
                                    // both paths.
                                    if (mainGame.player[0].health > 0)
                                    {
                                        //Damage is subtracted from life, and with the damage, a damage hit sound is made
                                        if (mainGame.player[0].health > 1)
                                        {
                                            mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(mainGame.player[0].location[0] + 100, 500), mainGame, TypeofEffect.playerHit));
                                            mainGame.enemyManager[0].soundEffect[3].Play();
                                        }
                                        else
                                        {
                                            mainGame.player[0].death = true;
                                        }
                                        mainGame.player[0].health -= mainGame.enemyManager[0].damageBoost;
                                    }
                                }
                                // The clamp keeps health at 0 or above after either the shield
                                // overflow or the direct hit.
                                if (mainGame.player[0].health < 0)
                                    mainGame.player[0].health = 0;
                            }
                        }
                    }
                    else if (count < 14)
                    {
                        // Second row: same rules, using column count - 7 and row offset 100.
                        if (listofEnemies[count] == EnemyTypes.standard)
                            sensorRectangles[count] = new Rectangle(5 + (count - 7) * 100 + xLocation, yLocation + 100, 66, 68);
                        else if (listofEnemies[count] == EnemyTypes.drone2)
                            sensorRectangles[count] = new Rectangle(5 + (count - 7) * 100 + xLocation, yLocation + 100, 66, 68);
                        else if (listofEnemies[count] == EnemyTypes.drone1)
                            sensorRectangles[count] = new Rectangle(5 + (count - 7) * 100 + xLocation, yLocation + 100, 66, 68);
                        else if (listofEnemies[count] == EnemyTypes.shielding)
                        {
                            sensorRectangles[count] = new Rectangle(5 + (count - 7) * 100 + xLocation, yLocation + 100, 66, 68);
                        }
                        else if (listofEnemies[count] == EnemyTypes.bombing)
                        {
                            // Same centred 34 px bomber box as the first row, at the second row's
                            // offset.
                            sensorRectangles[count] = new Rectangle(21 + (count - 7) * 100 + xLocation, yLocation + 100, 34, 68);

                            Rectangle triggerArea = new Rectangle((count - 7) * 100 - 25 + xLocation, yLocation + 100, 92, 150);
                            if (triggerArea.Intersects(mainGame.player[0].largePlayerDetection))
                            {
                                // The target point lies inside this bomber's box (x 36 to 39 from
                                // the slot edge, y 115 to 139), so the bomber destroys itself.
                                GetRidofShip(36 + ((count - 7) * 100) + xLocation, yLocation + 115, true);

                                //Activates damage to the player
                                if (mainGame.player[0].shield > 0)
                                {
                                    //Attacks from enemies create a distinct hit sound for the shield
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(mainGame.player[0].location[0] + 100, 500), mainGame, TypeofEffect.shieldHit));
                                    mainGame.enemyManager[0].soundEffect[1].Play();

                                    //Damage is subtracted from the shield
                                    mainGame.player[0].shield -= mainGame.enemyManager[0].damageBoost;
                                    if (mainGame.player[0].shield < 0)
                                    {
                                        mainGame.player[0].health += mainGame.player[0].shield;
                                    }
                                }
                                else
                                {
                                    if (mainGame.player[0].health > 0)
                                    {
                                        //Damage is subtracted from life, and with the damage, a damage hit sound is made
                                        if (mainGame.player[0].health > 1)
                                        {
                                            mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(mainGame.player[0].location[0] + 100, 500), mainGame, TypeofEffect.playerHit));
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
                    else if (count < 21)
                    {
                        // Third row: same rules, using column count - 14 and row offset 190.
                        if (listofEnemies[count] == EnemyTypes.standard)
                            sensorRectangles[count] = new Rectangle(5 + (count - 14) * 100 + xLocation, yLocation + 190, 66, 68);
                        else if (listofEnemies[count] == EnemyTypes.drone2)
                            sensorRectangles[count] = new Rectangle(5 + (count - 14) * 100 + xLocation, yLocation + 190, 66, 68);
                        else if (listofEnemies[count] == EnemyTypes.drone1)
                            sensorRectangles[count] = new Rectangle(5 + (count - 14) * 100 + xLocation, yLocation + 190, 66, 68);
                        else if (listofEnemies[count] == EnemyTypes.shielding)
                        {
                            sensorRectangles[count] = new Rectangle(5 + (count - 14) * 100 + xLocation, yLocation + 190, 66, 68);
                        }
                        else if (listofEnemies[count] == EnemyTypes.bombing)
                        {
                            sensorRectangles[count] = new Rectangle(21 + (count - 14) * 100 + xLocation, yLocation + 190, 34, 68);

                            // The bottom row's trigger area also reaches 150 px down from its row
                            // top, which is the closest to the player of the three rows.
                            Rectangle triggerArea = new Rectangle(((count - 14) * 100) - 25 + xLocation, yLocation + 190, 92, 150);
                            if (triggerArea.Intersects(mainGame.player[0].largePlayerDetection)) //This is where the player detects the bombing ship
                            {
                                //Activates damage to the player
                                GetRidofShip(36 + ((count - 14) * 100) + xLocation, yLocation + 205, true);
                                if (mainGame.player[0].shield > 0)
                                {
                                    //Attacks from enemies create a distinct hit sound for the shield
                                    mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(mainGame.player[0].location[0] + 100, 500), mainGame, TypeofEffect.shieldHit));
                                    mainGame.enemyManager[0].soundEffect[1].Play();

                                    //Damage is subtracted from the shield
                                    mainGame.player[0].shield -= mainGame.enemyManager[0].damageBoost;
                                    if (mainGame.player[0].shield < 0)
                                    {
                                        mainGame.player[0].health += mainGame.player[0].shield;
                                    }
                                }
                                else
                                {
                                    if (mainGame.player[0].health > 0)
                                    {
                                        //Damage is subtracted from life, and with the damage, a damage hit sound is made
                                        if (mainGame.player[0].health > 1)
                                        {
                                            mainGame.enemyManager[0].particleManagers.Add(new ParticleEngine(new Vector2(mainGame.player[0].location[0] + 100, 500), mainGame, TypeofEffect.playerHit));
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
                else if (!stillAlive[count])//If the enemy isn't still alive
                {
                    // Dead slots are given a zero-size box at (1,1) every frame.
                    sensorRectangles[count] = new Rectangle(1, 1, 0, 0);
                    //Only a low number so that the shots no longer detect the enemies
                }
            }

            //Update any of the particles
            for (int count = 0; count < particleManagers.Count(); count++)
            {
                // Each effect is advanced first. It is then told to stop emitting after a time set
                // by its type: 1 for hit, 15 for explosionAttack, 50 for deathExplosionFinal and
                // enemyExplosionAttack, and 5 for every other type.
                particleManagers[count].Update();
                int timeLeft = 0;
                //Sets the time it takes for them to go away
                if (particleManagers[count].typeofEffect != TypeofEffect.hit && particleManagers[count].typeofEffect != TypeofEffect.deathExplosionFinal && particleManagers[count].typeofEffect != TypeofEffect.explosionAttack && particleManagers[count].typeofEffect != TypeofEffect.enemyExplosionAttack)
                {
                    timeLeft = 5;
                }
                else
                    if (particleManagers[count].typeofEffect == TypeofEffect.deathExplosionFinal || particleManagers[count].typeofEffect == TypeofEffect.enemyExplosionAttack)
                {
                    timeLeft = 50;
                }
                else
                {
                    if (particleManagers[count].typeofEffect == TypeofEffect.explosionAttack)
                    {
                        timeLeft = 15;
                    }
                    else
                    {
                        timeLeft = 1;
                    }
                }
                //If it's supposed to disappear when the shots aren't active
                if (particleManagers[count].timeAlive >= timeLeft && particleManagers[count].generateMore == true)
                {
                    // This only turns emission off. The engine stays in the list until it reports
                    // readyforDeletion below.
                    particleManagers[count].generateMore = false;
                }
                if (particleManagers[count].readyforDeletion == true)
                {
                    // When a finished deathExplosionFinal effect is removed, the player loses one
                    // health point.
                    if (particleManagers[count].typeofEffect == TypeofEffect.deathExplosionFinal)
                        mainGame.player[0].health--;
                    particleManagers.RemoveAt(count);
                }
            }

            //The part for when the enemies are on the screen
            if (yLocation >= 0)
            {
                //The pulsing color behind the bombs
                Random r = new Random();
                bool shipBelowAlive = false;
                // The value steps 0.01 per frame between 0 and about 0.4. One full pulse up and
                // down takes roughly 80 frames.
                if (valuesUp)
                {
                    backgroundValues += 0.01f;
                    if (backgroundValues >= 0.4f)
                        valuesUp = false;
                }
                else
                {
                    backgroundValues -= 0.01f;
                    if (backgroundValues <= 0)
                        valuesUp = true;
                }
                
                //Counts down the timers for the enemy actions
                for (int count = 0; count < 21; count++)
                {
                    // Each slot's two action timers fall by one per frame and stop at 0.
                    if (timeUntilAction[count] > 0)
                        timeUntilAction[count]--;
                    if (timeLeftforAction[count] > 0)
                        timeLeftforAction[count]--;
                }

                // Works column by column from the bottom row up. shipBelowAlive lets only the lowest
                // living ship in a column fire, but bombers in higher rows still run their open
                // and close cycle.
                for (int count = 0; count < 7; count++)
                {
                    // The flag is reset per column, so a living ship in one column never blocks
                    // firing in the next.
                    shipBelowAlive = false;
                    //Shots from drones
                    if ((stillAlive[count + 14] && !shipBelowAlive) || (stillAlive[count + 14] && listofEnemies[count + 14] == EnemyTypes.bombing))
                    {
                        // Standard and drone ships fire with probability 0.003 per frame, about
                        // one shot every 333 frames on average, and only while they are the lowest
                        // living ship in their column.
                        if (listofEnemies[count + 14] != EnemyTypes.bombing && listofEnemies[count + 14] != EnemyTypes.shielding)
                        {
                            //3 tenths of a percent chance to shoot
                            if (r.NextDouble() < 0.003)
                            {
                                // The type string picks the shot kind: "standard" for standard
                                // ships, "drone1" or "drone2" for the matching drone.
                                string whichType = "";
                                //Sets the speed of the shot based on the type
                                if (listofEnemies[count + 14] != EnemyTypes.drone1 && listofEnemies[count + 14] != EnemyTypes.drone2)
                                    whichType = "standard";
                                else
                                    if (listofEnemies[count + 14] != EnemyTypes.drone1)
                                    whichType = "drone2";
                                else
                                    whichType = "drone1";
                                // Standard shots start at 5 + 100 × column plus half the texture
                                // width, level with the row top. Drone shots start 7 px further
                                // right and 11 px lower. Example: in column 2 with a 66 px
                                // texture, a standard shot gets x = 5 + 200 + 33 = 238, which
                                // becomes 223 after the 15 px offset.
                                int xShot = 0;
                                int yShot = 0;

                                //Sets the shot based on enemy placement
                                if (listofEnemies[count + 14] != EnemyTypes.drone1 && listofEnemies[count + 14] != EnemyTypes.drone2)
                                {
                                    // Sets shot for the standard enemies
                                    xShot = 5 + (100 * count) + enemyImages[count + 14].Width / 2;
                                    yShot = yLocation + 190;
                                }
                                else
                                {
                                    if (listofEnemies[count + 14] != EnemyTypes.drone1)
                                    {
                                        //Creates the drone two shot
                                        xShot = 12 + (100 * count) + enemyImages[count + 14].Width / 2;
                                        yShot = yLocation + 201;
                                    }
                                    else
                                    {
                                        //Creates the drone one shot
                                        xShot = 12 + (100 * count) + enemyImages[count + 14].Width / 2;
                                        yShot = yLocation + 201;
                                    }
                                }

                                //Adds the shot to the enemies
                                listofShots.Add(new Shots(whichType, ShotType.regular, xShot - 15, yShot - 15, mainGame));
                            }
                        }
                        else if (listofEnemies[count + 14] == EnemyTypes.bombing || listofEnemies[count + 14] == EnemyTypes.shielding)//Decides action for bomb
                        {
                            // Bombers and shielding ships alternate phases. When the wait is over
                            // and the ship is closed, it opens for 300 to 399 frames, since the
                            // random part adds 0 to 99.
                            if (timeUntilAction[count + 14] <= 0 && !action[count + 14])
                            {
                                action[count + 14] = true;
                                //The total time they should be open mawed
                                timeLeftforAction[count + 14] = 300 + (int)(r.NextDouble() * 100);
                            }
                            if (timeLeftforAction[count + 14] <= 0 && action[count + 14])
                            {
                                // When the open phase runs out, the ship closes. In this row the
                                // next wait is 600 minus 0 to 199, which is 401 to 600 frames. A
                                // shielding ship releases its shield shot here, once per
                                // open-close cycle.
                                action[count + 14] = false;
                                //The total time before the next action
                                timeUntilAction[count + 14] = 600 - (int)(r.NextDouble() * 200);

                                //For shield generating enemy
                                if (listofEnemies[count + 14] == EnemyTypes.shielding)
                                {
                                    //Creates the shot made by the drone
                                    // Unlike the other shot positions, this one leaves out half the
                                    // image width, so the wave starts at the slot's left edge.
                                    int xShot = 5 + (100 * count);
                                    int yShot = yLocation + 190;
                                    listofShots.Add(new Shots("shield", ShotType.regular, xShot - 15, yShot - 15, mainGame));
                                }
                            }
                        }
                        // Marks the column as covered, so ships above in this column only run the
                        // bomber cycle.
                        shipBelowAlive = true;
                    }

                    //2 rows
                    //Shots from drones
                    if ((stillAlive[count + 7] && !shipBelowAlive) || (stillAlive[count + 7] && listofEnemies[count + 7] == EnemyTypes.bombing))
                    {
                        // Middle row: same firing and action rules, with drone shots 11 px below
                        // the row offset of 100.
                        if (listofEnemies[count + 7] != EnemyTypes.bombing && listofEnemies[count + 7] != EnemyTypes.shielding)
                        {
                            //3 tenths of a percent chance to shoot
                            if (r.NextDouble() < 0.003)
                            {
                                string whichType = "";
                                //Sets the speed of the shot based on the type
                                if (listofEnemies[count + 7] != EnemyTypes.drone1 && listofEnemies[count + 7] != EnemyTypes.drone2)
                                    whichType = "standard";
                                else
                                    if (listofEnemies[count + 7] != EnemyTypes.drone1)
                                {
                                    whichType = "drone2";
                                }
                                else
                                    whichType = "drone1";
                                int xShot = 0;
                                int yShot = 0;

                                //Sets the shot based on enemy placement
                                if (listofEnemies[count + 7] != EnemyTypes.drone1 && listofEnemies[count + 7] != EnemyTypes.drone2)
                                {
                                    // Sets shot for the standard enemies
                                    xShot = 5 + (100 * count) + enemyImages[count + 7].Width / 2;
                                    yShot = yLocation + 100;
                                }
                                else
                                {
                                    if (listofEnemies[count + 7] != EnemyTypes.drone1)
                                    {
                                        //Creates the drone two shot
                                        xShot = 12 + (100 * count) + enemyImages[count + 7].Width / 2;
                                        yShot = yLocation + 111;
                                    }
                                    else
                                    {
                                        //Creates the drone one shot
                                        xShot = 12 + (100 * count) + enemyImages[count + 7].Width / 2;
                                        yShot = yLocation + 111;
                                    }
                                }

                                //Adds the shot to the enemies
                                listofShots.Add(new Shots(whichType, ShotType.regular, xShot - 15, yShot - 15, mainGame));
                            }
                        }
                        else if (listofEnemies[count + 7] == EnemyTypes.bombing || listofEnemies[count + 7] == EnemyTypes.shielding)//Decides action for bomb
                        {
                            if (timeUntilAction[count + 7] <= 0 && !action[count + 7])
                            {
                                action[count + 7] = true;
                                //The total time they should be open mawed
                                timeLeftforAction[count + 7] = 300 + (int)(r.NextDouble() * 100);
                            }
                            if (timeLeftforAction[count + 7] <= 0 && action[count + 7])
                            {
                                // In the middle row the closed wait is 600 minus 0 to 99, which is
                                // 501 to 600 frames.
                                action[count + 7] = false;
                                //The total time before the next action
                                timeUntilAction[count + 7] = 600 - (int)(r.NextDouble() * 100);

                                //For shield generating enemy
                                if (listofEnemies[count + 7] == EnemyTypes.shielding)
                                {
                                    //Creates the shot made by the drone
                                    int xShot = 5 + (100 * count);
                                    int yShot = yLocation + 100;
                                    listofShots.Add(new Shots("shield", ShotType.regular, xShot - 12, yShot - 15, mainGame));
                                }
                            }
                        }
                        shipBelowAlive = true;

                    }

                    //1 row
                    //Shots from drones
                    if ((stillAlive[count] && !shipBelowAlive) || (stillAlive[count] && listofEnemies[count] == EnemyTypes.bombing))
                    {
                        // Top row: this only fires when both rows below in the column are dead or
                        // the ship is a bomber.
                        if (listofEnemies[count] != EnemyTypes.bombing && listofEnemies[count] != EnemyTypes.shielding)
                        {
                            //3 tenths of a percent chance to shoot
                            if (r.NextDouble() < 0.003)
                            {
                                string whichType = "";
                                //Sets the speed of the shot based on the type
                                if (listofEnemies[count] != EnemyTypes.drone1 && listofEnemies[count] != EnemyTypes.drone2)
                                    whichType = "standard";
                                else
                                    if (listofEnemies[count] != EnemyTypes.drone1)
                                {
                                    whichType = "drone2";
                                }
                                else
                                    whichType = "drone1";
                                int xShot = 0;
                                int yShot = 0;

                                //Sets the shot based on enemy placement
                                if (listofEnemies[count] != EnemyTypes.drone1 && listofEnemies[count] != EnemyTypes.drone2)
                                {
                                    // Sets shot for the standard enemies
                                    xShot = 5 + (100 * count) + enemyImages[count].Width / 2;
                                    yShot = yLocation + 10;
                                }
                                else
                                {
                                    if (listofEnemies[count] != EnemyTypes.drone1)
                                    {
                                        //Creates the drone two shot
                                        xShot = 12 + (100 * count) + enemyImages[count].Width / 2;
                                        yShot = yLocation + 21;

                                    }
                                    else
                                    {
                                        //Creates the drone one shot
                                        xShot = 12 + (100 * count) + enemyImages[count].Width / 2;
                                        yShot = yLocation + 21;
                                    }
                                }

                                //Adds the shot to the enemies
                                listofShots.Add(new Shots(whichType, ShotType.regular, xShot - 12, yShot - 15, mainGame));
                            }
                        }
                        else if (listofEnemies[count] == EnemyTypes.bombing || listofEnemies[count] == EnemyTypes.shielding)//Decides action for bomb
                        {
                            if (timeUntilAction[count] <= 0 && !action[count])
                            {
                                action[count] = true;
                                //The total time they should be open mawed
                                timeLeftforAction[count] = 300 + (int)(r.NextDouble() * 100);
                            }
                            if (timeLeftforAction[count] <= 0 && action[count])
                            {
                                // In the top row the closed wait is also 501 to 600 frames.
                                action[count] = false;
                                //The total time before the next action
                                timeUntilAction[count] = 600 - (int)(r.NextDouble() * 100);

                                //For shield generating enemy
                                if (listofEnemies[count] == EnemyTypes.shielding)
                                {
                                    //Creates the shot made by the drone
                                    int xShot = 5 + (100 * count);
                                    int yShot = yLocation + 10;
                                    listofShots.Add(new Shots("shield", ShotType.regular, xShot - 12, yShot - 15, mainGame));
                                }
                            }
                        }
                        shipBelowAlive = true;
                    }
                }
            }

            //Make the shots disappear
            for (int count = 0; count < listofShots.Count(); count++)
            {
                // Shots that report donePurpose are dropped here. Their movement happens in Draw.
                if (listofShots[count].donePurpose)
                {
                    listofShots.RemoveAt(count);
                }
            }

            //Time before the shields come back if the drones have lsot them
            for (int count = 0; count < listofEnemies.Count(); count++)
            {
                // A drone whose shield falls below 1 waits 210 frames and gains one point. If its
                // shield is still below 1 on the next frame, it starts another wait. Example:
                // shield -1 takes two cycles, 420 frames plus one, to reach 1.
                if (listofEnemies[count] == EnemyTypes.drone1 || listofEnemies[count] == EnemyTypes.drone2)
                {
                    //Start countdown for regeneration
                    if (timeBeforeRegen[count] == -1 && shield[count] < 1)
                    {
                        timeBeforeRegen[count] = 210;
                    }

                    //Generate Shield
                    else if (timeBeforeRegen[count] == 0)
                    {
                        shield[count]++;
                        timeBeforeRegen[count]--;
                    }

                    //Count it down
                    else if (timeBeforeRegen[count] > 0)
                    {
                        timeBeforeRegen[count]--;
                    }
                }
            }


            //Check for the end of the level; if an enemy goes below the screen, the player dies

            Rectangle bottomStrip = new Rectangle(0, 580, 800, 120);
            // Any living ship whose hit box meets the strip from y 580 to 700 sets goDown for the
            // rest of the wave.
            for (int count = 0; count < sensorRectangles.Count(); count++)
            {
                if (sensorRectangles[count].Intersects(bottomStrip) && stillAlive[count])
                {
                    goDown = true;
                }
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // One sprite batch covers all ships. It is closed before the shot loop, which passes
            // the same SpriteBatch to each shot's Draw.
            spriteBatch.Begin();

            for (int count = 0; count < listofEnemies.Count(); count++)
            {
                // The draw layout matches the hit boxes: column c at 5 + 100c + xLocation, rows at
                // +10, +100 and +190, each ship 66 by 68.
                if (stillAlive[count]) //Draws ships only if they're still alive
                {
                    //First row
                    if (count < 7)
                    {
                        // The bomber's tinted block is drawn first so it sits behind the ship, 25
                        // px in from the slot edge and 10 px below the ship's top, 20 by 45 px.
                        if (listofEnemies[count] == EnemyTypes.bombing)
                        {
                            //For when the bomb has been hit
                            spriteBatch.Draw(bombBackground, new Rectangle(30 + (count * 100) + xLocation, yLocation + 20, 20, 45), backgroundColor);
                        }
                        else if (listofEnemies[count] == EnemyTypes.shielding && action[count])
                        {
                            // An open shielding ship draws the shield image 7 px left of and 10 px
                            // above its ship, before the ship so the shield sits behind it.
                            Texture2D shieldIm = mainGame.Content.Load<Texture2D>("Shield");
                            spriteBatch.Draw(shieldIm, new Vector2((count * 100) + xLocation - 2, yLocation + 0), Color.White);
                        }
                        spriteBatch.Draw(enemyImages[count], new Rectangle(5 + (count * 100) + xLocation, yLocation + 10, 66, 68), Color.White);
                    }

                    //For the second row: the one under the first row
                    else if (count < 14)
                    {
                        if (listofEnemies[count] == EnemyTypes.bombing)
                        {
                            //For when the bomb has been hit
                            spriteBatch.Draw(bombBackground, new Rectangle(30 + ((count - 7) * 100) + xLocation, yLocation + 110, 20, 45), backgroundColor);
                        }
                        else if (listofEnemies[count] == EnemyTypes.shielding && action[count])
                        {
                            // The second row's shield image uses the same offsets from row offset
                            // 100.
                            Texture2D shieldIm = mainGame.Content.Load<Texture2D>("Shield");
                            spriteBatch.Draw(shieldIm, new Vector2(((count - 7) * 100) + xLocation - 2, yLocation + 90), Color.White);
                        }
                        spriteBatch.Draw(enemyImages[count], new Rectangle(5 + ((count - 7) * 100) + xLocation, yLocation + 100, 66, 68), Color.White);
                    }

                    //For the third row: the one under the second row
                    else if (count < 21)
                    {
                        if (listofEnemies[count] == EnemyTypes.bombing)
                        {
                            //For when the bomb has been hit
                            spriteBatch.Draw(bombBackground, new Rectangle(30 + ((count - 14) * 100) + xLocation, yLocation + 200, 20, 45), backgroundColor);
                        }
                        else if (listofEnemies[count] == EnemyTypes.shielding && action[count])
                        {
                            // The third row's shield image uses the same offsets from row offset
                            // 190.
                            Texture2D shieldIm = mainGame.Content.Load<Texture2D>("Shield");
                            spriteBatch.Draw(shieldIm, new Vector2(((count - 14) * 100) + xLocation - 2, yLocation + 180), Color.White);
                        }
                        spriteBatch.Draw(enemyImages[count], new Rectangle(5 + ((count - 14) * 100) + xLocation, yLocation + 190, 66, 68), Color.White);
                    }

                    //When the game persists
                    else
                    {
                        spriteBatch.Draw(enemyImages[count], new Rectangle(5 + ((count - 21) * 100), yLocation + 270, 66, 68), Color.White);
                    }
                }
            }
            spriteBatch.End();

            //Shots from enemies
            for (int count = 0; count < listofShots.Count(); count++)
            {
                // Shots are moved here in Draw as well as drawn, so their motion runs once per
                // drawn frame. Update only removes the finished ones.
                listofShots[count].Update(gameTime);
                listofShots[count].Draw(gameTime, spriteBatch);
            }

            //Writes out the boost screen
            if (writeBoost == true)
            {
                // The banner timer counts Draw calls. With boostTime at 90, the banner stays up
                // for 90 drawn frames.
                boostTime--;
                spriteBatch.Begin();
                // The two-line red text near the screen centre names the damage boost when
                // writeDamage is set, and the health boost otherwise.
                if (writeDamage == true)
                    spriteBatch.DrawString(boostFont, "     Enemy" + "\n" + "Damage Boost", new Vector2(340, 260), Color.Red);
                else
                    spriteBatch.DrawString(boostFont, "    Enemy" + "\n" + "Health Boost", new Vector2(350, 260), Color.Red);
                spriteBatch.End();
                if (boostTime <= 0)
                    writeBoost = false;
            }
        }
    }
}
