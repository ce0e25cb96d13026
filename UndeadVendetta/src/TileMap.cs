using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace UndeadVendetta
{
    public class TileMap
    {
        /// <summary>
        /// A tile's position in this list is its tile number, so Init must add tiles in texture
        /// order, starting at 0, with no gaps.
        /// </summary>
        readonly static List<Tile> tiles = new List<Tile>();              //A list of all the tile types
        readonly static List<string> mapNames = new List<string>();       //What we should Name each "page"

        /// <summary>
        /// This is indexed [x, y], column first, and each value is an index into tiles.
        /// </summary>
        public static int[,] mapSquares = new int[MapWidth, MapHeight];    //The number of the tile at each square.

        public const int TileWidth = 16;        //Width of a tile
        public const int TileHeight = 16;      //Height of the tile
        public const int MapWidth = 50;        //Number of tiles wide the map is
        public const int MapHeight = 50;        //Number of tiles tall the map is

        static Texture2D texture;                       //The texture that holds the tiles

        static Random rand = new Random();

        /// <summary>
        /// The numeric values are not used as indices here; Update only checks by name, and Tavern
        /// and Blacksmith have no branch in it.
        /// </summary>
        public enum Maps            //Options for map selection, this should be able to expand without problem
        {
            Training = 0,
            Town = 1,
            Tavern = 2,
            Blacksmith = 3,
            Beach = 4,
            Dungeon = 5,
        }

        public static Maps currentMap;      //Currently selected map
        public static Maps previousMap;     //Previously selected map

        /// <summary>
        /// Set up the tiles, intialize any variables to their default value and generate the first map, which for the starter set is
        /// the training ground
        /// </summary>
        /// <param name="tileTexture"></param>
        public static void Init(Texture2D tileTexture)
        {
            // The texture is stored before any Tile is built, since every Tile and every Draw call
            // uses it.
            texture = tileTexture;

            //Clear any tiles if there were any
            tiles.Clear();

            //Name is for debugging and help around Tiled, because I can't remember how I made any of these, I'll have to look at them closely

            //Void
            tiles.Add(new Tile(texture, 0, false, false, "Death Grass"));

            //These are solid, as the player cannot walk through them, but they're also special, because you should be able to see things overlaying them
                //Death Theme
                tiles.Add(new Tile(texture, 1, false, true, "Death fence"));
                tiles.Add(new Tile(texture, 2, false, true, "Death Fence Side"));
                tiles.Add(new Tile(texture, 3, false, true, "Death Fence Bottom Left"));
                tiles.Add(new Tile(texture, 4, false, true, "Death Fence Bottom Right"));
                tiles.Add(new Tile(texture, 5, false, true, "Death Fence Top Left"));
                tiles.Add(new Tile(texture, 6, false, true, "Death Fence Top Right"));

                tiles.Add(new Tile(texture, 7, true, false, "Tree Stump Bottom Left"));
                tiles.Add(new Tile(texture, 8, true, false, "Tree Stump Bottom Right"));
                tiles.Add(new Tile(texture, 9, true, false, "Tree Stump Top Left"));
                tiles.Add(new Tile(texture, 10, true, false, "Tree Stump Top Right"));

            //Peaceful Theme
                //This one is not special, as it appears everywhere, thus when generating the town map, it works well be myself
                tiles.Add(new Tile(texture, 11, false, false, "Normal Grass"));
                tiles.Add(new Tile(texture, 12, false, true, "Grass Fence"));
                tiles.Add(new Tile(texture, 13, false, true, "Grass Fence Side"));
                tiles.Add(new Tile(texture, 14, false, true, "Grass Fence Bottom Left"));
                tiles.Add(new Tile(texture, 15, false, true, "Grass Fence Bottom Right"));
                tiles.Add(new Tile(texture, 16, false, true, "Grass Fence Top Left"));
                tiles.Add(new Tile(texture, 17, false, true, "Grass Fence Top Right"));

                //Tavern
                tiles.Add(new Tile(texture, 18, true, true, "Tavern Sign"));
                tiles.Add(new Tile(texture, 19, true, true, "Wood"));
                tiles.Add(new Tile(texture, 20, false, true, "Brick"));
                tiles.Add(new Tile(texture, 21, true, true, "Side Wood"));
                tiles.Add(new Tile(texture, 22, true, true, "Tavern Roof"));
                tiles.Add(new Tile(texture, 23, true, true, "Tavern Mid Roof"));
                tiles.Add(new Tile(texture, 24, true, false, "Door top"));
                tiles.Add(new Tile(texture, 25, true, false, "Door bottom"));
                tiles.Add(new Tile(texture, 26, true, true, "Glass"));

                //Blacksmith
                tiles.Add(new Tile(texture, 27, true, true, "Blacksmith Roof"));
                tiles.Add(new Tile(texture, 28, true, true, "Blacksmith mid Roof"));
                tiles.Add(new Tile(texture, 29, true, false, "Blacksmith door top"));
                tiles.Add(new Tile(texture, 30, true, false, "Blacksmith door bottom"));
                tiles.Add(new Tile(texture, 31, true, true, "Blacksmith sign part 1"));
                tiles.Add(new Tile(texture, 32, true, true, "Blacksmith sign part 2"));
                tiles.Add(new Tile(texture, 33, true, true, "Blacksmith sign part 3"));
                tiles.Add(new Tile(texture, 34, true, true, "Blacksmith sign part 5"));
                tiles.Add(new Tile(texture, 35, true, true, "Blacksmith sign part 4"));

                //Beach Theme
                tiles.Add(new Tile(texture, 36, false, false, "Sand"));
                tiles.Add(new Tile(texture, 37, false, true, "Water"));
                tiles.Add(new Tile(texture, 38, false, false, "Sand Water fusion"));
                tiles.Add(new Tile(texture, 39, false, true, "Sand Boulder"));

                //Dungeon Theme
                tiles.Add(new Tile(texture, 40, false, false, "stone"));
                tiles.Add(new Tile(texture, 41, false, true, "stone wall"));

                //Quest fountain (44 is default)
                //Ground level
                tiles.Add(new Tile(texture, 42 , true, true, "fountain bottom left"));
                tiles.Add(new Tile(texture, 43, true, true, "Fountain bottom left 2"));
                tiles.Add(new Tile(texture, 44 , true, true, "fountain bottom middle"));
                tiles.Add(new Tile(texture, 45, true, true, "fountain bottom right"));
                tiles.Add(new Tile(texture, 46, true, true, "fountain bottom right 2"));

                //Middle level
                tiles.Add(new Tile(texture, 47, true, true, "faountain middle left"));
                tiles.Add(new Tile(texture, 48, true, true, "fountain middle left 2"));
                tiles.Add(new Tile(texture, 49, true, true, "fountain middle middle"));
                tiles.Add(new Tile(texture, 50, true, true, "fountain middle right"));
                tiles.Add(new Tile(texture, 51, true, true, "fountain middle right 2"));

                //Top level
                tiles.Add(new Tile(texture, 52, true, true, "fountain top left"));
                tiles.Add(new Tile(texture, 53, true, true, "fountain top left 2"));
                tiles.Add(new Tile(texture, 54, true, true, "fountain top middle"));
                tiles.Add(new Tile(texture, 55, true, true, "fountain top right"));
                tiles.Add(new Tile(texture, 56, true, true, "fount top right 2"));

                //Key quest path
                tiles.Add(new Tile(texture, 57, true, false, "sand path"));


                //Clear the map names (these aren't really needed)
                mapNames.Clear();
                // The only list entry is "training.MAP", and nothing in this file reads mapNames.
                mapNames.Add("training.MAP");

                currentMap = Maps.Training;

                // This is always true right after the assignment, so Init always builds the
                // training map.
                if(currentMap == Maps.Training)
                {
                    GenerateTrainingMap();
                }

            // previousMap is set equal to currentMap so that the first Update does not regenerate
            // the training map that was just built.
            previousMap = currentMap;
        }

        /// <summary>
        /// Given a pixel convert it to the square that the pixel represents.
        /// </summary>
        /// <param name="pixelX"></param>
        /// <returns></returns>
        public static int GetSquareByPixelX(int pixelX)
        {
            // Integer division truncates toward zero. Pixel 35 gives square 2, but pixels -1
            // through -15 give square 0 as well, not -1.
            return pixelX / TileWidth;
        }

        /// <summary>
        /// Given a pixel convert it to the square that the pixel represents.
        /// </summary>
        /// <param name="pixelX"></param>
        /// <returns></returns>
        public static int GetSquareByPixelY(int pixelY)
        {
            return pixelY /TileHeight;
        }

        /// <summary>
        /// Used for enemy pathfinding to determine which square the enemy is on given their sprites coordinates. This uses a 32x32 scale, as the player
        /// is 32x32
        /// </summary>
        /// <param name="pixelX"></param>
        /// <returns></returns>
        public static int GetSquareByPixelXForEnemy(int pixelX)
        {
            return pixelX / Entity.Size;
        }

        /// <summary>
        /// Used for enemy pathfinding to determine which square the enemy is on given their sprites coordinates. This uses a 32x32 scale, as the player
        /// is 32x32
        /// </summary>
        /// <param name="pixelX"></param>
        /// <returns></returns>
        public static int GetSquareByPixelYForEnemy(int pixelY)
        {
            return pixelY / Entity.Size;
        }

        /// <summary>
        /// Given a pixel converts it to the x/y tile coordinates it's on
        /// </summary>
        /// <param name="pixelLocation"></param>
        /// <returns></returns>
        public static Vector2 GetSquareAtPixel(Vector2 pixelLocation)
        {
            // The float coordinates are truncated to int before the division.
            return new Vector2(GetSquareByPixelX((int)pixelLocation.X), GetSquareByPixelY((int)pixelLocation.Y));
        }

        /// <summary>
        /// For Enemies, converts a pixel to the x/y tile coordinates using a 32x32 scale instead of a 16x16 scale.
        /// </summary>
        /// <param name="pixelLocation"></param>
        /// <returns></returns>
        public static Vector2 GetSquareAtPixelForEnemy(Vector2 pixelLocation)
        {
            return new Vector2(GetSquareByPixelXForEnemy((int)pixelLocation.X), GetSquareByPixelYForEnemy((int)pixelLocation.Y));
        }

        /// <summary>
        /// Returns the pixel of the tiles center
        /// </summary>
        /// <param name="SquareX"></param>
        /// <param name="SquareY"></param>
        /// <returns></returns>
        public static Vector2 GetSquareCenter(int SquareX, int SquareY)
        {
            //Start from the pixel in the top left, then you add half a square width to get to the center
                //Width and height are both 16, thus they are both 8
            return new Vector2(SquareX * TileWidth + (TileWidth / 2), SquareY * TileHeight + (TileHeight / 2));
        }

        /// <summary>
        /// For enemies, returns the pixel of the tiles center when tile size is 32x32 like the max
        /// </summary>
        /// <param name="SquareX"></param>
        /// <param name="SquareY"></param>
        /// <returns></returns>
        public static Vector2 GetSquareCenterForEnemy(int SquareX, int SquareY)
        {
            //Start from the pixel in the top left, then you add half a square width to get to the center
            return new Vector2(SquareX * Entity.Size + (Entity.Size / 2), SquareY * Entity.Size + (Entity.Size / 2));
        }

        /// <summary>
        /// Function Overload
        /// </summary>
        /// <param name="square"></param>
        /// <returns></returns>
        public static Vector2 GetSquareCenter(Vector2 square)
        {
            return GetSquareCenter((int)square.X, (int)square.Y);
        }

        /// <summary>
        /// Function Overload
        /// </summary>
        /// <param name="square"></param>
        /// <returns></returns>
        public static Vector2 GetSquareCenterForEnemy(Vector2 square)
        {
            return GetSquareCenterForEnemy((int)square.X, (int)square.Y);
        }


        /// <summary>
        /// Gets the rectangle portion of the world at a particular square
        /// </summary>
        /// <param name="x">X tile coordinate</param>
        /// <param name="y">Y tile coordinate</param>
        /// <returns></returns>
        public static Rectangle SquareWorldRectangle(int x, int y)
        {
            // Square (3,2) maps to the world rectangle X=48, Y=32, 16 by 16.
            return new Rectangle(x * TileWidth, y * TileHeight, TileWidth, TileHeight);
        }

        /// <summary>
        /// Alternative usage that takes a vector2 instead of 2 ints
        /// </summary>
        public static Rectangle SquareWorldRectangle(Vector2 square)
        {
            return SquareWorldRectangle((int)square.X, (int)square.Y);
        }

        /// <summary>
        /// Gets the rectangle portion of the world at a particular square on the screen
        /// </summary>
        /// <param name="x">>X tile coordinate</param>
        /// <param name="y">y tile coordinate</param>
        /// <returns></returns>
        public static Rectangle SquareScreenRectangle(int x, int y)
        {
            // The camera converts world coordinates into screen coordinates, so the result moves
            // when Camera.Position changes.
            return Camera.Transform(SquareWorldRectangle(x, y));
        }

        /// <summary>
        /// Alternative that takes a vector2
        /// </summary>
        public static Rectangle SquareScreenRectangle(Vector2 square)
        {
            return SquareScreenRectangle((int)square.X, (int)square.Y);
        }

        /// <summary>
        /// Returns the tile number at a specific square coordinate
        /// </summary>
        /// <param name="x">x tile coordinate</param>
        /// <param name="y">y tile coordinate</param>
        /// <returns></returns>
        public static int GetTileAtSquare(int tileX, int tileY)
        {
            //Make sure tileX and tileY isn't out of bounds
            if (tileX >= 0 && tileX < MapWidth && tileY >= 0 && tileY < MapHeight)
            {
                return mapSquares[tileX, tileY];
            }

            return -1;
        }

        /// <summary>
        /// Sets a tile at a tiles square coordinates for a 2D Array
        /// </summary>
        /// <param name="x">X tile square coordinate</param>
        /// <param name="y">Y tile square coordinate</param>
        /// <param name="tile">The tile you are currently at</param>
        public static void SetTileAtSquare(int tileX, int tileY, int tile)
        {
            // Writes outside the 50x50 grid are silently dropped.
            if (tileX >= 0 && tileX < MapWidth && tileY >= 0 && tileY < MapHeight)
            {
                mapSquares[tileX, tileY] = tile;
            }
        }

        /// <summary>
        /// Returns a tile at a particular pixel coordinate
        /// </summary>
        /// <param name="pixelX"></param>
        /// <param name="pixelY"></param>
        /// <returns></returns>
        public static int GetTileAtPixel(int pixelX, int pixelY)
        {
            // Negative pixels down to -15 truncate to square 0, so they read the edge tile rather
            // than getting -1.
            return GetTileAtSquare(GetSquareByPixelX(pixelX), GetSquareByPixelY(pixelY));
        }

        /// <summary>
        /// Alternative that takes a Vector2
        /// </summary>
        public static int GetTileAtPixel(Vector2 pixelLocation)
        {
            return GetTileAtPixel((int)pixelLocation.X, (int)pixelLocation.Y);   
        }


        /// <summary>
        /// See if a square coordinate has a wall. Warning, tileX and tileY are the tileX/Y numbers not the pixels
        /// </summary>
        /// <param name="tileX"></param>
        /// <param name="tileY"></param>
        /// <returns></returns>
        public static bool isWallTile(int tileX, int tileY)
        {
            //If TileX or tileY are invalid make sure they're saved
            if (GetTileAtSquare(tileX, tileY) == -1)
            {
                // Squares off the map are not walls, so movement is never blocked at the grid edge
                // by this check.
                return false;
            }

            //Check to see if the Solid Property of the tile at the location the player is at
            //if true then it will act like a wall and stop the player from moving
            if (tiles[GetTileAtSquare(tileX, tileY)].isSolid)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Function Overload
        /// </summary>
        /// <param name="square"></param>
        /// <returns></returns>
        public static bool isWallTile(Vector2 square)
        {
            return isWallTile((int)square.X, (int)square.Y);
        }

        /// <summary>
        /// checks to see if its a tile check with a pixel
        /// </summary>
        /// <param name="pixelLocation"></param>
        /// <returns></returns>
        public static bool isWallTileByPixel(Vector2 pixelLocation)
        {
            return isWallTile(GetSquareByPixelX((int)pixelLocation.X), GetSquareByPixelY((int)pixelLocation.Y));
        }


        /// <summary>
        /// Draw the tiles that need to be drawn based off of which tiles the camera can actually see, 
        /// only those tiles need to be drawn. This function is far more effecient to what I was doing previously.
        /// </summary>
        /// <param name="spriteBatch"></param>
        public static void Draw(SpriteBatch spriteBatch)
        {
            // Only the columns from the camera's left edge through its right edge are visited. The
            // <= includes the partly visible last column.
            for (int x = GetSquareByPixelX((int)Camera.Position.X); x <= GetSquareByPixelX((int)Camera.Position.X + Camera.ViewPortWidth); x++)
            {

                for (int y = GetSquareByPixelY((int)Camera.Position.Y); y <= GetSquareByPixelY((int)Camera.Position.Y + Camera.ViewPortHeight); y++)
                {

                    // The bounds check keeps GetTileAtSquare from returning -1, which would throw
                    // when used to index tiles.
                    if (x >= 0 && y >= 0 && x < MapWidth && y < MapHeight)
                        spriteBatch.Draw(texture, SquareScreenRectangle(x, y), tiles[GetTileAtSquare(x, y)].rectangle,
                        Color.White);

                }
            }
        }

        /// <summary>
        /// Forces the Tilemap to draw.
        /// </summary>
        /// <param name="graphics"></param>
        public static void reDraw(GraphicsDevice graphics)
        {
            // A new SpriteBatch is created on every call and disposed when the call ends.
            using SpriteBatch spriteBatch = new SpriteBatch(graphics);
            for (int x = GetSquareByPixelX((int)Camera.Position.X); x <= GetSquareByPixelX((int)Camera.Position.X + Camera.ViewPortWidth); x++)
            {

                for (int y = GetSquareByPixelY((int)Camera.Position.Y); y <= GetSquareByPixelY((int)Camera.Position.Y + Camera.ViewPortHeight); y++)
                {

                    if (x >= 0 && y >= 0 && x < MapWidth && y < MapHeight)
                    {
                        // Begin and End wrap each tile separately, so this makes one batch per
                        // tile instead of one per frame.
                        spriteBatch.Begin();
                        spriteBatch.Draw(texture, SquareScreenRectangle(x, y), tiles[GetTileAtSquare(x, y)].rectangle,
                        Color.White);
                        spriteBatch.End();
                    }
                }
            }
        }

        /// <summary>
        /// Generates a new map when needed. Because the map stucture is so subtle it won't be using Tiled for generation,
        /// but instead it will generate with code.
        /// </summary>
        public static void Update()
        {
            //if current map is not the same as previous map and current map isn't another overworld, generate a new map
            if (currentMap != previousMap)
            {
                //Training map
                if (currentMap == Maps.Training)
                {
                    // The grid is cleared before generating, because the town generator skips
                    // tiles that are already special.
                    ClearMap();
                    Camera.Position = Vector2.Zero;
                    previousMap = Maps.Training;
                    GenerateTrainingMap();
                }

                //Town
                if (currentMap == Maps.Town)
                {
                    ClearMap();
                    Camera.Position = Vector2.Zero;
                    previousMap = Maps.Town;
                    GenerateTownMap();

                    //create town sheep
                    EnemyManager.GenerateTownSheep();
                }

                //Beach
                if (currentMap == Maps.Beach)
                {
                    ClearMap();
                    GenerateBeachMap();
                    previousMap = Maps.Beach;
                    Camera.Position = Vector2.Zero;

                    //Create ennemies
                    EnemyManager.GenerateBeachEnemies();
                }

                //dungeon
                if (currentMap == Maps.Dungeon)
                {
                    ClearMap();
                    GenerateDungeon();
                    previousMap = Maps.Dungeon;
                    Camera.Position = Vector2.Zero;

                    //Create ennemies
                    EnemyManager.GenerateDungeonBoss();
                }

            }
            
        }

        /// <summary>
        /// A method that checks the range of ints
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private static bool CheckTileRange(int x, int y, int min, int max)
        {
            // The test is an inclusive range, min through max. There is no bounds check, so x and
            // y must already be in range.
            for (int index = min; index <= max; index++)
            {
                if (mapSquares[x, y] == index)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the current Map
        /// Sets it to the default all the time
        /// </summary>
        public static void ClearMap()
        {
            for (int x = 0; x < MapWidth; x++)
            {
                for (int y = 0; y < MapHeight; y++)
                {
                    // Every square is reset to tile 0, which is not special, so the generators
                    // that test isSpecialTile overwrite each square.
                    mapSquares[x, y] = 0;
                }
            }
        }

        /// <summary>
        /// Procedural training map generation
        /// </summary>
        public static void GenerateTrainingMap()
        {
            // A tree is placed when rand.Next(0,300) is <= 1, so each eligible square has a 2/300
            // chance.
            int treeDensity = 1; //higher = more dense
            int treeCount = 10;

            int DEATH_GRASS = 0;
            int TOP_FENCE = 1;
            int SIDE_FENCE = 2;
            int BOTTOM_LEFT = 3;
            int BOTTOM_RIGHT = 4;
            int TOP_LEFT = 5;
            int TOP_RIGHT = 6;
            int TREE_STUMP_BOTTOM_LEFT = 7;
            int TREE_STUMP_BOTTOM_RIGHT = 8;
            int TREE_STUMP_TOP_LEFT = 9;
            int TREE_STUMP_TOP_RIGHT = 10;
            int currentTreeCount = 0;

            // skip marks the square below a new tree's top-left, which already holds the
            // bottom-left stump, so the next y iteration leaves it unchanged.
            bool skip = false;
            

            for (int x = 0; x < MapWidth; x++)
            {
                for (int y = 0; y < MapHeight; y++)
                {
                    // Row 16 becomes the sand path between the two side fences. It is tested
                    // first, so it overrides both the fence and the tree logic.
                    if (y == 16 && x != 0 && x != MapWidth - 1)
                    {
                        mapSquares[x, y] = 57;
                    }
                    else //created to skip iteration
                    if (skip)
                    {
                        skip = false;
                    }
                    else //Generate Map//
                        if (x == 0 && y == 0) //Upper Left Corner
                        {
                            mapSquares[x, y] = TOP_LEFT;
                        }
                        else if(x == MapWidth - 1 && y == 0) //Upper right corner
                        {
                            mapSquares[x, y] = TOP_RIGHT;
                        }
                        else if(x == 0 && y == MapHeight - 1) //Bottom left corner
                        {
                            mapSquares[x, y] = BOTTOM_LEFT;
                        }
                        else if(x == MapWidth - 1 && y== MapHeight - 1) //bottom right corner     
                        {
                            mapSquares[x, y] = BOTTOM_RIGHT;
                        }
                        else if(x == 0 || x == MapWidth - 1 && y != 0) //Fence side
                        {
                            mapSquares[x, y] = SIDE_FENCE;
                        }
                        else if(y == 0 || y == MapHeight - 1 && x != 0)
                        {
                            mapSquares[x, y] = TOP_FENCE;
                        }
                        else
                        {
                            //Check so that a tree has nothing but its needed "empty" space
                            if (x != 1 && y != 1 && x != MapWidth - 2 && y != MapHeight -2)
                            {
                                // This reads the square's current value, which is set by ClearMap
                                // or by an earlier write to a square ahead in the loop.
                                if(!tiles[GetTileAtSquare(x, y)].isSpecialTile)
                                {
                                    // The top-right stump is placed beside a top-left stump from
                                    // the previous column, which was visited in the earlier x
                                    // pass.
                                    if (mapSquares[x - 1, y] == TREE_STUMP_TOP_LEFT)
                                    {
                                        mapSquares[x, y] = TREE_STUMP_TOP_RIGHT;
                                        continue;
                                    }

                                    // The square under a top-right stump completes the 2x2 tree
                                    // with the bottom-right stump.
                                    if (mapSquares[x, y - 1] == TREE_STUMP_TOP_RIGHT)
                                    {
                                        mapSquares[x, y] = TREE_STUMP_BOTTOM_RIGHT;
                                        continue;
                                    }

                                    // BOTTOM_LEFT through TOP_RIGHT are the fence corner tiles, and
                                    // the extra margins keep the 2x2 tree inside the fence.
                                    if ((currentTreeCount < treeCount) && (!CheckTileRange(x, y, BOTTOM_LEFT, TOP_RIGHT) && x != 1 && y != 1 && x != MapWidth - 3 && y != MapHeight - 3) && rand.Next(0, 300) <= treeDensity &&
                                        (!CheckTileRange(x - 1, y, BOTTOM_LEFT, TOP_RIGHT)))
                                    {
                                        mapSquares[x, y] = TREE_STUMP_TOP_LEFT;
                                        // The bottom-left stump is written one row ahead, which
                                        // the skip flag then protects.
                                        mapSquares[x, y + 1] = TREE_STUMP_BOTTOM_LEFT;

                                        currentTreeCount++;

                                        skip = true;   
                                    }
                                    else
                                    {
                                        mapSquares[x, y] = DEATH_GRASS;
                                    }
                                }
                                else
                                {
                                    mapSquares[x, y] = DEATH_GRASS;
                                }
                            }
                        }
                }
            }

        }

        /// <summary>
        /// Town map generation
        /// </summary>
        public static void GenerateTownMap()
        {
            int NORMAL_GRASS = 11;
            int FENCE = 12;
            int FENCE_SIDE = 13;
            int TAVERN_ROOF = 22;
            int TAVERN_MID_ROOF = 23;
            int TAVERN_WALL = 20;
            int TAVERN_SIGN = 18;
            int TAVERN_WALL_SIDE = 19;
            int TAVERN_WALL_BOTTOM = 21;
            int TAVERN_DOOR_TOP = 24;
            int TAVERN_DOOR_BOTTOM = 25;
            int BLACKSMITH_ROOF = 27;
            int BLACKSMITH_MID_ROOF = 28;

            for (int x = 0; x < MapWidth; x++)
            {
                for (int y = 0; y < MapHeight; y++)
                {
                    // Special tiles already on the map are kept, so the town should be built on a
                    // cleared grid.
                    if (!tiles[GetTileAtSquare(x, y)].isSpecialTile)
                    {
                        if (x == 0 || x == MapWidth - 1)
                        {
                            mapSquares[x, y] = FENCE_SIDE;

                        }
                        else if (y == 0 || y == MapHeight - 1)
                        {
                            mapSquares[x, y] = FENCE;
                        }
                        else if (x > 0 && x <= 11 && y >= 2 && y <= 4)
                        {
                            mapSquares[x, y] = TAVERN_MID_ROOF;
                        }
                        else if (((x == 1 || x == 11 ) && y >= 5 && y <= 9))
                        {
                            mapSquares[x, y] = TAVERN_WALL_SIDE;
                        }

                        else if (x >= 4 && x <= 5 && (y >= 8 && y <= 9))
                        {
                            if (y == 8)
                            {
                                mapSquares[x, y] = TAVERN_DOOR_TOP;
                            }
                            if (y == 9)
                            {
                                mapSquares[x, y] = TAVERN_DOOR_BOTTOM;
                            }
                        }
                        else if (x == 6 && y == 8)
                        {
                            mapSquares[x, y] = TAVERN_SIGN;
                        }
                        else if(x >= 2 && x <= 21 && ((y >= 7 && y <= 9) || y == 5))
                        {
                            mapSquares[x, y] = TAVERN_WALL;
                        }

                        else if (((x == 1 || x == 11) && (y >= 5 && y <= 9)) || ((x == 12 || x == 22) && (y >= 5 && y <= 9)))
                        {
                            mapSquares[x, y] = TAVERN_WALL_SIDE;
                        }

                        else if ((x >= 12 && x <= 22) && y == 1)
                        {
                            mapSquares[x, y] = BLACKSMITH_ROOF;
                        }
                        else if ((x >= 12 && x <= 22) && (y >= 2 && y <= 4))
                        {
                            mapSquares[x, y] = BLACKSMITH_MID_ROOF;
                        }
                        else if (((x >= 2 && x <= 10) || (x >= 13 && x <= 21)) && y == 6)
                        {
                            mapSquares[x, y] = TAVERN_WALL_BOTTOM;
                        }
                        else if ( x >  0 && x <= 11 && y == 1)
                        {
                            mapSquares[x, y] = TAVERN_ROOF;
                        }
                        else if (x == 23 && y == 23)
                        {
                            mapSquares[x, y] = 52;
                            for(int index = 1; index < 5; index++)
                            {
                                mapSquares[x + index, y] = 52 + index;
                            }

                            mapSquares[x, y + 1] = 47;
                            for (int index = 1; index < 5; index++)
                            {
                                mapSquares[x + index, 24] = 47 + index;
                            }

                            mapSquares[x, y + 2] = 42;
                            for (int index = 1; index < 5; index++)
                            {
                                mapSquares[x + index, 25] = 42 + index;
                            }
                        }


                        
                        else
                        {
                            mapSquares[x, y] = NORMAL_GRASS;
                        }
                    }

                }
            }
        }

        //Currently not generating a map
        public void GenerateTavernMap()
        {

        }

        //Currently not generating a map
        public void GenerateBlacksmithMap()
        {

        }


        public static void GenerateBeachMap()
        {
            int SAND = 36;
            int BEACH = 38;
            int WATER = 37;
            int BOULDER = 39;

            for(int x = 0; x < MapWidth; x++)
            {
                for(int y = 0; y < MapHeight; y++)
                {
                    //water
                    if(x < 25)
                    {
                        mapSquares[x, y] = WATER;
                    }
                    //sand
                    else if(x == 25)
                    {
                        mapSquares[x, y] = BEACH;
                    }
                    else
                    {
                        mapSquares[x, y] = SAND;
                    }

                    //boulders around
                    if(x == MapWidth - 1 || (x >= 25 && y == MapHeight -1))
                    {
                        mapSquares[x, y] = BOULDER;
                    }
                }
            }
        }

        public static void GenerateDungeon()
        {
            int STONE = 40;
            int STONE_WALL = 41;

            for(int x = 0; x < MapWidth; x++)
            {
                for(int y = 0; y < MapHeight; y++)
                {
                    // Every edge square becomes a solid stone wall, and everything inside is stone
                    // floor.
                    if(x == 0 || x == MapWidth - 1)
                    {
                        mapSquares[x, y] = STONE_WALL;
                    }
                    else if(y == 0 || y == MapHeight - 1)
                    {
                        mapSquares[x, y] = STONE_WALL;
                    }
                    else
                    {
                        mapSquares[x, y] = STONE;
                    }
                }
            }
        }

    }
}
