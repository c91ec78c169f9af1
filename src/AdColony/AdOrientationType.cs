namespace AdColony
{
	/// <summary>
	/// Ad orientation Types for <see cref="https://github.com/AdColony/AdColony-Unity-SDK-3#set-app-options"/>
	/// </summary>
	public enum AdOrientationType
	{
		/// <summary>
		/// Values follow declaration order, so reordering changes the integers passed on.
		/// </summary>
		AdColonyOrientationPortrait,
		AdColonyOrientationLandscape,
		AdColonyOrientationAll
	}
}
