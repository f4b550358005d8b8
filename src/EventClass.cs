namespace WindowsApplication1
{
    // An event of a library (the screens use some as backgrounds): ID = LibId * 1000 + LocalId.
    public class EventClass
    {
        public int ID;
        public int LibId;
        public int LocalId;
    }
}
