using System;
using System.Runtime.Serialization;
using Microsoft.VisualBasic;

namespace WindowsApplication1
{
    // A table of texts that belongs to a library and has a number (LocalId) inside it; ID is its global number.
    // Length and Width are the highest row and column (-1 when empty). Cells are never null.
    public class StringListClass
    {
        public int ID;
        public string Name = "";
        // Number in Data.LibraryObj.
        public int LibId;
        public int LocalId;
        public int Length = -1;
        public int Width = -1;
        public string[,] Data = new string[0, 0];

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            Length = Data.GetLength(0) - 1;
            if (Length > -1)
                Width = Data.GetLength(1) - 1;
            for (int row = 0; row <= Length; row++)
            {
                for (int col = 0; col <= Width; col++)
                    Data[row, col] = Data[row, col] ?? "";
            }
        }

        private static bool Matches(string cell, string key)
        {
            return string.Equals(cell.Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        // The first row whose column col holds key, -1 when none.
        public int FindRow(int col, string key)
        {
            for (int row = 0; row <= Length; row++)
            {
                if (Matches(Data[row, col], key))
                    return row;
            }
            return -1;
        }

        public int FindRow(int col, int key)
        {
            return FindRow(col, key.ToString());
        }

        public bool FindValue(int col, int value)
        {
            return FindRow(col, value) > -1;
        }

        public int GetDataCount(int col, int key)
        {
            int count = 0;
            for (int row = 0; row <= Length; row++)
            {
                if (Matches(Data[row, col], key.ToString()))
                    count++;
            }
            return count;
        }

        // Column retCol of the first row whose column col holds key, "" when none.
        public string GetData(int col, string key, int retCol)
        {
            int row = FindRow(col, key);
            return row == -1 ? "" : Data[row, retCol];
        }

        public string GetData(int col, int key, int retCol)
        {
            return GetData(col, key.ToString(), retCol);
        }

        // Column retCol of the first row that holds key1 in col1 and key2 in col2, "" when none.
        public string GetData2(int col1, object key1, int col2, object key2, int retCol)
        {
            for (int row = 0; row <= Length; row++)
            {
                if (Matches(Data[row, col1], key1.ToString()) && Matches(Data[row, col2], key2.ToString()))
                    return Data[row, retCol];
            }
            return "";
        }

        public string GetData3(int col1, object key1, int col2, object key2, int col3, object key3, int retCol)
        {
            for (int row = 0; row <= Length; row++)
            {
                if (Matches(Data[row, col1], key1.ToString()) && Matches(Data[row, col2], key2.ToString()) && Matches(Data[row, col3], key3.ToString()))
                    return Data[row, retCol];
            }
            return "";
        }

        // Writes value into column setCol of the row whose column col holds key; with allowAdd a missing row is appended.
        public void SetData(int col, string key, int setCol, string value, bool allowAdd)
        {
            int row = FindRow(col, key);
            if (row == -1)
            {
                if (!allowAdd)
                    return;
                AddRow(Length);
                row = Length;
                Data[row, col] = key;
            }
            Data[row, setCol] = value;
        }

        public void SetData(int col, string key, int setCol, int value, bool allowAdd)
        {
            SetData(col, key, setCol, value.ToString(), allowAdd);
        }

        public void SetData(int col, int key, int setCol, int value, bool allowAdd)
        {
            SetData(col, key.ToString(), setCol, value.ToString(), allowAdd);
        }

        // The highest number in column col (every caller passes false), -1 when the list is empty.
        public int GetHighestValue(int col, bool unused = false)
        {
            int highest = -1;
            for (int row = 0; row <= Length; row++)
            {
                int value = (int)Math.Round(Conversion.Val(Data[row, col]));
                if (row == 0 || value > highest)
                    highest = value;
            }
            return highest;
        }

        // Inserts an empty row after row afterRow: AddRow(Length) appends.
        public void AddRow(int afterRow)
        {
            string[,] grown = new string[Length + 2, Width + 1];
            for (int row = 0; row <= Length + 1; row++)
            {
                int from = row <= afterRow ? row : row - 1;
                for (int col = 0; col <= Width; col++)
                    grown[row, col] = row == afterRow + 1 ? "" : Data[from, col];
            }
            Data = grown;
            Length++;
        }

        public void RemoveRow(int removedRow)
        {
            string[,] shrunk = new string[Length, Width + 1];
            for (int row = 0; row < Length; row++)
            {
                int from = row < removedRow ? row : row + 1;
                for (int col = 0; col <= Width; col++)
                    shrunk[row, col] = Data[from, col];
            }
            Data = shrunk;
            Length--;
        }

        public StringListClass Clone()
        {
            StringListClass copy = (StringListClass)MemberwiseClone();
            copy.Data = (string[,])Data.Clone();
            return copy;
        }
    }
}
