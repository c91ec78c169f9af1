using System;

namespace AdColony
{
	/// <summary>
	/// Pub services push notification type <see cref="https://github.com/AdColony/AdColony-Unity-SDK-3#live-help"/>
	/// </summary>
	[Flags]
	public enum PubServicesPushNotificationType
	{	
		/// <summary>
		/// Each flag is a separate bit, so Badge, Sound and Alert together equal 7.
		/// </summary>
		None  =  0,
		Badge =  1,
		Sound =  2, 
		Alert =  4
	}
}
