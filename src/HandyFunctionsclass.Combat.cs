namespace WindowsApplication1
{
    public partial class HandyFunctionsclass
    {
        // The lowest action points of the unit's subformations, with notAir leaving out those of unit group 3
        // (Air, TempString 403); 0 when none is left.
        public int GetLowestAp(int unr, bool notAir)
        {
            int i;
            int lowest = -1;
            SFClass sf;
            for (i = 0; i < game.Data.UnitObj[unr].SFList.Length; i++)
            {
                sf = game.Data.UnitObj[unr].SFList[i];
                if (notAir & game.Data.SFTypeObj[sf.Type].UnitGroup == 3)
                    continue;
                if (lowest == -1 | sf.Ap < lowest)
                    lowest = sf.Ap;
            }
            if (lowest == -1)
                lowest = 0;
            return lowest;
        }
    }
}
