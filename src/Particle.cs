using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Earthling_Defenders
{
    // One particle of a ParticleEngine effect: it moves, turns and burns out
    public class Particle
    {
        Texture2D texture;
        Vector2 position;
        float angle;
        float angularVelocity;
        Color color;
        float size;

        public Vector2 Velocity { get; set; }
        public int TTL { get; private set; }

        public Particle(Texture2D texture, Vector2 position, Vector2 velocity, float angle, float angularVelocity, Color color, float size, int ttl)
        {
            this.texture = texture;
            this.position = position;
            Velocity = velocity;
            this.angle = angle;
            this.angularVelocity = angularVelocity;
            this.color = color;
            this.size = size;
            TTL = ttl;
        }

        // One frame: a frame less to live, moved by the velocity and turned by the angular velocity
        public void Update()
        {
            TTL--;
            position += Velocity;
            angle += angularVelocity;
        }

        // The engine opens and closes the batch
        public void Draw(SpriteBatch spriteBatch)
        {
            Vector2 origin = new Vector2(texture.Width / 2f, texture.Height / 2f);
            spriteBatch.Draw(texture, position, null, color, angle, origin, size, SpriteEffects.None, 0f);
        }
    }
}
