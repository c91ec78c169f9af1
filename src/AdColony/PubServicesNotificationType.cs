using System;

namespace AdColony
{
	/// <summary>
	/// Pub services notification type for <see cref="https://github.com/AdColony/AdColony-Unity-SDK-3#live-help"/>
	/// </summary>
	[Flags]
	public enum PubServicesNotificationType
	{
		/// <summary>
		/// Flags are powers of two so Toast and Modal combine; None is zero.
		/// </summary>
		None =  0,
		Toast = 1,
		Modal = 2
	}
}
