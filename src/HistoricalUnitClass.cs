namespace WindowsApplication1
{
    public class HistoricalUnitClass
    {
        public int ID;
    }
}
