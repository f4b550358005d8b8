namespace WindowsApplication1
{
    // A subformation of a unit: Qty individuals of SFTypeObj[Type]. Readiness and Experience 0..100,
    // Entrenchment in %, Ap the action points left.
    public class SFClass
    {
        public int Type;
        public int Qty;
        public int Readiness;
        public int Experience;
        public int Entrenchment;
        public int Ap;
    }
}
