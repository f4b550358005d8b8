using Microsoft.VisualBasic;

namespace WindowsApplication1
{
    public partial class EventRelatedClass
    {
        // Whether the scenario plays with navies: key 50 ("navy") of the planet features list (SE_Data, 156), column 2 > 0.
        public bool Helper_NavyEnabled()
        {
            int features = game.HandyFunctionsObj.GetStringListByID(CheckStringlistID("SE_Data", 156));
            return Conversion.Val(game.Data.StringListObj[features].GetData(0, 50, 2)) > 0;
        }
    }
}
