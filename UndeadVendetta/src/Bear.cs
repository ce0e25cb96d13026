using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace UndeadVendetta
{
    /// <summary>
    /// The dungeon boss: chases a player who comes near, hits back when struck, retreats when it is
    /// hurt badly and regens while it stands still.
    /// </summary>
    class Bear : Entity, IBearAI
    {
        public const int MaxHealth = 100;
        public const int AttackDamage = 10;
        public const float ChaseRange = 250;
        public const int RetreatHealth = 30;
        public const int RegenAmount = 5;
        public const float RegenDuration = 2;       //Seconds of standing still for each regen

        float regenTimer = 0;

        public Bear(Texture2D texture, Vector2 position)
            : base(texture, position, MaxHealth)
        {
        }

        public override void update(GameTime gameTime)
        {
            Player player = EnemyManager.player;
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (health <= RetreatHealth)
            {
                regenTimer = 0;
                retreat(player, elapsed);
            }
            else if (distanceTo(player) <= ChaseRange)
            {
                regenTimer = 0;
                chase(player);
            }
            else
            {
                regen(RegenAmount, RegenDuration, elapsed, this);
            }
        }

        public override void struck(int damage)
        {
            base.struck(damage);
            attack(AttackDamage);
        }

        public void attack(int damage)
        {
            EnemyManager.player.health -= damage;
        }

        public void chase(Entity enemySprite)
        {
            moveToward(enemySprite, 1.5f);
        }

        /// <summary>
        /// Adds amount to the sprite's health each time duration seconds of standing still have
        /// passed, never above the bear's full health
        /// </summary>
        public void regen(int amount, float duration, float elapsed, Entity enemySprite)
        {
            regenTimer += elapsed;
            if (regenTimer >= duration)
            {
                regenTimer -= duration;
                enemySprite.health = Math.Min(enemySprite.health + amount, MaxHealth);
            }
        }
    }
}
