// Stand-in for UnityEngine.ParticleSystem.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
	}
}
