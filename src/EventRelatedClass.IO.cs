using System;
using System.Drawing;

namespace WindowsApplication1
{
    public enum IO_ColNr
    {
        Black,
        RedDark,
        GreenDarker
    }

    public enum IO_FontNr
    {
        Regular,
        RegularBold,
        RegularBiggerBold,
        Small
    }

    // The screen that the IO_* methods build: a list of elements in the order they are added, which IO_AddClear empties.
    // Stand-in for the renderer, which is not rebuilt: the elements are recorded (IOElementClass), not drawn.
    public partial class EventRelatedClass
    {
        public IOElementClass[] IOList = new IOElementClass[0];
        public int IOCounter = -1;
        private static Graphics ioGraphics;

        public void IO_AddClear()
        {
            IOList = new IOElementClass[0];
            IOCounter = -1;
        }

        private IOElementClass IO_Add(string kind, int x, int y, int w, int h, string text, string style)
        {
            IOElementClass element = new IOElementClass();
            element.Kind = kind;
            element.X = x;
            element.Y = y;
            element.W = w;
            element.H = h;
            element.Text = text;
            element.Style = style;
            IOCounter++;
            Array.Resize(ref IOList, IOCounter + 1);
            IOList[IOCounter] = element;
            return element;
        }

        public void IO_AddHidden(string key, int value)
        {
            IOElementClass element = IO_Add("HIDDEN", 0, 0, 0, 0, "", "");
            element.Key = key;
            element.Value = value;
        }

        // Every caller passes false for the four flags.
        public void IO_AddText(string text, int x, int y, int width, IO_ColNr col, IO_FontNr font, bool flag1, bool flag2, bool flag3, bool flag4)
        {
            IO_Add("TEXT", x, y, width, IO_MeasureText(text, width, font).Height, text, col + " " + font);
        }

        public int IO_AddTextAndReturnHeight(string text, int x, int y, int width, IO_ColNr col, IO_FontNr font)
        {
            IO_AddText(text, x, y, width, col, font, false, false, false, false);
            return IOList[IOCounter].H;
        }

        public int IO_AddTextAndReturnWidth(string text, int x, int y, int width, IO_ColNr col, IO_FontNr font)
        {
            IO_AddText(text, x, y, width, col, font, false, false, false, false);
            return IO_MeasureText(text, width, font).Width;
        }

        // The size in pixels of text wrapped at width in font.
        private Size IO_MeasureText(string text, int width, IO_FontNr font)
        {
            if (ioGraphics == null)
                ioGraphics = Graphics.FromImage(new Bitmap(1, 1));
            float size = font == IO_FontNr.RegularBiggerBold ? 16 : font == IO_FontNr.Small ? 11 : 13;
            FontStyle style = font == IO_FontNr.RegularBold | font == IO_FontNr.RegularBiggerBold ? FontStyle.Bold : FontStyle.Regular;
            using (Font f = new Font(FontFamily.GenericSansSerif, size, style, GraphicsUnit.Pixel))
            {
                SizeF measured = ioGraphics.MeasureString(text, f, width);
                return new Size((int)Math.Ceiling(measured.Width), (int)Math.Ceiling(measured.Height));
            }
        }

        // A picture file, tinted with col and turned by angle degrees.
        public void IO_AddTemporaryPic(int x, int y, int w, int h, string fileName, Color col, int angle)
        {
            IO_Add("PIC", x, y, w, h, fileName, "argb=" + col.A + "," + col.R + "," + col.G + "," + col.B + " angle=" + angle);
        }

        // A button with key = value; a disabled one cannot be pressed.
        public void IO_AddButton(string label, int x, int y, int w, string key, int value, int disabled, string tooltip, int background, int unused)
        {
            IOElementClass element = IO_Add("BUTTON", x, y, w, 0, label + (tooltip.Length > 0 ? " | " + tooltip : ""), disabled > 0 ? "disabled" : "");
            element.Key = key;
            element.Value = value;
            element.Pic = background;
        }

        // Picture pic (10000 + a sprite number, or a number in Data.EventPicObj) tinted r, g, b, a; key = value when clicked.
        public void IO_AddEventPic(int x, int y, int w, int h, int pic, string key, int value, int r, int g, int b, int a)
        {
            IOElementClass element = IO_Add("EVENTPIC", x, y, w, h, "", "argb=" + a + "," + r + "," + g + "," + b);
            element.Key = key;
            element.Value = value;
            element.Pic = pic;
        }

        // The part srcX, srcY, srcW, srcH of picture pic of Data.EventPicObj, drawn at x, y in w x h.
        public void IO_AddEventPicFromSheet(int srcX, int srcY, int srcW, int srcH, int x, int y, int w, int h, int pic)
        {
            IO_Add("SHEETPIC", x, y, w, h, "", "src=" + srcX + "," + srcY + " " + srcW + "x" + srcH).Pic = pic;
        }
    }
}
