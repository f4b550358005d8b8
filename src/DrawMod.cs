namespace WindowsApplication1
{
    public static class DrawMod
    {
        // The game's random generator; callers reseed it where a result must repeat.
        public static System.Random RandyNumber = new System.Random();
        // The running game.
        public static GameClass TGame;
    }
}
