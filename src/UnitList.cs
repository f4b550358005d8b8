namespace WindowsApplication1
{
    // A list of unit numbers with three data values each; counter is the highest index (-1 when empty).
    public class UnitList
    {
        public int counter;
        public int[] unr;
        public int[] data;
        public int[] data2;
        public int[] data3;

        public UnitList()
        {
            counter = -1;
            unr = new int[0];
            data = new int[0];
            data2 = new int[0];
            data3 = new int[0];
        }

        public void add(int tunr, int tdata = 0, int tdata2 = 0, int tdata3 = 0)
        {
            counter++;
            if (counter >= unr.Length)
            {
                int size = unr.Length * 2 + 4;
                System.Array.Resize(ref unr, size);
                System.Array.Resize(ref data, size);
                System.Array.Resize(ref data2, size);
                System.Array.Resize(ref data3, size);
            }
            unr[counter] = tunr;
            data[counter] = tdata;
            data2[counter] = tdata2;
            data3[counter] = tdata3;
        }
    }
}
