// Stand-in for Unity's engine: the legacy particle emitter; only its emit switch is kept (a property, as in Unity).
namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
	}
}
