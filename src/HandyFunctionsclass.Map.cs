namespace WindowsApplication1
{
    public partial class HandyFunctionsclass
    {
        // The hex next to (x, y) of map in direction facing: 1 north, 2 north-east, 3 south-east, 4 south, 5 south-west,
        // 6 north-west. Columns are offset: odd columns (x) sit half a hex lower than even ones. onmap is false off the map.
        public Coordinate HexNeighbour(int x, int y, int map, int facing)
        {
            Coordinate neighbour = default(Coordinate);
            int odd = x % 2;
            neighbour.x = x;
            neighbour.y = y;
            if (facing == 1)
                neighbour.y = y - 1;
            if (facing == 4)
                neighbour.y = y + 1;
            if (facing == 2 || facing == 3)
                neighbour.x = x + 1;
            if (facing == 5 || facing == 6)
                neighbour.x = x - 1;
            if (facing == 2 || facing == 6)
                neighbour.y = y - 1 + odd;
            if (facing == 3 || facing == 5)
                neighbour.y = y + odd;
            neighbour.onmap = neighbour.x >= 0 && neighbour.y >= 0 && neighbour.x <= game.Data.MapObj[map].MapWidth && neighbour.y <= game.Data.MapObj[map].MapHeight;
            return neighbour;
        }
    }
}
