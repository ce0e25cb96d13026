/*
 * Checks movement, strikes and each creature's behaviour on the dungeon map, starting from the
 * state that GameStateTest resets. Frames are driven by hand with Seconds, so every expected value
 * can be traced from the constants: the player's 120 pixels a second, strike damage 10 and reach
 * 8, and the sheep, zombie and bear speeds, ranges and timers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using UndeadVendetta;
using Xunit;

namespace UndeadVendetta.Tests
{
    public class EntityTests : GameStateTest
    {
        static readonly KeyboardState NoKeys = new KeyboardState();
        /// <summary>
        /// The KeyboardState constructor marks the listed keys as down, so this is Space held and
        /// no other key.
        /// </summary>
        static readonly KeyboardState Space = new KeyboardState(Keys.Space);

        public EntityTests()
        {
            // The dungeon: stone floor inside a ring of stone wall
            TileMap.GenerateDungeon();
        }

        [Fact]
        public void PlayerMovesUnderAnArrowKeyAndIsStoppedByAWall()
        {
            // One second at Speed 120 takes the player from (480, 480) to (600, 480).
            player.update(Seconds(1), new KeyboardState(Keys.Right), NoKeys);
            Assert.Equal(new Vector2(600, 480), player.position);

            player.position = new Vector2(16, 100);
            // A 120 pixel step left from x = 16 is refused by canStandAt, and move applies an axis
            // only when the whole step is allowed, so the player stays put instead of stopping at
            // the edge.
            player.update(Seconds(1), new KeyboardState(Keys.Left), NoKeys);
            Assert.Equal(new Vector2(16, 100), player.position);
        }

        [Fact]
        public void StrikesHurtEnemiesInReachOncePerPress()
        {
            // The player's box inflated by 8 spans x 472 to 520 and y 472 to 520. The near
            // zombie's box starts at x 516, so it is hit; the far one starts at y 530, so it is
            // missed.
            Zombie near = new Zombie(null, player.position + new Vector2(36, 0));
            Zombie far = new Zombie(null, player.position + new Vector2(0, 50));
            EnemyManager.enemies.AddRange(new[] { near, far });

            player.update(Seconds(0.1), Space, NoKeys);
            // Space was already down in the previous state, so this call strikes nothing: near
            // drops 20 to 10 and far stays at 20.
            player.update(Seconds(0.1), Space, Space);
            Assert.Equal(new[] { 10, 20 }, new[] { near.health, far.health });

            player.update(Seconds(0.1), Space, NoKeys);
            // The third press takes near to 0, and EnemyManager.update removes it after the
            // updates.
            EnemyManager.update(Seconds(0.1));
            Assert.Same(far, Assert.Single(EnemyManager.enemies));

            far.health = 0;
            EnemyManager.update(Seconds(0.1));
            Assert.True(EnemyManager.allEnemiesClear());
        }

        [Fact]
        public void ZombieChasesANearPlayerAndHurtsItOnceASecond()
        {
            Zombie near = new Zombie(null, player.position + new Vector2(150, 0));
            Zombie far = new Zombie(null, player.position + new Vector2(250, 0));
            // Near at 150 is inside ChaseRange 200 and steps 1.5 pixels toward the player, giving
            // 148.5. Far at 250 only wanders 0.5 pixels, so its distance stays between 249.5 and
            // 250.5.
            near.update(Seconds(0.1));
            far.update(Seconds(0.1));
            Assert.Equal(148.5f, near.distanceTo(player), 3);
            Assert.InRange(far.distanceTo(player), 249.49f, 250.51f);

            Zombie touching = new Zombie(null, player.position);
            // The cooldown starts at 0, so the first quarter second hits for 5. It then reads
            // 0.75, 0.5 and 0.25 over the next three frames and reaches 0 on the fifth, which hits
            // again.
            touching.update(Seconds(0.25));
            Assert.Equal(95, player.health);
            for (int frame = 0; frame < 3; frame++)
            {
                touching.update(Seconds(0.25));
            }
            Assert.Equal(95, player.health);
            touching.update(Seconds(0.25));
            Assert.Equal(90, player.health);
        }

        [Fact]
        public void SheepHitsBackRetreatsWhenHurtAndFollowsDuringACutscene()
        {
            Sheep sheep = new Sheep(null, player.position + new Vector2(100, 0));
            CutsceneManager.cutsceneRunning = true;
            // While a cutscene runs, the sheep is 100 pixels away, beyond FollowDistance 40, and
            // steps 1 pixel closer.
            sheep.update(Seconds(0.1));
            Assert.Equal(99f, sheep.distanceTo(player), 3);

            sheep.position = player.position + new Vector2(30, 0);
            sheep.update(Seconds(0.1));
            Assert.Equal(30f, sheep.distanceTo(player), 3);

            // The strike leaves 10 health, which is MaxHealth / 2, and the sheep hits back for 2.
            // One second of retreat at 60 pixels a second takes it from 30 to 90.
            sheep.struck(Player.StrikeDamage);
            Assert.Equal(98, player.health);
            sheep.update(Seconds(1));
            Assert.Equal(90f, sheep.distanceTo(player), 3);
        }

        [Fact]
        public void BearHitsBackRetreatsWhenHurtAndRegensStandingStill()
        {
            Bear bear = new Bear(null, player.position + new Vector2(0, -300));
            // At 300 pixels the bear is beyond ChaseRange 250, but struck still hits back for 10.
            bear.struck(Player.StrikeDamage);
            Assert.Equal(90, player.health);

            bear.health = 50;
            // The first second leaves the regen timer at 1, below the 2 second RegenDuration. The
            // second reaches 2 and adds 5.
            bear.update(Seconds(1));
            Assert.Equal(50, bear.health);
            bear.update(Seconds(1));
            Assert.Equal(55, bear.health);
            bear.health = 98;
            // 98 + 5 is capped at MaxHealth 100.
            bear.update(Seconds(2));
            Assert.Equal(Bear.MaxHealth, bear.health);

            bear.position = player.position + new Vector2(0, -100);
            bear.health = Bear.RetreatHealth;
            // At RetreatHealth, retreating wins over chasing even 100 pixels away: 60 pixels
            // further gives 160.
            bear.update(Seconds(1));
            Assert.Equal(160f, bear.distanceTo(player), 3);
        }

        [Fact]
        public void PlayerWithNoHealthIsBackAtItsStart()
        {
            player.position = new Vector2(100, 100);
            player.health = 0;
            // Zero health resets position and health before any movement.
            player.update(Seconds(0.1), NoKeys, NoKeys);
            Assert.Equal(Player.StartPosition, player.position);
            Assert.Equal(Player.MaxHealth, player.health);
        }
    }
}
