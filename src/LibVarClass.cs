namespace WindowsApplication1
{
    // A library variable that every hex holds a value of (HexClass.LibVarValue).
    public class LibVarClass
    {
        public string name = "";
        // Number in Data.LibraryObj.
        public int libId;
    }
}
