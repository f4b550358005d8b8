namespace WindowsApplication1
{
    // A list of numbered entries, each with a weight and five data values.
    // Counter is the highest index (-1 when empty).
    public class SimpleList
    {
        public int Counter;
        public int[] Id;
        public int[] Weight;
        public int[] Data1;
        public int[] Data2;
        public int[] Data3;
        public int[] Data4;
        public int[] Data5;

        public SimpleList()
        {
            Counter = -1;
            Id = new int[0];
            Weight = new int[0];
            Data1 = new int[0];
            Data2 = new int[0];
            Data3 = new int[0];
            Data4 = new int[0];
            Data5 = new int[0];
        }

        // With checkExistence the entry with the same id (and, with checkData1Existence, the same Data1) is replaced.
        public void Add(int tid, int tweight, int tdata1 = 0, int tdata2 = 0, int tdata3 = 0, int tdata4 = 0, int tdata5 = 0, bool checkExistence = true, bool checkData1Existence = false)
        {
            int nr = -1;
            if (checkExistence)
                nr = checkData1Existence ? FindNr(tid, tdata1) : FindNr(tid);
            if (nr == -1)
            {
                Counter++;
                if (Counter >= Id.Length)
                {
                    int size = Id.Length * 2 + 4;
                    System.Array.Resize(ref Id, size);
                    System.Array.Resize(ref Weight, size);
                    System.Array.Resize(ref Data1, size);
                    System.Array.Resize(ref Data2, size);
                    System.Array.Resize(ref Data3, size);
                    System.Array.Resize(ref Data4, size);
                    System.Array.Resize(ref Data5, size);
                }
                nr = Counter;
            }
            Id[nr] = tid;
            Weight[nr] = tweight;
            Data1[nr] = tdata1;
            Data2[nr] = tdata2;
            Data3[nr] = tdata3;
            Data4[nr] = tdata4;
            Data5[nr] = tdata5;
        }

        // Adds tweight to the entry with this id (and Data1 with checkData1Existence); appends one when there is none.
        public void AddWeight(int tid, int tweight, int tdata1 = 0, int tdata2 = 0, int tdata3 = 0, int tdata4 = 0, int tdata5 = 0, bool checkExistence = true, bool checkData1Existence = false, bool checkData2Existence = false)
        {
            int nr = FindNr(tid, checkData1Existence ? tdata1 : -1, checkData2Existence ? tdata2 : -1);
            if (nr == -1)
                Add(tid, tweight, tdata1, tdata2, tdata3, tdata4, tdata5, false);
            else
                Weight[nr] += tweight;
        }

        // Adds value to data field dataNr (1..5) of the entry with this id.
        public void AddData(int tid, int dataNr, int value)
        {
            int nr = FindNr(tid);
            if (nr == -1)
                return;
            if (dataNr == 1) Data1[nr] += value;
            if (dataNr == 2) Data2[nr] += value;
            if (dataNr == 3) Data3[nr] += value;
            if (dataNr == 4) Data4[nr] += value;
            if (dataNr == 5) Data5[nr] += value;
        }

        // The index of the first entry that matches; -1 in a criterion matches anything. -1 when none.
        public int FindNr(int tid, int tdata1 = -1, int tdata2 = -1, int tdata3 = -1, int tdata4 = -1, int tweight = -1)
        {
            for (int i = 0; i <= Counter; i++)
            {
                if (Id[i] == tid && (tdata1 == -1 || Data1[i] == tdata1) && (tdata2 == -1 || Data2[i] == tdata2) &&
                    (tdata3 == -1 || Data3[i] == tdata3) && (tdata4 == -1 || Data4[i] == tdata4) && (tweight == -1 || Weight[i] == tweight))
                    return i;
            }
            return -1;
        }

        // The weight of the first entry that matches (see FindNr), 0 when none.
        public int FindWeight(int tid, int tdata1 = -1, int tdata2 = -1, int tdata3 = -1, int tdata4 = -1, int tdata5 = -1)
        {
            for (int i = 0; i <= Counter; i++)
            {
                if (Id[i] == tid && (tdata1 == -1 || Data1[i] == tdata1) && (tdata2 == -1 || Data2[i] == tdata2) &&
                    (tdata3 == -1 || Data3[i] == tdata3) && (tdata4 == -1 || Data4[i] == tdata4) && (tdata5 == -1 || Data5[i] == tdata5))
                    return Weight[i];
            }
            return 0;
        }

        // Highest weight first; entries of equal weight keep their order.
        public void ReverseSort()
        {
            for (int i = 1; i <= Counter; i++)
            {
                for (int k = i; k > 0 && Weight[k] > Weight[k - 1]; k--)
                    Swap(k, k - 1);
            }
        }

        // The same order as ReverseSort (every caller passes false).
        public void ReverseSortHighSpeed(bool randomize)
        {
            ReverseSort();
        }

        private void Swap(int a, int b)
        {
            int t;
            t = Id[a]; Id[a] = Id[b]; Id[b] = t;
            t = Weight[a]; Weight[a] = Weight[b]; Weight[b] = t;
            t = Data1[a]; Data1[a] = Data1[b]; Data1[b] = t;
            t = Data2[a]; Data2[a] = Data2[b]; Data2[b] = t;
            t = Data3[a]; Data3[a] = Data3[b]; Data3[b] = t;
            t = Data4[a]; Data4[a] = Data4[b]; Data4[b] = t;
            t = Data5[a]; Data5[a] = Data5[b]; Data5[b] = t;
        }
    }
}
