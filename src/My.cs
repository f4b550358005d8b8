// The project's own VB "My" namespace (EventRelatedClass.Dissolution.cs uses it); nothing in it is called.
namespace WindowsApplication1.My
{
}
