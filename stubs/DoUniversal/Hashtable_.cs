// Stand-in for the Do.Universal utility library's Hashtable_, a plain hashtable (imported by the analytics files).
namespace Do.Universal
{
	public class Hashtable_ : System.Collections.Hashtable
	{
	}
}
