using System;
using System.IO;
using Newtonsoft.Json;

namespace WindowsApplication1
{
    // The start: WindowsApplication1.exe <scenario.json> <command> <args...>
    public static class Program
    {
        private const string Usage =
            "usage: WindowsApplication1.exe <scenario.json> <command> <args...>\n" +
            "  prodcost <sftype>\n" +
            "  preview <x> <y> <ordertype> <unit>...\n" +
            "  preview2 <x> <y> <ordertype> <unit>...\n" +
            "  dissolution <libname> <dataLib> <linguisticLib> <dat4> <datastring>\n" +
            "  story <storyId> <instance1id> <instance2id>";

        // Loads the scenario and creates the game with the objects it holds.
        public static GameClass LoadGame(string scenarioPath)
        {
            return new GameClass(JsonConvert.DeserializeObject<DataClass>(File.ReadAllText(scenarioPath)));
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2 || !File.Exists(args[0]))
                return Fail();
            GameClass game = LoadGame(args[0]);
            switch (args[1])
            {
                case "prodcost":
                    if (args.Length < 3)
                        return Fail();
                    int typ = int.Parse(args[2]);
                    Console.WriteLine(game.Data.SFTypeObj[typ].Name);
                    Console.WriteLine("GetSFTypeProdCostScore: " + game.HandyFunctionsObj.GetSFTypeProdCostScore(typ));
                    Console.WriteLine("GetSFTypeProdCostScoreString: " + game.HandyFunctionsObj.GetSFTypeProdCostScoreString(typ));
                    return 0;
                case "preview":
                case "preview2":
                    if (args.Length < 5)
                        return Fail();
                    for (int i = 5; i < args.Length; i++)
                        game.EditObj.TempUnitList.add(int.Parse(args[i]));
                    game.EditObj.OrderType = int.Parse(args[4]);
                    if (game.EditObj.TempUnitList.counter > -1)
                    {
                        game.SelectX = game.Data.UnitObj[game.EditObj.TempUnitList.unr[0]].X;
                        game.SelectY = game.Data.UnitObj[game.EditObj.TempUnitList.unr[0]].Y;
                    }
                    SimpleStringList rows = args[1] == "preview"
                        ? game.HandyFunctionsObj.CombatPreviewStats(int.Parse(args[2]), int.Parse(args[3]))
                        : game.HandyFunctionsObj.CombatPreviewStats_v2(int.Parse(args[2]), int.Parse(args[3]));
                    Console.WriteLine("Id | Weight | Data1 | Data2 | Data3 | Data4 | Data5");
                    for (int i = 0; i <= rows.Counter; i++)
                        Console.WriteLine(rows.Id[i].Split('#')[0].Trim() + " | " + rows.Weight[i] + " | " + rows.Data1[i] + " | " + rows.Data2[i] +
                                          " | " + rows.Data3[i] + " | " + rows.Data4[i] + " | " + rows.Data5[i]);
                    return 0;
                case "dissolution":
                    if (args.Length < 7)
                        return Fail();
                    game.EventRelatedObj.ExecMakeDissolutionHistory(args[2], args[3], args[4], int.Parse(args[5]), args[6]);
                    PrintList(game, "History", args[2], 134);
                    PrintList(game, "Zones", args[3], 123);
                    PrintList(game, "Zone results", args[2], 132);
                    return 0;
                case "story":
                    if (args.Length < 5)
                        return Fail();
                    game.EventRelatedObj.ExecHardcodedStory_BasicStory(int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]));
                    for (int i = 0; i <= game.EventRelatedObj.IOCounter; i++)
                        Console.WriteLine(game.EventRelatedObj.IOList[i]);
                    PrintList(game, "Temp variables", "SE_Data", 169);
                    return 0;
                default:
                    return Fail();
            }
        }

        // Prints string list localId of library lib: a heading, then one row a line, cells separated by " | ".
        private static void PrintList(GameClass game, string heading, string lib, int localId)
        {
            int nr = game.HandyFunctionsObj.GetStringListByID(game.EventRelatedObj.CheckStringlistID(lib, localId));
            Console.WriteLine(heading + " (" + lib + ", " + localId + "):" + (nr == -1 ? " no such list" : ""));
            if (nr == -1)
                return;
            StringListClass list = game.Data.StringListObj[nr];
            for (int row = 0; row <= list.Length; row++)
            {
                string[] cells = new string[list.Width + 1];
                for (int col = 0; col <= list.Width; col++)
                    cells[col] = list.Data[row, col];
                Console.WriteLine(string.Join(" | ", cells));
            }
        }

        private static int Fail()
        {
            Console.WriteLine(Usage);
            return 1;
        }
    }
}
