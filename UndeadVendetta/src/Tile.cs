using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UndeadVendetta
{
    /// <summary>
    /// One kind of tile: its square in the tile texture, and whether it is special (trees, doors,
    /// path, fountain) or solid (fences, water, walls).
    /// </summary>
    public class Tile
    {
        public Rectangle rectangle;        //The tile's source square in the texture
        public bool isSpecialTile;
        public bool isSolid;

        public Tile(Texture2D texture, int tileNumber, bool isSpecialTile, bool isSolid, string name)
        {
            // Tile N is the square at x = N * TileWidth in the single row of the texture
            rectangle = new Rectangle(tileNumber * TileMap.TileWidth, 0, TileMap.TileWidth, TileMap.TileHeight);
            this.isSpecialTile = isSpecialTile;
            this.isSolid = isSolid;
        }
    }
}
