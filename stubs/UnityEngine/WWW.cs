// Stand-in for UnityEngine.WWW: only its URL escaping, percent-encoding with spaces as '+'.
using System.Net;

namespace UnityEngine
{
	public class WWW
	{
		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}
