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
        // The computer player's helper; a field, as callers pass it by ref.
        public DC2AIClass DC2AIObj;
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
            DC2AIObj = new DC2AIClass(this);
        }
    }
}
