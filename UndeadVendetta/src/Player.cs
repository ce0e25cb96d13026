using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace UndeadVendetta
{
    /// <summary>
    /// The player: arrow keys or WASD move it, Space strikes the enemies in reach.
    /// </summary>
    public class Player : Entity
    {
        public const int MaxHealth = 100;
        public const float Speed = 120;         //Pixels a second
        public const int StrikeDamage = 10;
        public const int StrikeReach = 8;       //Pixels the strike reaches past the player's box

        // A point that is free on all four maps
        public static readonly Vector2 StartPosition = new Vector2(480, 480);

        public Player(Texture2D texture)
            : base(texture, StartPosition, MaxHealth)
        {
        }

        public void update(GameTime gameTime, KeyboardState keys, KeyboardState previousKeys)
        {
            // Back to the start with full health once the health is gone
            if (health <= 0)
            {
                position = StartPosition;
                health = MaxHealth;
            }

            Vector2 direction = Vector2.Zero;
            if (keys.IsKeyDown(Keys.Left) || keys.IsKeyDown(Keys.A)) direction.X -= 1;
            if (keys.IsKeyDown(Keys.Right) || keys.IsKeyDown(Keys.D)) direction.X += 1;
            if (keys.IsKeyDown(Keys.Up) || keys.IsKeyDown(Keys.W)) direction.Y -= 1;
            if (keys.IsKeyDown(Keys.Down) || keys.IsKeyDown(Keys.S)) direction.Y += 1;
            move(direction * Speed * (float)gameTime.ElapsedGameTime.TotalSeconds);

            // Strike only on the frame Space goes down
            if (keys.IsKeyDown(Keys.Space) && !previousKeys.IsKeyDown(Keys.Space))
            {
                Rectangle reach = rectangle;
                reach.Inflate(StrikeReach, StrikeReach);
                foreach (Entity enemy in EnemyManager.enemies)
                {
                    if (reach.Intersects(enemy.rectangle))
                    {
                        enemy.struck(StrikeDamage);
                    }
                }
            }
        }
    }
}
