// Stand-in for Boo.Lang.Hash from the Boo language runtime, which no package serves: a Hashtable.
namespace Boo.Lang
{
    public class Hash : System.Collections.Hashtable
    {
    }
}
