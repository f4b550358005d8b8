using System.Linq;
using System.Threading.Tasks;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class DissolutionTests
    {
        private static StringListClass List(GameClass game, int localId)
        {
            return game.Data.StringListObj[game.HandyFunctionsObj.GetStringListByID(game.EventRelatedObj.CheckStringlistID("SE_Data", localId))];
        }

        private static void Run(GameClass game, string libname = "SE_Data")
        {
            game.EventRelatedObj.ExecMakeDissolutionHistory(libname, "SE_Data", "SE_Data", 0, "x");
        }

        private static int Val(StringListClass list, int row, int col)
        {
            return (int)Conversion.Val(list.Data[row, col]);
        }

        [Fact]
        public void RunWritesDecadesEventsAndZonePopulations()
        {
            GameClass game = Scenario.Load();
            int start = (int)Conversion.Val(List(game, 86).GetData(0, 69, 2));
            int decades = ((int)Conversion.Val(List(game, 86).GetData(0, 70, 2)) - start) / 10;
            StringListClass work = List(game, 132);
            int pop = 0;
            for (int row = 1; row <= work.Length; row++)
                pop += Val(work, row, 2) + Val(work, row, 3) + Val(work, row, 4);

            Run(game);

            StringListClass history = List(game, 134);
            StringListClass zones = List(game, 123);
            work = List(game, 132);
            Assert.Equal((start + 10).ToString(), history.Data[0, 0]);
            Assert.Equal(".............Pop=" + pop * 10 + "K. TechBase=100%, TradeBase=100%, Warfare=0%", history.Data[0, 1]);
            string[] types = Enumerable.Range(0, history.Length + 1).Select(row => history.Data[row, 2]).ToArray();
            Assert.Equal(decades, types.Count(t => t == "2"));
            Assert.Equal(decades, types.Count(t => t == "3"));
            Assert.Contains("1", types);
            Assert.DoesNotContain(Enumerable.Range(0, history.Length + 1), row => history.Data[row, 1].Contains("<zones>"));
            // Glass Desert (population 1, no neighbours) is below every loss threshold; Ash Wastes is inactive.
            Assert.Equal("100", zones.GetData(0, 4, 4));
            Assert.Equal("0", zones.GetData(0, 5, 4));
            Assert.True(work.FindValue(0, 5));
            // Zones hit after the collapse are revived until they hold 100 on average.
            int hit = 0, hitPop = 0;
            for (int row = 1; row <= work.Length; row++)
            {
                if (Val(work, row, 9) + Val(work, row, 10) + Val(work, row, 19) + Val(work, row, 20) > 0)
                {
                    hit++;
                    hitPop += (int)Conversion.Val(zones.GetData(0, Val(work, row, 0), 4));
                }
            }
            Assert.True(hitPop >= 100 * hit);
            // Colony hexes up to 3000 are marked as originalLandscape 33.
            string name = "originalLandscape";
            int orig = game.Data.FindLibVar(ref name, "SE_Data");
            Assert.Equal(33, game.Data.MapObj[0].HexObj[1, 1].GetHexLibVarValue(orig));
            Assert.Equal(0, game.Data.MapObj[0].HexObj[6, 5].GetHexLibVarValue(orig));
        }

        [Fact]
        public void BreachDeathsAreScaledDownWhenTheTechBaseIsSlightlyShort()
        {
            GameClass game = Scenario.Load();
            // One decade without events; its tech base 95 is 1.5 short of the 110 that collapse growth -3 asks for.
            List(game, 86).SetData(0, 70, 2, 2110, false);
            List(game, 86).SetData(0, 65, 2, -3, false);

            Run(game);

            // Varan Basin: 840 * 8% = 67 breach deaths, a third of them when 2 short (1.5 rounded).
            Assert.Equal(22, Val(List(game, 132), 1, 17));
        }

        [Fact]
        public void SmallZoneRegrowsAfterTheCollapseBelowWhatItsLandSupports()
        {
            GameClass game = Scenario.Load();
            // Twenty decades bring tech and trade base to 0 at the latest; Glass Desert (population 1) gets vegetation to live on.
            List(game, 86).SetData(0, 70, 2, 2300, false);
            for (int x = 10; x <= 11; x++)
            {
                for (int y = 6; y <= 9; y++)
                    game.Data.MapObj[0].HexObj[x, y].SetHexLibVarValue(0, 6);
            }

            Run(game);

            Assert.True(Conversion.Val(List(game, 123).GetData(0, 4, 4)) > 100);
        }

        [Fact]
        public async Task ZonesOfLandscape44ThatNoneCanReviveEndTheRun()
        {
            GameClass game = Scenario.Load();
            // After the collapse the only event kills every zone above 5; no zone can be revived on landscape 44.
            List(game, 86).SetData(0, 70, 2, 2350, false);
            StringListClass events = List(game, 133);
            for (int row = 0; row <= events.Length; row++)
                events.Data[row, 13] = "0";
            // Mirror failure: popLoss 100 in all zones (zonePercent 0), base chance 1000, years 0-1000, tech base 0 only.
            foreach (int[] cell in new[] { new[] { 4, 100 }, new[] { 13, 1000 }, new[] { 14, 0 }, new[] { 17, 1000 }, new[] { 19, 0 } })
                events.Data[0, cell[0]] = cell[1].ToString();
            foreach (HexClass hex in game.Data.MapObj[0].HexObj)
                hex.LandscapeType = 44;

            Task run = Task.Run(() => Run(game));
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(60000)));
            Assert.Equal("0", List(game, 123).GetData(0, 1, 4));
            Assert.Equal("100", List(game, 123).GetData(0, 4, 4));
        }

        [Fact]
        public void UnknownLibnameWritesNothing()
        {
            GameClass game = Scenario.Load();
            string before = JsonConvert.SerializeObject(game.Data);

            Run(game, "SE_Nowhere");

            Assert.Equal(before, JsonConvert.SerializeObject(game.Data));
        }

        [Fact]
        public void SecondRunStartsFromTheDataBeforeTheFirstWhileGameSlot6IsBelow1()
        {
            GameClass game = Scenario.Load();
            Run(game);
            string firstPop = List(game, 134).Data[0, 1];

            List(game, 132).Data[1, 4] = "5000";
            Run(game);
            Assert.Equal(firstPop, List(game, 134).Data[0, 1]);

            game.Data.GameSlot[6] = 1;
            List(game, 132).Data[1, 4] = "5000";
            Run(game);
            Assert.NotEqual(firstPop, List(game, 134).Data[0, 1]);
            Assert.Null(game.EventRelatedObj.tempDissolutionData);
        }

        [Fact]
        public void AverageValuesForAnyRegimeAveragesTheHexesWithinRange()
        {
            GameClass game = Scenario.Load();
            DC2AIClass ai = game.DC2AIObj;
            ai.map = game.Data.MapObj[0];
            ai.SetTempHexNeighbours();
            AIMatrix matrix = new AIMatrix(ref ai);
            matrix.Value[5, 5] = 700;
            matrix.Value[0, 0] = 300;

            AIMatrix one = matrix.AverageValuesForAnyRegime(1, false, false);
            AIMatrix two = matrix.AverageValuesForAnyRegime(2, false, false);

            Assert.Equal(100, one.Value[5, 5]);
            Assert.Equal(100, one.Value[5, 4]);
            Assert.Equal(0, one.Value[5, 3]);
            Assert.Equal(37, two.Value[5, 3]);
            // The corner holds itself and two neighbours on the map.
            Assert.Equal(100, one.Value[0, 0]);
            Assert.Equal(700, matrix.Value[5, 5]);
        }

        [Fact]
        public void HexNeighbourIsOffTheMapAtItsEdgesAndLeadsBackByTheOppositeFacing()
        {
            HandyFunctionsclass hf = Scenario.Load().HandyFunctionsObj;

            Assert.False(hf.HexNeighbour(0, 0, 0, 1).onmap);
            Assert.False(hf.HexNeighbour(0, 5, 0, 6).onmap);
            Assert.False(hf.HexNeighbour(11, 4, 0, 2).onmap);
            Assert.False(hf.HexNeighbour(11, 9, 0, 4).onmap);
            Assert.False(hf.HexNeighbour(9, 9, 0, 3).onmap);
            Coordinate c = hf.HexNeighbour(10, 9, 0, 3);
            Assert.True(c.onmap && c.x == 11 && c.y == 9);
            for (int x = 0; x <= 11; x++)
            {
                for (int y = 0; y <= 9; y++)
                {
                    for (int facing = 1; facing <= 6; facing++)
                    {
                        c = hf.HexNeighbour(x, y, 0, facing);
                        if (c.onmap)
                        {
                            Coordinate back = hf.HexNeighbour(c.x, c.y, 0, (facing + 2) % 6 + 1);
                            Assert.True(back.onmap && back.x == x && back.y == y);
                        }
                    }
                }
            }
        }
    }
}
