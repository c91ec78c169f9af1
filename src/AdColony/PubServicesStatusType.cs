namespace AdColony
{
	/// <summary>
	/// Pub services status type for <see cref="https://github.com/AdColony/AdColony-Unity-SDK-3#user-feed-and-status"/>	
	/// </summary>
	public enum PubServicesStatusType {
		/// <summary>
		/// Unknown is zero, the default before any status has been assigned.
		/// </summary>
		Unknown,
		Unavailable,
		Connecting,
		Available,
		Invisible,
		Maintenance,
		Disabled,
		Banned
	}
}
