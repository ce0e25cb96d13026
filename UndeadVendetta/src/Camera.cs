using Microsoft.Xna.Framework;

namespace UndeadVendetta
{
    /// <summary>
    /// The part of the world that is on the screen, kept inside the map.
    /// </summary>
    public static class Camera
    {
        public const int ViewPortWidth = 800;
        public const int ViewPortHeight = 600;

        static Vector2 position = Vector2.Zero;

        /// <summary>
        /// The world pixel at the top left of the screen
        /// </summary>
        public static Vector2 Position
        {
            get { return position; }
            set
            {
                position = new Vector2(
                    MathHelper.Clamp(value.X, 0, TileMap.MapWidth * TileMap.TileWidth - ViewPortWidth),
                    MathHelper.Clamp(value.Y, 0, TileMap.MapHeight * TileMap.TileHeight - ViewPortHeight));
            }
        }

        /// <summary>
        /// Converts a rectangle from world coordinates into screen coordinates
        /// </summary>
        public static Rectangle Transform(Rectangle worldRectangle)
        {
            return new Rectangle(worldRectangle.X - (int)position.X, worldRectangle.Y - (int)position.Y,
                worldRectangle.Width, worldRectangle.Height);
        }
    }
}
