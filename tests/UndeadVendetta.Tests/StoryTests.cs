/*
 * Checks the story's timing and order. The Cutscene timer is traced directly, CutsceneManager is
 * checked to play each map's scene only once the inventory or enemies allow it, and
 * Game1.updateStory is checked to lead Training, Town, Beach, Dungeon and back to Town.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using UndeadVendetta;
using Xunit;

namespace UndeadVendetta.Tests
{
    public class StoryTests : GameStateTest
    {
        [Fact]
        public void CutsceneShowsEachSentenceForItsTime()
        {
            // At 1.5 seconds a sentence, the timer reaches 1 and then 2, moving to index 1 with
            // 0.5 left over. At 1.5 again it moves to index 2, which equals the script's count, so
            // the scene ends.
            Cutscene scene = new Cutscene(null, 1.5f, Vector2.Zero, new List<string> { "One.", "Two." });
            scene.update(Seconds(1));
            Assert.Equal(0, scene.currentSentenceIndex);
            scene.update(Seconds(1));
            Assert.Equal(1, scene.currentSentenceIndex);
            Assert.False(scene.sceneEnded);
            scene.update(Seconds(1));
            Assert.True(scene.sceneEnded);
        }

        /// <summary>
        /// Runs one CutsceneManager.update long enough to end a one-sentence scene
        /// </summary>
        static void PlayOneSentence()
        {
            CutsceneManager.update(Seconds(1.5));
        }

        [Fact]
        public void CutsceneManagerPlaysTheSceneOfEachStage()
        {
            // On the starting map, the first scene to end is the introduction.
            PlayOneSentence();
            Assert.True(CutsceneManager.introduction.sceneEnded);

            TileMap.currentMap = TileMap.Maps.Town;
            PlayOneSentence();
            Assert.True(CutsceneManager.tavernIntro.sceneEnded);

            TileMap.currentMap = TileMap.Maps.Beach;
            PlayOneSentence();
            // On the beach, no scene plays until the lemon is in the inventory.
            Assert.False(CutsceneManager.cutsceneRunning);
            Inventory.ContainsLemon = true;
            PlayOneSentence();
            Assert.True(CutsceneManager.beachScene.sceneEnded);

            TileMap.currentMap = TileMap.Maps.Dungeon;
            // A living enemy on the dungeon map keeps the blacksmith scene from playing; clearing
            // the list lets it run.
            EnemyManager.enemies.Add(new Bear(null, player.position));
            PlayOneSentence();
            Assert.False(CutsceneManager.cutsceneRunning);
            EnemyManager.enemies.Clear();
            PlayOneSentence();
            Assert.True(CutsceneManager.blacksmithIntro.sceneEnded);

            TileMap.currentMap = TileMap.Maps.Town;
            PlayOneSentence();
            // Back in town after the blacksmith scene, the epilogue plays, and the next update
            // finds no scene running.
            Assert.True(CutsceneManager.cutsceneRunning);
            Assert.True(CutsceneManager.epilogue.sceneEnded);
            PlayOneSentence();
            Assert.False(CutsceneManager.cutsceneRunning);
        }

        /// <summary>
        /// One frame of Game1.Update's story: the story step, then the map build
        /// </summary>
        void Step()
        {
            Game1.updateStory(player);
            TileMap.Update();
        }

        [Fact]
        public void StoryMovesFromMapToMap()
        {
            // No scene has ended yet, so the player stays on the training map.
            Step();
            Assert.Equal(TileMap.Maps.Training, TileMap.currentMap);
            CutsceneManager.introduction.sceneEnded = true;
            // The player is moved off the start to show that the map change puts it back.
            player.position = new Vector2(100, 100);
            Step();
            Assert.Equal(TileMap.Maps.Town, TileMap.currentMap);
            Assert.Equal(Player.StartPosition, player.position);

            CutsceneManager.tavernIntro.sceneEnded = true;
            Step();
            Assert.Equal(TileMap.Maps.Beach, TileMap.currentMap);

            // The lemonade comes only once the beach's zombies are all gone
            Step();
            // The enemy list is not empty at this point, so the beach branch did not run and no
            // lemon was given.
            Assert.False(Inventory.ContainsLemon);
            EnemyManager.enemies.Clear();
            Step();
            Assert.True(Inventory.ContainsLemon);
            // The lemon is set, but the map waits for the beach scene to end.
            Assert.Equal(TileMap.Maps.Beach, TileMap.currentMap);
            CutsceneManager.beachScene.sceneEnded = true;
            Step();
            Assert.Equal(TileMap.Maps.Dungeon, TileMap.currentMap);

            EnemyManager.enemies.Clear();
            Step();
            // A cleared dungeon is not enough while the blacksmith scene has not ended.
            Assert.Equal(TileMap.Maps.Dungeon, TileMap.currentMap);
            CutsceneManager.blacksmithIntro.sceneEnded = true;
            Step();
            Assert.Equal(TileMap.Maps.Town, TileMap.currentMap);

            // After the blacksmith scene the town keeps the player
            Step();
            // The tavern scene has ended, but so has the blacksmith scene, so the branch to the
            // beach no longer matches.
            Assert.Equal(TileMap.Maps.Town, TileMap.currentMap);
        }
    }
}
