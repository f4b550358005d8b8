namespace WindowsApplication1
{
    // A picture of a library; a sheet holds icons of 32x32 pixels side by side.
    public class EventPicClass
    {
        public string Name = "";
        public int LibId;
    }
}
