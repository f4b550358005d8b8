// The project's own VB "My" namespace (Event.vb.cs uses it); nothing in it is called.
namespace WindowsApplication1.My
{
}
