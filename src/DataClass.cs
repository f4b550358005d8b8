using System.Windows.Forms;
using Newtonsoft.Json;

namespace WindowsApplication1
{
    // The scenario: everything a game holds, loaded from and copied through JSON.
    public class DataClass
    {
        public int GameID;
        public int Product;
        public string Designer = "";
        // Regime number whose turn it is.
        public int Turn;
        public int Round;
        public int[] GameSlot = new int[0];
        public float[] RuleVar = new float[0];
        public string[] TempString = new string[0];
        public SFTypeClass[] SFTypeObj = new SFTypeClass[0];
        public LandscapeTypeClass[] LandscapeTypeObj = new LandscapeTypeClass[0];
        public MapClass[] MapObj = new MapClass[0];
        public RegimeClass[] RegimeObj = new RegimeClass[0];
        public UnitClass[] UnitObj = new UnitClass[0];
        public HistoricalUnitClass[] HistoricalUnitObj = new HistoricalUnitClass[0];
        public LibraryClass[] LibraryObj = new LibraryClass[0];
        public LibVarClass[] LibVarObj = new LibVarClass[0];
        public StringListClass[] StringListObj = new StringListClass[0];
        public EventClass[] EventObj = new EventClass[0];
        public EventPicClass[] EventPicObj = new EventPicClass[0];

        // A deep copy.
        public DataClass Clone()
        {
            return JsonConvert.DeserializeObject<DataClass>(JsonConvert.SerializeObject(this));
        }

        // Stand-in for the renderer's graphics loading, which is not rebuilt: this program draws nothing.
        public void LoadGraphics(Form formRef)
        {
        }

        // The number of the library with this name, -1 when there is none.
        public int FindLibrary(string libName)
        {
            for (int i = 0; i < LibraryObj.Length; i++)
            {
                if (LibraryObj[i].name == libName)
                    return i;
            }
            return -1;
        }

        // The number in EventPicObj of the picture with this name in library lib, -1 when there is none.
        public int FindEventPic(int lib, string name)
        {
            for (int i = 0; i < EventPicObj.Length; i++)
            {
                if (EventPicObj[i].LibId == lib && EventPicObj[i].Name == name)
                    return i;
            }
            return -1;
        }

        // The number of library variable name of library libName, -1 when there is none.
        public int FindLibVar(ref string name, string libName)
        {
            int lib = FindLibrary(libName);
            for (int i = 0; i < LibVarObj.Length; i++)
            {
                if (LibVarObj[i].libId == lib && LibVarObj[i].name == name)
                    return i;
            }
            return -1;
        }
    }
}
