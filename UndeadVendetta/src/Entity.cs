using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace UndeadVendetta
{
    /// <summary>
    /// A 32x32 sprite in the world with a texture, a position and health. It only moves where its
    /// whole box stays on the map and covers no solid tile.
    /// </summary>
    public class Entity
    {
        public const int Size = 32;

        static Random rand = new Random();

        public Texture2D texture;
        public Vector2 position;
        public int health;

        Vector2 wanderDirection;
        int wanderFrames = 0;

        public Entity(Texture2D texture, Vector2 position, int health)
        {
            this.texture = texture;
            this.position = position;
            this.health = health;
        }

        /// <summary>
        /// The entity's box in world pixels
        /// </summary>
        public Rectangle rectangle
        {
            get { return new Rectangle((int)position.X, (int)position.Y, Size, Size); }
        }

        /// <summary>
        /// Whether a 32x32 box at this world pixel stays on the map and covers no solid tile
        /// </summary>
        static bool canStandAt(Vector2 location)
        {
            if (location.X < 0 || location.Y < 0 ||
                location.X + Size > TileMap.MapWidth * TileMap.TileWidth ||
                location.Y + Size > TileMap.MapHeight * TileMap.TileHeight)
            {
                return false;
            }

            for (int x = TileMap.GetSquareByPixelX((int)location.X); x <= TileMap.GetSquareByPixelX((int)location.X + Size - 1); x++)
            {
                for (int y = TileMap.GetSquareByPixelY((int)location.Y); y <= TileMap.GetSquareByPixelY((int)location.Y + Size - 1); y++)
                {
                    if (TileMap.isWallTile(x, y))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Moves by the offset, one axis at a time, so the entity slides along walls
        /// </summary>
        public void move(Vector2 offset)
        {
            if (canStandAt(position + new Vector2(offset.X, 0)))
            {
                position.X += offset.X;
            }
            if (canStandAt(position + new Vector2(0, offset.Y)))
            {
                position.Y += offset.Y;
            }
        }

        /// <summary>
        /// Moves step pixels toward the target, or away from it when step is negative
        /// </summary>
        protected void moveToward(Entity target, float step)
        {
            Vector2 direction = target.position - position;
            if (direction != Vector2.Zero)
            {
                direction.Normalize();
                move(direction * step);
            }
        }

        public float distanceTo(Entity other)
        {
            return Vector2.Distance(position, other.position);
        }

        /// <summary>
        /// Walks slowly, picking a new random direction about once a second
        /// </summary>
        public void wander()
        {
            if (wanderFrames <= 0)
            {
                double angle = rand.NextDouble() * MathHelper.TwoPi;
                wanderDirection = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * 0.5f;
                wanderFrames = 60;
            }
            wanderFrames--;
            move(wanderDirection);
        }

        /// <summary>
        /// Moves away from the enemy sprite at 60 pixels a second
        /// </summary>
        public void retreat(Entity enemySprite, float elapsedTime)
        {
            moveToward(enemySprite, -60 * elapsedTime);
        }

        /// <summary>
        /// Called when the player strikes this entity
        /// </summary>
        public virtual void struck(int damage)
        {
            health -= damage;
        }

        public virtual void update(GameTime gameTime)
        {
        }

        public void draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Camera.Transform(rectangle), Color.White);
        }
    }
}
