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
                case "story":
                    if (args.Length < 5)
                        return Fail();
                    game.EventRelatedObj.ExecHardcodedStory_BasicStory(int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]));
                    for (int i = 0; i <= game.EventRelatedObj.IOCounter; i++)
                        Console.WriteLine(game.EventRelatedObj.IOList[i]);
                    StringListClass temp = game.Data.StringListObj[game.HandyFunctionsObj.GetStringListByID(game.EventRelatedObj.CheckStringlistID("SE_Data", 169))];
                    Console.WriteLine("Temp variables:");
                    for (int row = 0; row <= temp.Length; row++)
                        Console.WriteLine(temp.Data[row, 0] + " = " + temp.Data[row, 1]);
                    return 0;
                default:
                    return Fail();
            }
        }

        private static int Fail()
        {
            Console.WriteLine(Usage);
            return 1;
        }
    }
}
