namespace WindowsApplication1
{
    public class SFTypeClass
    {
        public string Name = "";
        public int[] SFTypeVar = new int[100];
    }
}
