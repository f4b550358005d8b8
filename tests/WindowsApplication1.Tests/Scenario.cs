using System.IO;
using WindowsApplication1;
using Xunit;

// The game keeps static state (DrawMod.RandyNumber, DrawMod.TGame, VBMath): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication1.Tests
{
    // Loads data/scenario.json the way the start does.
    public static class Scenario
    {
        public static GameClass Load()
        {
            string dir = Directory.GetCurrentDirectory();
            while (!File.Exists(Path.Combine(dir, "data", "scenario.json")))
                dir = Path.GetDirectoryName(dir);
            return Program.LoadGame(Path.Combine(dir, "data", "scenario.json"));
        }
    }
}
