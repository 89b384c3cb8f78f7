// Stand-in for UnityEngine.Application: opening a web page, a store page or an e-mail prints what
// would be opened.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL: " + url);
		}
	}
}
