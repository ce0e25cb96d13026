using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UndeadVendetta
{
    /// <summary>
    /// A beach zombie: wanders, chases a player who comes near and hurts it while touching it.
    /// </summary>
    public class Zombie : Entity, IAggressiveAI
    {
        public const int MaxHealth = 20;
        public const int AttackDamage = 5;
        public const float ChaseRange = 200;
        public const float AttackInterval = 1;      //Seconds between attacks

        float attackCooldown = 0;

        public Zombie(Texture2D texture, Vector2 position)
            : base(texture, position, MaxHealth)
        {
        }

        public override void update(GameTime gameTime)
        {
            Player player = EnemyManager.player;
            attackCooldown -= (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (distanceTo(player) <= ChaseRange)
            {
                chase(player);
            }
            else
            {
                wander();
            }

            // At most one attack a second while it touches the player
            if (rectangle.Intersects(player.rectangle) && attackCooldown <= 0)
            {
                attack(AttackDamage);
                attackCooldown = AttackInterval;
            }
        }

        public void attack(int damage)
        {
            EnemyManager.player.health -= damage;
        }

        public void chase(Entity enemySprite)
        {
            moveToward(enemySprite, 1.5f);
        }
    }
}
