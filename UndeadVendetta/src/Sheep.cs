using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UndeadVendetta
{
    /// <summary>
    /// A town sheep: wanders, follows the player during the town's cutscenes, hits back when struck
    /// and runs from the player once it is hurt badly.
    /// </summary>
    public class Sheep : Entity, IPassiveAI
    {
        public const int MaxHealth = 20;
        public const int AttackDamage = 2;
        public const float FollowDistance = 40;     //How close it comes when following

        public Sheep(Texture2D texture, Vector2 position)
            : base(texture, position, MaxHealth)
        {
        }

        public override void update(GameTime gameTime)
        {
            Player player = EnemyManager.player;

            // Being hurt wins over everything: at 10 of 20 health or less it flees even during a
            // cutscene.
            if (health <= MaxHealth / 2)
            {
                retreat(player, (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            else if (CutsceneManager.cutsceneRunning)
            {
                follow(player);
            }
            else
            {
                wander();
            }
        }

        public override void struck(int damage)
        {
            base.struck(damage);
            // Every strike draws a counter hit, even one that takes the sheep to zero.
            attack(AttackDamage);
        }

        public void attack(int damage)
        {
            EnemyManager.player.health -= damage;
        }

        public void follow(Entity enemySprite)
        {
            // It stops at FollowDistance. From 100 away, one update brings it to 99, and at 30 it
            // stays put.
            if (distanceTo(enemySprite) > FollowDistance)
            {
                moveToward(enemySprite, 1);
            }
        }
    }
}
