using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using UndeadVendetta;
using Xunit;

// The game keeps its state in static classes, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UndeadVendetta.Tests
{
    /// <summary>
    /// Puts the game's static state back to its start before each test, as Game1.LoadContent does
    /// (no textures or font are needed where nothing is drawn).
    /// </summary>
    public abstract class GameStateTest
    {
        protected Player player;

        protected GameStateTest()
        {
            TileMap.ClearMap();
            TileMap.Init(null);
            List<string> oneSentence = new List<string> { "A sentence." };
            CutsceneManager.init(null, oneSentence, oneSentence, oneSentence, oneSentence, oneSentence, null);
            CutsceneManager.cutsceneRunning = false;
            Inventory.ContainsLemon = false;
            player = new Player(null);
            EnemyManager.init(player, null, null, null);
            Camera.Position = Vector2.Zero;
        }

        protected static GameTime Seconds(double seconds)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds));
        }
    }
}
