namespace WindowsApplication1
{
    public partial class EventRelatedClass
    {
        public GameClass game;
        // The scenario as it was before the first dissolution history, while GameSlot[6] < 1.
        public DataClass tempDissolutionData;

        public EventRelatedClass(GameClass tgame)
        {
            game = tgame;
            republicaObj = new RepublicaClass(tgame);
        }

        // The global ID of string list localId of library libName, -1 when there is none (every caller passes 0 for the last two).
        public int CheckStringlistID(string libName, int localId, int unused1 = 0, int unused2 = 0)
        {
            int lib = game.Data.FindLibrary(libName);
            for (int i = 0; i < game.Data.StringListObj.Length; i++)
            {
                if (game.Data.StringListObj[i].LibId == lib && game.Data.StringListObj[i].LocalId == localId)
                    return game.Data.StringListObj[i].ID;
            }
            return -1;
        }
    }
}
