using System;
using System.Linq;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class StoryTests
    {
        private static IOElementClass[] Story(GameClass game, int storyId, int instance1id, int instance2id = 0)
        {
            game.EventRelatedObj.ExecHardcodedStory_BasicStory(storyId, instance1id, instance2id);
            return game.EventRelatedObj.IOList.Take(game.EventRelatedObj.IOCounter + 1).ToArray();
        }

        private static IOElementClass[] Buttons(IOElementClass[] screen)
        {
            return screen.Where(e => e.Kind == "BUTTON" && e.Key == "CHOICE").ToArray();
        }

        private static StringListClass List(GameClass game, int localId)
        {
            return game.Data.StringListObj[game.HandyFunctionsObj.GetStringListByID(game.EventRelatedObj.CheckStringlistID("SE_Data", localId))];
        }

        [Fact]
        public void NationalStoryShowsAButtonWithItsIdAndTheCostOfEachChoice()
        {
            GameClass game = Scenario.Load();
            IOElementClass[] screen = Story(game, 1, 0);

            Assert.Equal(new[] { 101, 102, 0 }, Buttons(screen).Select(b => b.Value));
            Assert.Equal(new[] { "", "", "disabled" }, Buttons(screen).Select(b => b.Style));
            string[] texts = screen.Where(e => e.Kind == "TEXT").Select(e => e.Text).ToArray();
            Assert.Contains("Cost: 12 PP", texts);
            Assert.Contains("Cost: 5 PP, 300 Credits", texts);
            Assert.Contains("Cost: 60 PP", texts);
            Assert.Contains("Pass the law by decree.", texts);
            Assert.Contains(texts, t => t.EndsWith("vs. Diff=2d6 (avg 7)"));
        }

        [Fact]
        public void ChoiceIsEnabledOnlyWhenTheRegimeHasItsPoliticalPoints()
        {
            GameClass game = Scenario.Load();
            game.Data.RegimeObj[0].ResPts = 60;
            Assert.Equal(new[] { 101, 102, 103 }, Buttons(Story(game, 1, 0)).Select(b => b.Value));
            game.Data.RegimeObj[0].ResPts = 59;
            Assert.Equal("disabled", Buttons(Story(game, 1, 0))[2].Style);
        }

        [Fact]
        public void UnknownTargetRegimeMakesTheDecisionUnavailable()
        {
            IOElementClass[] screen = Story(Scenario.Load(), 3, 9, 1);

            Assert.Equal("This decision is no longer available.", screen.Last().Text);
            Assert.Empty(Buttons(screen));
        }

        [Fact]
        public void StoryWhoseColumn15Is0ShowsItsChoices()
        {
            GameClass game = Scenario.Load();
            Assert.Equal("0", List(game, 191).GetData(0, 4, 15));

            Assert.Equal(new[] { 401, 402 }, Buttons(Story(game, 4, 1)).Select(b => b.Value));
        }

        [Fact]
        public void WithPoliticsTheComputerFactionsDislikeAddsToThePPCost()
        {
            GameClass game = Scenario.Load();
            // ARBITER-9 likes word +60 and fist -60: choice 101 (fist +20, word -10) is -18 to it, a full 10 at compuLevel 2.
            IOElementClass[] screen = Story(game, 1, 0);
            Assert.Equal(12, screen.Single(e => e.Key == "PPCOST101").Value);
            Assert.Contains(screen, e => e.Text == "Cost: 12 PP");
            Assert.Equal(101, screen.Single(e => e.Key == "COMPUDEC").Value);
            // Story 3: it dislikes 301 by 12 (2 PP) and 302 by 6 (0 PP); COMPUDEC names the costliest.
            Assert.Equal(301, Story(game, 3, 2, 1).Single(e => e.Key == "COMPUDEC").Value);

            game.Data.GameSlot[5] = 0;
            screen = Story(game, 1, 0);
            Assert.DoesNotContain(screen, e => e.Key == "PPCOST101" || e.Key == "COMPUDEC");
            Assert.Contains(screen, e => e.Text == "Cost: 10 PP");
        }

        [Fact]
        public void LogicStringsCompareAssignAndRollWithinRange()
        {
            GameClass game = Scenario.Load();
            EventRelatedClass er = game.EventRelatedObj;
            int logic = List(game, 168).ID, temp = List(game, 169).ID;
            StringListClass regVars = List(game, 210);
            Random random = new Random(1);
            er.ExecSetLogic(logic, temp, "TARGETWAR = 1; CHARID=2; x=(regkey.fist+charstat.11)*2-1", 0, "");

            Assert.Equal("159", List(game, 169).GetData(0, "X", 1));
            Assert.Equal(1, er.CheckLogicStringStart(logic, temp, "ATWAR", 0, ref random));
            Assert.Equal(0, er.CheckLogicStringStart(logic, temp, "regkey.fist<>30", 0, ref random));
            Assert.Equal(1, er.CheckLogicStringStart(logic, temp, "TargetWar>=1", 0, ref random));

            for (int i = 0; i < 200; i++)
            {
                SimpleStringList changes = er.ExecSetLogicWithReturnList(logic, temp, "DIFF=dth(2,6);roll=chk(249,1,charid,2)+5;regkey.fist=DIFF", ref random);
                int diff = int.Parse(List(game, 169).GetData(0, "DIFF", 1));
                int roll = int.Parse(List(game, 169).GetData(0, "ROLL", 1));
                Assert.InRange(diff, 2, 12);
                Assert.InRange(roll, 1 + 50 + 5, 100 + 50 + 5);
                Assert.Equal("regkey.fist", changes.Id[0]);
                Assert.Equal(diff, changes.Weight[0]);
            }
            Assert.Equal("30", regVars.GetData2(0, 1, 1, "fist", 2));

            er.ExecSetLogic(logic, temp, "regkey.fist=regkey.fist+inv(regkey.fist,50)", 0, "");
            Assert.Equal("65", regVars.GetData2(0, 1, 1, "fist", 2));
        }
    }
}
