using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Earthling_Defenders
{
    public class ParticleEngine
    {
        private Game1 mainGame;
        private Random random;
        private List<Particle> particles;
        private List<Texture2D> textures = new List<Texture2D>();

        // Setting various variables
        public TypeofEffect typeofEffect = TypeofEffect.electricity;
        public bool generateMore = true;
        public bool readyforDeletion = false;
        public int timeAlive = 0;
        private int TTL = 0;

        public Vector2 EmitterLocation { get; set; }

        // A Particle Engine class which helps make explosions, sparks, etc.
        // look more realistic
        public ParticleEngine(Vector2 location, Game1 game, TypeofEffect effect)
        {
            mainGame = game;
            typeofEffect = effect;

            if (typeofEffect == TypeofEffect.standardExplosion || typeofEffect == TypeofEffect.hit || typeofEffect == TypeofEffect.enemyExplosionAttack)
            {
                textures.Add(mainGame.Content.Load<Texture2D>("Explosion Particle"));
                textures.Add(mainGame.Content.Load<Texture2D>("Explosion Particle 2"));
            }
            else
            if(typeofEffect == TypeofEffect.playerHit || typeofEffect == TypeofEffect.deathExplosion || typeofEffect == TypeofEffect.deathExplosionFinal || typeofEffect == TypeofEffect.explosionAttack)
            {
                textures.Add(mainGame.Content.Load<Texture2D>("Alien Explosion Particle 1"));
                textures.Add(mainGame.Content.Load<Texture2D>("Alien Explosion Particle 2"));
            }
            else
            if(typeofEffect == TypeofEffect.shieldHit || typeofEffect == TypeofEffect.enemyShieldHit || typeofEffect == TypeofEffect.electricity)
            {
                textures.Add(mainGame.Content.Load<Texture2D>("ShieldHit Particle 1"));
                textures.Add(mainGame.Content.Load<Texture2D>("ShieldHit Particle 2"));
            }
            EmitterLocation = location;
            particles = new List<Particle>();
            random = new Random();
        }

        // Generate particles
        private Particle GenerateNewParticle()
        {
            // These defaults apply only to effects not listed in the block below.
            Texture2D texture = textures[random.Next(textures.Count)];
            Vector2 position = EmitterLocation;
            Vector2 velocity = new Vector2(1f, 1f);
            float angle = 0;
            float angularVelocity = 0.1f;
            Color color = Color.White;

            // Special cases is where there are more particles and less sudden. typeOfEffect is a enum I defined in the enums file
            float size = 1;
            int ttl = 20;

            // playerHit also sets the engine-wide TTL to 70 on every particle it makes. The Update
            // countdown uses that value.
            if (typeofEffect == TypeofEffect.playerHit)
            {
                ttl = 70;
                TTL = 70;
            }
            else
            if (typeofEffect == TypeofEffect.explosionAttack)
            {
                ttl = 100;
            }
            else
            if(typeofEffect == TypeofEffect.enemyExplosionAttack)
            {
                // These ttl values are overwritten in the block below, so only the defaults set
                // before it last.
                ttl = (int)(40 - (30 * (float)random.NextDouble()));
            }
            else
            if(typeofEffect == TypeofEffect.deathExplosion || typeofEffect == TypeofEffect.deathExplosionFinal)
            {
                ttl = 40;
            }

            // The rest of the cases
            if (typeofEffect == TypeofEffect.standardExplosion || typeofEffect == TypeofEffect.shieldHit || typeofEffect == TypeofEffect.hit || typeofEffect == TypeofEffect.playerHit ||
                typeofEffect == TypeofEffect.deathExplosion || typeofEffect == TypeofEffect.deathExplosionFinal || typeofEffect == TypeofEffect.explosionAttack ||
                typeofEffect == TypeofEffect.enemyShieldHit || typeofEffect == TypeofEffect.enemyExplosionAttack)
            {
                texture = textures[random.Next(textures.Count)];
                position = EmitterLocation;
                if (typeofEffect == TypeofEffect.standardExplosion || typeofEffect == TypeofEffect.hit || typeofEffect == TypeofEffect.deathExplosion ||
                    typeofEffect == TypeofEffect.deathExplosionFinal || typeofEffect == TypeofEffect.enemyShieldHit)
                {
                    // Velocity in a square of ±4 per axis, so bursts spread in every direction.
                    velocity = 4 * new Vector2(
                        (float)(random.NextDouble() * 2 - 1),
                        (float)(random.NextDouble() * 2 - 1));
                }
                else
                if(typeofEffect == TypeofEffect.enemyExplosionAttack)
                {
                    velocity = new Vector2 (
                        2 - (4 * (float)random.NextDouble()),
                        4 * (float)(random.NextDouble() * 2 - 1)
                        );
                }
                else
                // Cases are made so that different particle effects go in the right direction
                if(typeofEffect == TypeofEffect.playerHit)
                {
                    velocity = .5f * new Vector2(
                        (float)(random.NextDouble() * 2 - 1),
                        (float)(random.NextDouble() * 2 - 1));
                }
                else
                if(typeofEffect == TypeofEffect.explosionAttack)
                {
                    // Vertical speed is never positive (0 to -32), so the blast only climbs up the
                    // screen.
                    velocity = new Vector2(
                        16 * (float)(random.NextDouble() * 2 - 1),
                        -16 * (float)(random.NextDouble() * 2));
                }
                else
                if(typeofEffect == TypeofEffect.shieldHit)
                {
                    // Vertical speed is never negative (0 to 32), so shield sparks fly downward.
                    velocity = new Vector2(
                        4 * (float)(random.NextDouble() * 2 - 1),
                        16 * (float)(random.NextDouble() * 2));
                }
                angle = 0;
                angularVelocity = 0.1f * (float)(random.NextDouble() * 2 - 1);
                color = Color.White;
                size = (float)random.NextDouble();

                // Some explosion particles have to last longer
                if (typeofEffect != TypeofEffect.deathExplosionFinal && typeofEffect != TypeofEffect.explosionAttack)
                    ttl = 10 + random.Next(40);
                else
                    if (typeofEffect == TypeofEffect.explosionAttack)
                    ttl = 100 + random.Next(40);
                else
                    ttl = 20 + random.Next(40);
            }

            return new Particle(texture, position, velocity, angle, angularVelocity, color, size, ttl);
        }

        // Mega Particle update method
        public void Update()
        {
            if (typeofEffect == TypeofEffect.standardExplosion || typeofEffect == TypeofEffect.shieldHit || typeofEffect == TypeofEffect.hit || typeofEffect == TypeofEffect.playerHit ||
                typeofEffect == TypeofEffect.deathExplosion || typeofEffect == TypeofEffect.deathExplosionFinal || typeofEffect == TypeofEffect.explosionAttack ||
                typeofEffect == TypeofEffect.enemyShieldHit || typeofEffect == TypeofEffect.enemyExplosionAttack)
            { 

                // Adjust time. readyforDeletion is a bool that is
                // useful for removing the effect from the list when it no longer exists.
                timeAlive++;                

                // Adjust amount of particles passed in based on certain cases
                // Ex: The largest explosion attack made needs to have likemore particles
                // and will fade away a bit slower
                // The deathExplosionFinal is the hardest explosion I encoded
                // Here I have two big explosions going on, then the final one
                // Needs to have a bit more stability
                int number = 50;
                // Particles spawned per frame: 50 base, playerHit 120, enemyExplosionAttack 90,
                // explosionAttack 250.
                if (typeofEffect == TypeofEffect.playerHit && number == 50)
                    number = number + 70;
                else
                if (typeofEffect == TypeofEffect.enemyExplosionAttack && number == 50)
                    number = number + 40;
                else
                if (typeofEffect == TypeofEffect.explosionAttack && number == 50)
                    number = number + 200;
                
                // Take away from time to live
                if (TTL >= 0)
                    TTL--;
                
                // Special case with player. This commences at the end of player death explosion.
                if (TTL == 50)
                {
                    for (int i = 0; i < particles.Count(); i++)
                    {
                        // Scatters the particles already alive at ±4 per axis, giving a second
                        // burst.
                        particles[i].Velocity = new Vector2(
                        4 * (float)(random.NextDouble() * 2 - 1),
                        4 * (float)(random.NextDouble() * 2 - 1));
                    }
                    mainGame.enemyManager[0].soundEffect[4].Play();
                    mainGame.enemyManager[0].soundEffect[0].Play();
                }
                // generateMore is never cleared here; whoever owns this engine must set it false,
                // or it emits forever and never gets ready for deletion.
                if (generateMore)
                {
                    for (int i = 0; i < number; i++)
                        particles.Add(GenerateNewParticle());
                }
                for (int i = 0; i < particles.Count; i++)
                {
                    particles[i].Update();
                    // i-- after RemoveAt keeps the loop on the element that moved into slot i.
                    if (particles[i].TTL <= 0)
                    {
                        particles.RemoveAt(i);
                        i--;
                    }
                }
                // Deletion is flagged only once every particle has expired, which needs
                // generateMore to be false first.
                if (particles.Count() <= 0)
                {
                    readyforDeletion = true;
                }
            }
            else
            {
                if (typeofEffect == TypeofEffect.electricity)
                {
                    // The electricity effect has no deletion flag; it keeps emitting 10 particles
                    // a frame while it is updated.
                    for (int i = 0; i < 10; i++)
                        particles.Add(GenerateNewParticle());
                    for(int i = 0; i < particles.Count; i++)
                    {
                        particles[i].Update();
                        if (particles[i].TTL <= 0)
                        {
                            particles.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }

        // Just drawing method
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            for (int index = 0; index < particles.Count; index++)
                // That really weird special case is due to needing a massive explosion that isn't round
                // Because of this particle object I made in the enemy class that specifically wasn't FIFO, it had to be
                // Drawn in reverse.
                if(typeofEffect != TypeofEffect.deathExplosionFinal && typeofEffect != TypeofEffect.enemyExplosionAttack)
                    particles[index].Draw(spriteBatch);
                else
                    particles[particles.Count() - 1 - index].Draw(spriteBatch);
            spriteBatch.End();
        }
    }
}
