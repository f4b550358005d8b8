namespace WindowsApplication1
{
    // A list of texts, each with a weight and five data values.
    // Counter is the highest index (-1 when empty); removing keeps the arrays' size.
    public class SimpleStringList
    {
        public int Counter;
        public string[] Id;
        public int[] Weight;
        public int[] Data1;
        public int[] Data2;
        public int[] Data3;
        public int[] Data4;
        public int[] Data5;

        public SimpleStringList()
        {
            Counter = -1;
            Id = new string[0];
            Weight = new int[0];
            Data1 = new int[0];
            Data2 = new int[0];
            Data3 = new int[0];
            Data4 = new int[0];
            Data5 = new int[0];
        }

        // With checkExistence the row with the same text (and, with checkData1Existence, the same Data1) is replaced.
        public void Add(string tid, int tweight, int tdata1 = 0, int tdata2 = 0, int tdata3 = 0, int tdata4 = 0, int tdata5 = 0, bool checkExistence = true, bool checkData1Existence = false)
        {
            int nr = -1;
            if (checkExistence)
            {
                for (int i = 0; i <= Counter; i++)
                {
                    if (Id[i] == tid && (!checkData1Existence || Data1[i] == tdata1))
                    {
                        nr = i;
                        break;
                    }
                }
            }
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

        // The index of the first row with this weight, -1 when none.
        public int FindWeight(int tweight)
        {
            for (int i = 0; i <= Counter; i++)
            {
                if (Weight[i] == tweight)
                    return i;
            }
            return -1;
        }

        // Removes row nr; the rows after it move up and the arrays keep their size.
        public void RemoveNr(int nr)
        {
            for (int i = nr; i < Counter; i++)
                Move(i + 1, i);
            Counter--;
        }

        // Lowest weight first; rows of equal weight keep their order.
        public void Sort()
        {
            for (int i = 1; i <= Counter; i++)
            {
                for (int k = i; k > 0 && Weight[k] < Weight[k - 1]; k--)
                    Swap(k, k - 1);
            }
        }

        public void SortHighSpeed()
        {
            Sort();
        }

        // Highest weight first; rows of equal weight keep their order.
        public void ReverseSort()
        {
            for (int i = 1; i <= Counter; i++)
            {
                for (int k = i; k > 0 && Weight[k] > Weight[k - 1]; k--)
                    Swap(k, k - 1);
            }
        }

        private void Move(int from, int to)
        {
            Id[to] = Id[from];
            Weight[to] = Weight[from];
            Data1[to] = Data1[from];
            Data2[to] = Data2[from];
            Data3[to] = Data3[from];
            Data4[to] = Data4[from];
            Data5[to] = Data5[from];
        }

        private void Swap(int a, int b)
        {
            string s = Id[a]; Id[a] = Id[b]; Id[b] = s;
            int t;
            t = Weight[a]; Weight[a] = Weight[b]; Weight[b] = t;
            t = Data1[a]; Data1[a] = Data1[b]; Data1[b] = t;
            t = Data2[a]; Data2[a] = Data2[b]; Data2[b] = t;
            t = Data3[a]; Data3[a] = Data3[b]; Data3[b] = t;
            t = Data4[a]; Data4[a] = Data4[b]; Data4[b] = t;
            t = Data5[a]; Data5[a] = Data5[b]; Data5[b] = t;
        }
    }
}
