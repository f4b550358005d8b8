using System.CodeDom;
using System.Windows.Forms;
using WindowsApplication1;
using System.Security.Permissions;
using ICSharpCode.SharpZipLib.Zip;
using irrKlang;

namespace WindowsApplication1
{
    public partial class HandyFunctionsclass
    {
        public int GetSFTypeProdCostScore(int typ)
        { //I8=((J8+K8)+((L8*2)+(M8*4))+(N8*8)+(O8*6)+(P8*2))
            int score = 0;
            score += game.Data.SFTypeObj[typ].SFTypeVar[61];
            score += game.Data.SFTypeObj[typ].SFTypeVar[62];
            score += game.Data.SFTypeObj[typ].SFTypeVar[63] * 2;
            score += game.Data.SFTypeObj[typ].SFTypeVar[64] * 4;
            score += game.Data.SFTypeObj[typ].SFTypeVar[65] * 8;
            score += game.Data.SFTypeObj[typ].SFTypeVar[66] * 6;
            score += game.Data.SFTypeObj[typ].SFTypeVar[67] * 2;
            return score;
        }
        public string GetSFTypeProdCostScoreString(int typ)
        {
           return GetSFTypeProdCostScore(typ).ToString();
        }

    }
}
