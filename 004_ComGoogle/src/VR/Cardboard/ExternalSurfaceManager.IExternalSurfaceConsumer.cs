using System;
using Android.Runtime;

namespace Com.Google.VR.Cardboard {
	public partial class ExternalSurfaceManager {
		// The interface that IExternalSurfaceConsumerInvoker implements. It declares no Java
		// methods, as the invoker shows; a nested type has to be declared with its outer class, so
		// it lives here in the binding rather than in a separate assembly.
		[Register ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurfaceConsumer", "", "Com.Google.VR.Cardboard.ExternalSurfaceManager/IExternalSurfaceConsumerInvoker")]
		public partial interface IExternalSurfaceConsumer : IJavaObject, IDisposable {
		}
	}
}
