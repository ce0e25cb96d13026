using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UndeadVendetta
{
    /// <summary>
    /// Used for a demo, chase is for when the player gets close, attack is for when attacked and regen
    /// is to determine how it regens its health when being stationary for too long
    /// </summary>
     interface IBearAI
    {
        void chase(Entity enemySprite);
        void attack(int damage);
        void retreat(Entity enemySprite, float elapsedTime);
        /// <summary>
        /// The amount, duration and elapsed time are passed in, so the caller drives the timing of
        /// regen.
        /// </summary>
        void regen(int amount, float duration, float elapsed, Entity enemySprite);
    }
}
