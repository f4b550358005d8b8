using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class ProdCostTests
    {
        [Fact]
        public void ScoreWeighsVars61To67AsTheSpreadsheetFormula()
        {
            GameClass game = Scenario.Load();
            int[] v = game.Data.SFTypeObj[2].SFTypeVar;
            int expected = v[61] + v[62] + v[63] * 2 + v[64] * 4 + v[65] * 8 + v[66] * 6 + v[67] * 2;

            Assert.True(expected > 0);
            Assert.Equal(expected, game.HandyFunctionsObj.GetSFTypeProdCostScore(2));
            Assert.Equal(expected.ToString(), game.HandyFunctionsObj.GetSFTypeProdCostScoreString(2));
        }
    }
}
