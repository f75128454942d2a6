// Stand-in for Unity's engine: the legacy particle emitter; only its emit switch is kept.
namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}
}
