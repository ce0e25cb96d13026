using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UndeadVendetta
{
    /// <summary>
    /// Passive AI interface, attack if under attack, retreat if low health, follow is used for some cutscenes and wandering is the default state
    /// </summary>
    public interface IPassiveAI
    {
        void attack(int damage);
        /// <summary>
        /// elapsedTime lets the retreat movement scale with the frame time.
        /// </summary>
        void retreat(Entity enemySprite, float elapsedTime);
        void follow(Entity enemySprite);
        void wander();
    }
}
