namespace WindowsApplication1
{
    // A subformation type. The attack and hit point arrays are indexed by the opponent's unit group (0..19).
    public class SFTypeClass
    {
        public string Name = "";
        public int[] SFTypeVar = new int[100];
        // Index 0..19 into the opponents' attack and hit point arrays; Data.TempString[400 + UnitGroup] is its name.
        public int UnitGroup;
        public int Attacks;
        public int ArtRange;
        public int[] AttackPower = new int[20];
        public int[] AttackPowerDef = new int[20];
        public int[] HitPoints = new int[20];
        public int[] HitPointsDef = new int[20];
    }
}
