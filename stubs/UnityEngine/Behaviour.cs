// Stand-in for Unity's engine: a component that can be enabled and disabled.
using System;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		[NonSerialized] internal bool enabledFlag = true;

		public bool enabled {
			get { return enabledFlag; }
			set {
				if (value == enabledFlag) {
					return;
				}
				enabledFlag = value;
				Engine.EnabledChanged(this);
			}
		}

		internal override void CopyFrom(Component source, Func<object, object> map)
		{
			base.CopyFrom(source, map);
			enabledFlag = ((Behaviour)source).enabledFlag;
		}
	}
}
