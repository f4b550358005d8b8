// Stand-in for the irrKlang sound library, which no package registry serves.
// HandyFunctionsclass names its namespace in a using, and nothing of it is called.
namespace irrKlang
{
}
