namespace WindowsApplication1
{
    public struct Coordinate
    {
        public int x;
        public int y;
        public bool onmap;
    }
}
