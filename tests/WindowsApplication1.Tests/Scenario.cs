using System.IO;
using WindowsApplication1;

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
