namespace WindowsApplication1
{
    // What the player has selected and is editing.
    public class EditClass
    {
        public UnitList TempUnitList = new UnitList();
        public int OrderType;
        public int combatSim_percentageMod = 100;
        public string se1_skillRollTempText = "";
    }
}
