namespace WindowsApplication1
{
    // A library of the scenario: string lists and library variables belong to one.
    public class LibraryClass
    {
        public string name = "";
    }
}
