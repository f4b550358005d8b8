namespace WindowsApplication1
{
    public class LandscapeTypeClass
    {
        public string Name = "";
    }
}
