namespace WindowsApplication1
{
    public class HexClass
    {
        public int LandscapeType;
        public int MaxRecon;
        // The value of each library variable (Data.LibVarObj) on this hex.
        public int[] LibVarValue = new int[0];

        public int GetHexLibVarValue(int libVarNr)
        {
            if (libVarNr < 0 || libVarNr >= LibVarValue.Length)
                return 0;
            return LibVarValue[libVarNr];
        }

        public void SetHexLibVarValue(int libVarNr, int value)
        {
            if (libVarNr < 0)
                return;
            if (libVarNr >= LibVarValue.Length)
                System.Array.Resize(ref LibVarValue, libVarNr + 1);
            LibVarValue[libVarNr] = value;
        }
    }
}
