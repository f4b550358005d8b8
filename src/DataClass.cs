namespace WindowsApplication1
{
    // The scenario: everything a game holds, loaded from JSON.
    public class DataClass
    {
        public SFTypeClass[] SFTypeObj = new SFTypeClass[0];
    }
}
