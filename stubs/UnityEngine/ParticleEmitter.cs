// Stand-in for UnityEngine.ParticleEmitter, the legacy particles: emit says whether it shines.
namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		public bool emit;
	}
}
