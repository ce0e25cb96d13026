/*
 * Loads the game's content into static managers and then runs the main loop. LoadContent hands the
 * tile texture, cutscene scripts, font and sprite textures to TileMap, CutsceneManager and
 * EnemyManager, and creates the one Player that EnemyManager keeps. Each Update reads the
 * keyboard, advances the cutscenes, empties the keys while a scene runs, takes one story step,
 * moves the player and then the enemies, and centres the camera on the player. For example, a
 * player at (480, 480) asks for camera position (96, 196) before Camera clamps it. Draw renders
 * tiles, enemies, player and cutscene text in a single sprite batch.
 */
using DataTypes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace UndeadVendetta
{
    /// <summary>
    /// The game: loads the content, runs the story from map to map and draws the world.
    /// </summary>
    public class Game1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        Player player;
        /// <summary>
        /// Update copies this into previousKeyboardState before reading again, so the player can
        /// tell the frame a key goes down from a key held over several frames.
        /// </summary>
        KeyboardState keyboardState;
        KeyboardState previousKeyboardState;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // The back buffer is the camera's viewport size, so the Camera clamp of map size minus
            // viewport puts no black band at the map's edges.
            graphics.PreferredBackBufferWidth = Camera.ViewPortWidth;
            graphics.PreferredBackBufferHeight = Camera.ViewPortHeight;
            Content.RootDirectory = "Content";
            Window.Title = "Undead Vendetta";
        }

        /// <summary>
        /// Reads a cutscene script shipped in the Content folder
        /// </summary>
        public static List<string> loadScript(string fileName)
        {
            // The path is relative to the title location, so scripts must sit in the Content
            // folder; the using block closes the stream once the list is read.
            using (Stream stream = TitleContainer.OpenStream(Path.Combine("Content", fileName)))
            {
                // Each file must deserialize as a cutsceneScript, and only its script list is
                // kept.
                XmlSerializer serializer = new XmlSerializer(typeof(cutsceneScript));
                return ((cutsceneScript)serializer.Deserialize(stream)).script;
            }
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            TileMap.Init(Content.Load<Texture2D>("tiles"));
            CutsceneManager.init(Content.Load<SpriteFont>("font"),
                loadScript("introduction.xml"),
                loadScript("tavern.xml"),
                loadScript("beach.xml"),
                loadScript("blacksmith.xml"),
                loadScript("epilogue.xml"),
                Content.Load<Texture2D>("background"));

            player = new Player(Content.Load<Texture2D>("player"));
            // The player is created first because EnemyManager keeps this same instance, and
            // enemies read it through EnemyManager.player.
            EnemyManager.init(player, Content.Load<Texture2D>("sheep"), Content.Load<Texture2D>("zombie"), Content.Load<Texture2D>("bear"));
        }

        /// <summary>
        /// One step of the story: moves the current map on once the scene or fight that ends it
        /// is over, and puts the player back at its start on each move.
        /// </summary>
        public static void updateStory(Player player)
        {
            // Only one branch can match in a call, so the map moves at most one stage per frame,
            // even when several scenes have already ended.
            TileMap.Maps nextMap = TileMap.currentMap;

            if (TileMap.currentMap == TileMap.Maps.Training && CutsceneManager.introduction.sceneEnded)
            {
                nextMap = TileMap.Maps.Town;
            }
            else if (TileMap.currentMap == TileMap.Maps.Town && CutsceneManager.tavernIntro.sceneEnded && !CutsceneManager.blacksmithIntro.sceneEnded)
            {
                // The blacksmith check keeps this branch from sending the player back to the beach
                // on the return from the dungeon, when the tavern scene ended long ago.
                nextMap = TileMap.Maps.Beach;
            }
            else if (TileMap.currentMap == TileMap.Maps.Beach && EnemyManager.allEnemiesClear())
            {
                // The cleared beach gives the lemonade, which plays the beach scene
                Inventory.ContainsLemon = true;
                // Until the beach scene ends, the lemon is set again on every frame and the player
                // stays on the beach.
                if (CutsceneManager.beachScene.sceneEnded)
                {
                    nextMap = TileMap.Maps.Dungeon;
                }
            }
            else if (TileMap.currentMap == TileMap.Maps.Dungeon && EnemyManager.allEnemiesClear() && CutsceneManager.blacksmithIntro.sceneEnded)
            {
                // The dungeon is left only when both the bear is gone and the blacksmith scene is
                // over.
                nextMap = TileMap.Maps.Town;
            }

            if (nextMap != TileMap.currentMap)
            {
                TileMap.currentMap = nextMap;
                // The reset happens only on a change, so on other frames the player keeps its
                // place.
                player.position = Player.StartPosition;
            }
        }

        protected override void Update(GameTime gameTime)
        {
            previousKeyboardState = keyboardState;
            keyboardState = Keyboard.GetState();
            // Escape is read from the real keyboard before the keys are emptied, so it still exits
            // during a cutscene.
            if (keyboardState.IsKeyDown(Keys.Escape))
            {
                Exit();
            }

            // Cutscenes update first, so cutsceneRunning reflects this frame when the keys are
            // emptied just below.
            CutsceneManager.update(gameTime);

            // The player gets no keys while a cutscene runs
            if (CutsceneManager.cutsceneRunning)
            {
                // An empty state has no key down. Because it is copied into previousKeyboardState
                // next frame, Space held through the end of a scene counts as a fresh press on the
                // first frame after it.
                keyboardState = new KeyboardState();
            }

            // The story step runs before TileMap.Update, the same order the story tests' Step
            // uses.
            updateStory(player);
            TileMap.Update();

            // The player moves and strikes before the enemies update, so an enemy struck to zero
            // health is removed by EnemyManager in the same frame.
            player.update(gameTime, keyboardState, previousKeyboardState);
            EnemyManager.update(gameTime);

            // Centre the camera on the player
            Camera.Position = player.position + new Vector2(Entity.Size / 2) - new Vector2(Camera.ViewPortWidth / 2, Camera.ViewPortHeight / 2);

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            // PointClamp draws the textures without smoothing between pixels. The draw order below
            // layers cutscene text over everything.
            spriteBatch.Begin(samplerState: SamplerState.PointClamp);
            TileMap.Draw(spriteBatch);
            EnemyManager.draw(spriteBatch);
            player.draw(spriteBatch);
            CutsceneManager.draw(spriteBatch);
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
