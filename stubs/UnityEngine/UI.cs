// Stand-in for the namespace UnityEngine.UI, which PrivacyPolicyPanel names and nothing in it uses.
namespace UnityEngine.UI
{
	static class Namespace
	{
	}
}
