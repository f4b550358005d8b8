namespace WindowsApplication1
{
    public partial class HandyFunctionsclass
    {
        public GameClass game;

        public HandyFunctionsclass(GameClass tgame)
        {
            game = tgame;
        }

        // The index in Data.StringListObj of the list with this global ID, -1 when missing.
        public int GetStringListByID(int id)
        {
            for (int i = 0; i < game.Data.StringListObj.Length; i++)
            {
                if (game.Data.StringListObj[i].ID == id)
                    return i;
            }
            return -1;
        }

        public int GetRegimeByID(int id)
        {
            for (int i = 0; i < game.Data.RegimeObj.Length; i++)
            {
                if (game.Data.RegimeObj[i].id == id)
                    return i;
            }
            return -1;
        }

        public int GetHistoricalUnitByID(int id)
        {
            for (int i = 0; i < game.Data.HistoricalUnitObj.Length; i++)
            {
                if (game.Data.HistoricalUnitObj[i].ID == id)
                    return i;
            }
            return -1;
        }

        // The unit that carries historical unit historical, -1 when none.
        public int GetUnitByHistorical(int historical)
        {
            if (historical == -1)
                return -1;
            for (int i = 0; i < game.Data.UnitObj.Length; i++)
            {
                if (game.Data.UnitObj[i].Historical == historical)
                    return i;
            }
            return -1;
        }
    }
}
