namespace WindowsApplication1
{
    public class RegimeClass
    {
        public int id;
        public string Name = "";
        // Relation with each other regime, by regime number.
        public int[] RegimeRel = new int[0];
        public int ResPts;
        public string SymbolSpriteName = "";
    }
}
