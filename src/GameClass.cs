namespace WindowsApplication1
{
    // The running game and the objects it holds.
    public class GameClass
    {
        public DataClass Data;
        public HandyFunctionsclass HandyFunctionsObj;

        public GameClass(DataClass data)
        {
            Data = data;
            HandyFunctionsObj = new HandyFunctionsclass(this);
        }
    }
}
