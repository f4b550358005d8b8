namespace WindowsApplication1
{
    // Stand-in for the renderer, which is not rebuilt: one element of a screen as the IO_* methods of
    // EventRelatedClass record it (EventRelatedClass.IOList). Kind is TEXT, HIDDEN, BUTTON, PIC (a picture file),
    // EVENTPIC (a picture by number), SHEETPIC (an icon of a picture sheet) or PORTRAIT (of character Pic).
    public class IOElementClass
    {
        public string Kind = "";
        public int X;
        public int Y;
        public int W;
        public int H;
        // The text, the picture file or the tooltip.
        public string Text = "";
        // Key and value of a button, portrait or hidden value.
        public string Key = "";
        public int Value;
        public int Pic;
        // Colour and font, or colour and angle of a picture, or source rectangle of a sheet icon.
        public string Style = "";

        public override string ToString()
        {
            string s = Kind;
            if (Kind != "HIDDEN")
                s = s + " " + X + "," + Y + " " + W + "x" + H;
            if (Key.Length > 0)
                s = s + " " + Key + "=" + Value;
            if (Kind == "EVENTPIC" | Kind == "SHEETPIC" | Kind == "PORTRAIT" | Kind == "BUTTON")
                s = s + " pic=" + Pic;
            if (Style.Length > 0)
                s = s + " " + Style;
            if (Text.Length > 0)
                s = s + " \"" + Text.Replace("\r\n", "\\n") + "\"";
            return s;
        }
    }
}
