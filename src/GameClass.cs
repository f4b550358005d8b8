using System.Windows.Forms;

namespace WindowsApplication1
{
    // The running game and the objects it holds.
    public class GameClass
    {
        public DataClass Data;
        public EditClass EditObj;
        public HandyFunctionsclass HandyFunctionsObj;
        // The combat a preview fights; null outside a preview.
        public CombatClass TempCombat;
        public EventRelatedClass EventRelatedObj;
        // The program's main form; null while no window is open.
        public Form FormRef;
        public int SelectX;
        public int SelectY;
        public int ScreenWidth = 1920;
        // Sprite number of the portrait paper, set when graphics are loaded.
        public int SE1_PORTRAITPAPER2;

        public GameClass(DataClass data)
        {
            Data = data;
            DrawMod.TGame = this;
            EditObj = new EditClass();
            HandyFunctionsObj = new HandyFunctionsclass(this);
            EventRelatedObj = new EventRelatedClass(this);
        }
    }
}
