using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UndeadVendetta
{
    /// <summary>
    /// Base interface for Aggressive AI, chase is used to chase the player, wander is used to wander around the patrol zone 
    /// (which should be default tbh), attack is used to mark an enemy as attacking the player
    /// </summary>
    public interface IAggressiveAI
    {
        /// <summary>
        /// The damage value is passed in by the caller.
        /// </summary>
        void attack(int damage);
        void chase(Entity enemySprite);
        void wander();

    }
}
