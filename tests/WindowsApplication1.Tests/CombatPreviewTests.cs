using Newtonsoft.Json;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class CombatPreviewTests
    {
        // Selects the units as the start does: order type, units, the first unit's hex.
        private static GameClass Select(int orderType, params int[] units)
        {
            GameClass game = Scenario.Load();
            game.EditObj.OrderType = orderType;
            foreach (int unr in units)
                game.EditObj.TempUnitList.add(unr);
            game.SelectX = game.Data.UnitObj[units[0]].X;
            game.SelectY = game.Data.UnitObj[units[0]].Y;
            return game;
        }

        private static int Row(SimpleStringList rows, string idStart, int side)
        {
            for (int i = 0; i <= rows.Counter; i++)
            {
                if (rows.Id[i].StartsWith(idStart) && (side == -1 || rows.Data3[i] == side))
                    return i;
            }
            return -1;
        }

        [Fact]
        public void CombatPreviewStatsFightsTwoHexesAgainstTheDefendedHex()
        {
            GameClass game = Select(1, 0, 1);
            string data = JsonConvert.SerializeObject(game.Data);

            SimpleStringList rows = game.HandyFunctionsObj.CombatPreviewStats(5, 4);

            Assert.True(rows.Data2[Row(rows, "Concentric", 1)] > 0);
            Assert.True(rows.Data2[Row(rows, "Landscape modifier of Offensive", 1)] < 0);
            Assert.True(rows.Data2[Row(rows, "Entrenchment modifier of Defensive Hitpoints#", 0)] > 0);
            Assert.True(rows.Data2[Row(rows, "Readiness modifier on Hitpoints", 0)] < 0);
            Assert.True(rows.Weight[Row(rows, "killedDef", -1)] + rows.Weight[Row(rows, "killedAtt", -1)] > 0);
            Assert.True(rows.Data2[Row(rows, "Offensive Power", 1)] > 0);
            Assert.True(rows.Data2[Row(rows, "Defensive Power", 0)] > 0);
            Assert.Null(game.TempCombat);
            Assert.Equal(data, JsonConvert.SerializeObject(game.Data));
        }

        [Fact]
        public void CombatPreviewStatsV2CountsSevenBattlesEachOnce()
        {
            GameClass game = Select(1, 0, 1);
            string data = JsonConvert.SerializeObject(game.Data);

            SimpleStringList rows = game.HandyFunctionsObj.CombatPreviewStats_v2(5, 4);

            Assert.Equal(7, rows.Data2[Row(rows, "total battles", 0)]);
            int failures = rows.Data2[Row(rows, "failures", 0)];
            int standoffs = rows.Data2[Row(rows, "standoffs", 0)];
            int successes = rows.Data2[Row(rows, "succeses", 0)];
            Assert.Equal(7, failures + standoffs + successes);
            Assert.True(successes > 0 && failures > 0);
            Assert.Equal(100, game.EditObj.combatSim_percentageMod);
            Assert.Equal(data, JsonConvert.SerializeObject(game.Data));
        }

        [Fact]
        public void LandscapeRowShowsTheTargetHexLandscapeModifier()
        {
            GameClass game = Select(1, 1);
            int landscape = game.Data.MapObj[0].HexObj[5, 4].LandscapeType;
            game.Data.LandscapeTypeObj[landscape].CombatMod[0] = -17;

            SimpleStringList rows = game.HandyFunctionsObj.CombatPreviewStats(5, 4);

            int row = Row(rows, "Landscape modifier of Offensive", 1);
            Assert.Equal(-17, rows.Data2[row]);
            Assert.Contains("'" + game.Data.LandscapeTypeObj[landscape].Name + "'", rows.Id[row]);
        }

        [Fact]
        public void EmptySelectionGivesAnEmptyList()
        {
            GameClass game = Scenario.Load();

            Assert.Equal(-1, game.HandyFunctionsObj.CombatPreviewStats(5, 4).Counter);
            Assert.Equal(-1, game.HandyFunctionsObj.CombatPreviewStats_v2(5, 4).Counter);
        }

        [Fact]
        public void RangedOrderFightsOneBattleWithoutReturnFire()
        {
            GameClass game = Select(11, 2);

            SimpleStringList rows = game.HandyFunctionsObj.CombatPreviewStats_v2(5, 4);

            Assert.Equal(1, rows.Data2[Row(rows, "total battles", 0)]);
            Assert.Equal(0, rows.Weight[Row(rows, "killedAtt", -1)]);
            Assert.Equal(0, rows.Data2[Row(rows, "Defensive Power", 0)]);
            Assert.True(rows.Data2[Row(rows, "Offensive Power", 1)] > 0);
        }

        [Fact]
        public void SelectionIsHandedBackInItsFirstOrder()
        {
            GameClass game = Select(1, 1, 0);
            game.EditObj.TempUnitList.data[0] = 7;

            game.HandyFunctionsObj.CombatPreviewStats(5, 4);
            game.HandyFunctionsObj.CombatPreviewStats_v2(5, 4);

            Assert.Equal(1, game.EditObj.TempUnitList.counter);
            Assert.Equal(new[] { 1, 0 }, new[] { game.EditObj.TempUnitList.unr[0], game.EditObj.TempUnitList.unr[1] });
            Assert.Equal(7, game.EditObj.TempUnitList.data[0]);
        }

        [Fact]
        public void ListsAddReplaceAndSortAsThePreviewsUseThem()
        {
            SimpleList list = new SimpleList();
            list.Add(4, 0, 0, 0, 0, 0, 0, false, false);
            list.AddWeight(4, 30, 0, 0, 0, 0, 0, true, false, false);
            list.AddWeight(4, -10, 0, 0, 0, 0, 0, true, false, false);
            list.AddData(4, 1, 5);
            list.AddWeight(6, 3, 0, 0, 0, 0, 0, true, false, false);
            Assert.Equal(1, list.Counter);
            Assert.Equal(0, list.FindNr(4, -1, -1, -1, -1, -1));
            Assert.Equal(new[] { 20, 5 }, new[] { list.Weight[0], list.Data1[0] });
            Assert.Equal(-1, list.FindNr(5, -1, -1, -1, -1, -1));

            SimpleStringList rows = new SimpleStringList();
            rows.Add("b#x", 1, 7, 1, 0, 1, 0, true, false);
            rows.Add("a#x", 1, 3, 2, 0, 1, 0, true, false);
            rows.Add("b#x", 1, 7, 9, 0, 1, 0, true, false);
            rows.Add("c", 1, 3, 4, 0, 1, 0, false, false);
            rows.Add("c", 1, 3, 5, 0, 1, 0, false, false);
            for (int i = 0; i <= rows.Counter; i++)
                rows.Weight[i] = rows.Data1[i];
            rows.Sort();
            Assert.Equal(3, rows.Counter);
            Assert.Equal(new[] { "a#x", "c", "c", "b#x" }, new[] { rows.Id[0], rows.Id[1], rows.Id[2], rows.Id[3] });
            Assert.Equal(new[] { 2, 4, 5, 9 }, new[] { rows.Data2[0], rows.Data2[1], rows.Data2[2], rows.Data2[3] });
        }
    }
}
