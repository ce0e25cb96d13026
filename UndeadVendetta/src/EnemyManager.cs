using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace UndeadVendetta
{
    /// <summary>
    /// Keeps the player and the current map's enemies. Each Generate method replaces the previous
    /// map's enemies with its own.
    /// </summary>
    static class EnemyManager
    {
        public static Player player;
        public static List<Entity> enemies = new List<Entity>();

        static Texture2D sheepTexture;
        static Texture2D zombieTexture;
        static Texture2D bearTexture;

        static Random rand = new Random();

        public static void init(Player setPlayer, Texture2D setSheepTexture, Texture2D setZombieTexture, Texture2D setBearTexture)
        {
            player = setPlayer;
            sheepTexture = setSheepTexture;
            zombieTexture = setZombieTexture;
            bearTexture = setBearTexture;
            enemies.Clear();
        }

        /// <summary>
        /// 5 sheep on the town's free grass
        /// </summary>
        public static void GenerateTownSheep()
        {
            enemies.Clear();
            for (int index = 0; index < 5; index++)
            {
                enemies.Add(new Sheep(sheepTexture, FreeLocation(11)));
            }
        }

        /// <summary>
        /// 4 zombies on the sand
        /// </summary>
        public static void GenerateBeachEnemies()
        {
            enemies.Clear();
            for (int index = 0; index < 4; index++)
            {
                enemies.Add(new Zombie(zombieTexture, FreeLocation(36)));
            }
        }

        /// <summary>
        /// The bear, alone in the dungeon
        /// </summary>
        public static void GenerateDungeonBoss()
        {
            enemies.Clear();
            enemies.Add(new Bear(bearTexture, FreeLocation(40)));
        }

        /// <summary>
        /// A random world pixel whose 32x32 box covers only squares of the given tile
        /// </summary>
        static Vector2 FreeLocation(int tile)
        {
            while (true)
            {
                int x = rand.Next(0, TileMap.MapWidth - 1);
                int y = rand.Next(0, TileMap.MapHeight - 1);
                if (TileMap.GetTileAtSquare(x, y) == tile && TileMap.GetTileAtSquare(x + 1, y) == tile &&
                    TileMap.GetTileAtSquare(x, y + 1) == tile && TileMap.GetTileAtSquare(x + 1, y + 1) == tile)
                {
                    return new Vector2(x * TileMap.TileWidth, y * TileMap.TileHeight);
                }
            }
        }

        /// <summary>
        /// Updates every enemy, then removes those whose health is gone
        /// </summary>
        public static void update(GameTime gameTime)
        {
            foreach (Entity enemy in enemies)
            {
                enemy.update(gameTime);
            }
            enemies.RemoveAll(enemy => enemy.health <= 0);
        }

        public static void draw(SpriteBatch spriteBatch)
        {
            foreach (Entity enemy in enemies)
            {
                enemy.draw(spriteBatch);
            }
        }

        public static bool allEnemiesClear()
        {
            return enemies.Count == 0;
        }
    }
}
