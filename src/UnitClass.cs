namespace WindowsApplication1
{
    public class UnitClass
    {
        public string Name = "";
        public int X;
        public int Y;
        public int Regime;
        // Number in Data.HistoricalUnitObj, -1 when none.
        public int Historical = -1;
        public SFClass[] SFList = new SFClass[0];
    }
}
