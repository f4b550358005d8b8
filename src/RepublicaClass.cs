using System;
using Microsoft.VisualBasic;

namespace WindowsApplication1
{
    // The computer faction of a republic: a character with role 21 (list SE_Data 196) whose dislike of a decision costs
    // extra Political Points, by the playing regime's variable "compuLevel" (list 210), and who speaks in computations.
    public class RepublicaClass
    {
        public GameClass game;

        public RepublicaClass(GameClass tgame)
        {
            game = tgame;
        }

        // The extra PP of a decision that the computer dislikes by dislike (< 0): compuLevel PP for each full 10 points.
        public int CheckCompuExtraPPCost(int dislike)
        {
            if (dislike >= 0)
                return 0;
            int vars = game.HandyFunctionsObj.GetStringListByID(game.EventRelatedObj.CheckStringlistID("SE_Data", 210, 0, 0));
            int level = (int)Math.Round(Conversion.Val(game.Data.StringListObj[vars].GetData2(0, game.Data.RegimeObj[game.Data.Turn].id, 1, "compuLevel", 2)));
            return -dislike / 10 * level;
        }

        public string CompuGivesFavorableAdviseString(string text, int storyId, int choiceId)
        {
            return "COMPUTATION " + storyId.ToString() + "." + choiceId.ToString() + ": FAVOURABLE. " + text;
        }

        public string CompuGivesNegativeAdviseString(string text, int rel, int storyId, int choiceId)
        {
            return text + "COMPUTATION " + storyId.ToString() + "." + choiceId.ToString() + ": UNFAVOURABLE, RELATION " + rel.ToString() + ".";
        }
    }
}
