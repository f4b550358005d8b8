namespace WindowsApplication1
{
    public class LandscapeTypeClass
    {
        public string Name = "";
        // Modifier in % of the attack values of unit group g (0..19) fighting on this landscape.
        public int[] CombatMod = new int[20];
    }
}
