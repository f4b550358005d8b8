namespace WindowsApplication1
{
    public partial class HandyFunctionsclass
    {
        public GameClass game;

        public HandyFunctionsclass(GameClass tgame)
        {
            game = tgame;
        }
    }
}
