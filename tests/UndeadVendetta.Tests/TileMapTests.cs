/*
 * Tests the static tile map through the shared static fields of TileMap, Camera and EnemyManager,
 * which each test reads and sets directly. The first test checks the map without calling Update,
 * so it depends on state prepared before each test. Later tests switch currentMap and call Update,
 * then check chosen tiles, spawned enemies, wall lookups and the conversions between pixels and
 * squares.
 */
using Microsoft.Xna.Framework;
using System.Linq;
using UndeadVendetta;
using Xunit;

namespace UndeadVendetta.Tests
{
    public class TileMapTests : GameStateTest
    {
        [Fact]
        public void InitBuildsTheTrainingMap()
        {
            int[,] map = TileMap.mapSquares;
            Assert.Equal(TileMap.Maps.Training, TileMap.currentMap);
            Assert.Equal(new[] { 5, 6, 3, 4 }, new[] { map[0, 0], map[49, 0], map[0, 49], map[49, 49] });
            Assert.Equal(new[] { 2, 2, 1, 1 }, new[] { map[0, 30], map[49, 30], map[30, 0], map[30, 49] });
            // Row 16 holds tile 57 in every column except the first and the last.
            for (int x = 1; x < TileMap.MapWidth - 1; x++)
            {
                Assert.Equal(57, map[x, 16]);
            }
            // Only a range is checked for tile 9, not an exact count.
            Assert.InRange(map.Cast<int>().Count(tile => tile == 9), 0, 10);
        }

        [Fact]
        public void UpdateBuildsEachMapWithItsEnemies()
        {
            TileMap.currentMap = TileMap.Maps.Town;
            Camera.Position = new Vector2(0, 100);
            TileMap.Update();
            for (int row = 0; row < 3; row++)
            {
                for (int column = 0; column < 5; column++)
                {
                    // Checks a 5 by 3 block in which values rise by one along x and fall by five
                    // per row. For example, [23,23] is 52 and [27,25] is 52 - 10 + 4 = 46.
                    Assert.Equal(52 - 5 * row + column, TileMap.mapSquares[23 + column, 23 + row]);
                }
            }
            Assert.Equal(new[] { 24, 25 }, new[] { TileMap.mapSquares[4, 8], TileMap.mapSquares[4, 9] });
            // Changing the map also resets the camera to the origin.
            Assert.Equal(Vector2.Zero, Camera.Position);
            Assert.Equal(5, EnemyManager.enemies.OfType<Sheep>().Count());

            TileMap.currentMap = TileMap.Maps.Beach;
            TileMap.Update();
            Assert.Equal(new[] { 37, 36 }, new[] { TileMap.mapSquares[24, 10], TileMap.mapSquares[26, 10] });
            Assert.Equal(4, EnemyManager.enemies.OfType<Zombie>().Count());

            TileMap.currentMap = TileMap.Maps.Dungeon;
            TileMap.Update();
            Assert.Equal(new[] { 41, 41, 41, 41, 40 }, new[] { TileMap.mapSquares[0, 10], TileMap.mapSquares[49, 10],
                TileMap.mapSquares[10, 0], TileMap.mapSquares[10, 49], TileMap.mapSquares[10, 10] });
            // Single over the whole list shows that the sheep and zombies from earlier maps were
            // cleared.
            Bear bear = Assert.IsType<Bear>(Assert.Single(EnemyManager.enemies));

            // With no change of map a second Update builds nothing
            TileMap.mapSquares[10, 10] = 0;
            // The overwritten tile is a marker: a rebuild would set it back to 40.
            TileMap.Update();
            Assert.Equal(0, TileMap.mapSquares[10, 10]);
            Assert.Same(bear, Assert.Single(EnemyManager.enemies));
        }

        [Fact]
        public void SolidTilesAreWallsAndScreenRectanglesFollowTheCamera()
        {
            Assert.True(TileMap.isWallTile(0, 30));          //fence
            Assert.False(TileMap.isWallTile(5, 16));         //sand path
            // Coordinates outside the map return false rather than throwing.
            Assert.False(TileMap.isWallTile(-1, 5));
            Assert.False(TileMap.isWallTile(5, TileMap.MapHeight));

            TileMap.currentMap = TileMap.Maps.Town;
            TileMap.Update();
            Assert.False(TileMap.isWallTile(30, 30));        //grass

            TileMap.currentMap = TileMap.Maps.Beach;
            TileMap.Update();
            Assert.True(TileMap.isWallTile(10, 10));         //water
            Assert.False(TileMap.isWallTile(30, 10));        //sand

            TileMap.currentMap = TileMap.Maps.Dungeon;
            TileMap.Update();
            Assert.True(TileMap.isWallTile(0, 10));          //stone wall

            Camera.Position = new Vector2(0, 100);
            // Square (3,10) at 16 pixels is world (48,160). Subtracting the camera (0,100) gives
            // (48,60).
            Assert.Equal(new Rectangle(48, 60, 16, 16), TileMap.SquareScreenRectangle(3, 10));
        }

        [Fact]
        public void SquareHelpersScaleBetweenPixelsAndSquares()
        {
            // The enemy helpers use 32-pixel squares: 70 / 32 truncates to 2, and the centre of
            // square 1 is 1 * 32 + 16 = 48.
            Assert.Equal(new Vector2(2, 2), TileMap.GetSquareAtPixelForEnemy(new Vector2(70, 70)));
            // Here squares are 16 pixels: 3 * 16 + 8 = 56 and 2 * 16 + 8 = 40.
            Assert.Equal(new Vector2(56, 40), TileMap.GetSquareCenter(3, 2));
            Assert.Equal(new Vector2(48, 48), TileMap.GetSquareCenterForEnemy(1, 1));
        }

        [Fact]
        public void TheShippedIntroductionLoads()
        {
            Assert.True(Game1.loadScript("introduction.xml").Count >= 12);
        }
    }
}
