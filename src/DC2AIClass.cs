namespace WindowsApplication1
{
    // The computer player's helper: the map it works on and each hex's neighbours.
    public class DC2AIClass
    {
        public GameClass game;
        public MapClass map;
        // TempHexNeighbour[x, y, facing 1..6]: the neighbours of each hex of map, set by SetTempHexNeighbours.
        public Coordinate[,,] TempHexNeighbour;

        public DC2AIClass(GameClass tgame)
        {
            game = tgame;
        }

        public void SetTempHexNeighbours()
        {
            TempHexNeighbour = new Coordinate[map.MapWidth + 1, map.MapHeight + 1, 7];
            for (int x = 0; x <= map.MapWidth; x++)
            {
                for (int y = 0; y <= map.MapHeight; y++)
                {
                    for (int facing = 1; facing <= 6; facing++)
                        TempHexNeighbour[x, y, facing] = game.HandyFunctionsObj.HexNeighbour(x, y, 0, facing);
                }
            }
        }
    }
}
