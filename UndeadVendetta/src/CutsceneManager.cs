using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace UndeadVendetta
{
    /// <summary>
    /// Only one cutscene is updated per frame. It is chosen by the current map, the inventory and
    /// story progress, in the order of the branches below.
    /// </summary>
    class CutsceneManager
    {
        // Global cutscene running flag that the game can use to determine 
        // whether or not to clear its keyboard buffer between updates.
        public static bool cutsceneRunning = false;

        static public Cutscene introduction;
        static public Cutscene blacksmithIntro;
        static public Cutscene tavernIntro;
        static public Cutscene beachScene;
        static public Cutscene epilogue;

        static Vector2 location = new Vector2(10, 200);
        static public Texture2D background;

        static public void init(SpriteFont setFont,
            List<string> introductionScript,
            List<string> tavernScript,
            List<string> beachScript,
            List<string> blacksmithScript,
            List<string> epilogueScript,
            Texture2D setBackground)
        {
            // All cutscenes share the font, a 1.5 value and the on-screen location (10, 200).
            introduction = new Cutscene(setFont, 1.5f, location, introductionScript);
            tavernIntro = new Cutscene(setFont, 1.5f, location, tavernScript);
            blacksmithIntro = new Cutscene(setFont, 1.5f, location, blacksmithScript);
            beachScene = new Cutscene(setFont, 1.5f, location, beachScript);
            epilogue = new Cutscene(setFont, 1.5f, location, epilogueScript);
            background = setBackground;
        }

        static public void update(GameTime gameTime)
        {
            // If it is the first map, event scene should be the introduction
            if (TileMap.currentMap == TileMap.Maps.Training && !introduction.sceneEnded)
            {
                introduction.update(gameTime);
                cutsceneRunning = true;
            }
            else if (TileMap.currentMap == TileMap.Maps.Town && !tavernIntro.sceneEnded)
            {
                tavernIntro.update(gameTime);
                cutsceneRunning = true;
            }
            // If the player has obtained a lemonade, plays the event of the beach
            else if (Inventory.ContainsLemon && !beachScene.sceneEnded)
            {
                beachScene.update(gameTime);
                cutsceneRunning = true;
            }
            // In the case where dungeon is empty (mean all enemies are cleared), plays the blacksmith cutscene
            else if(TileMap.currentMap == TileMap.Maps.Dungeon && EnemyManager.allEnemiesClear() && !blacksmithIntro.sceneEnded)
            {
                blacksmithIntro.update(gameTime);
                cutsceneRunning = true;
            }
            else if(TileMap.currentMap == TileMap.Maps.Town && blacksmithIntro.sceneEnded && !epilogue.sceneEnded)
            {
                epilogue.update(gameTime);
                cutsceneRunning = true;
            }
            else
            {
                // No cutscene qualifies, so input handling can go back to normal.
                cutsceneRunning = false;
            }
        }

        static public void draw(SpriteBatch spriteBatch)
        {
            // If it is the first map, event scene should be the introduction
            if (TileMap.currentMap == TileMap.Maps.Training && !introduction.sceneEnded)
            {
                // The full-screen 800x600 background is drawn only while the sentence index is 10
                // or lower.
                if (introduction.currentSentenceIndex <= 10)
                {
                    spriteBatch.Draw(background, new Rectangle(0, 0, Camera.ViewPortWidth, Camera.ViewPortHeight), Color.White);
                }

                introduction.draw(spriteBatch);
            }
            else if (TileMap.currentMap == TileMap.Maps.Town && !tavernIntro.sceneEnded)
            {
                tavernIntro.draw(spriteBatch);
            }
            // If the player has obtained a lemonade, plays the event of the beach
            else if (Inventory.ContainsLemon && !beachScene.sceneEnded)
            {
                beachScene.draw(spriteBatch);
            }
            else if (TileMap.currentMap == TileMap.Maps.Dungeon && EnemyManager.allEnemiesClear() && !blacksmithIntro.sceneEnded)
            {
                blacksmithIntro.draw(spriteBatch);
            }
            else if (TileMap.currentMap == TileMap.Maps.Town && blacksmithIntro.sceneEnded && !epilogue.sceneEnded)
            {
                epilogue.draw(spriteBatch);
            }
        }
    }
}
