namespace WindowsApplication1
{
    // MapWidth and MapHeight are the highest x and y.
    public class MapClass
    {
        public int MapWidth;
        public int MapHeight;
        public HexClass[,] HexObj;
    }
}
