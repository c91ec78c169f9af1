using System;

namespace AdColony
{
	/// <summary>
	/// Marital status type for <see cref="https://github.com/AdColony/AdColony-Unity-SDK-3/packages/app-options#marital-status"/>
	/// </summary>
	public enum AdMetadataMaritalStatusType
	{
		/// <summary>
		/// Unknown is zero, the value an unset field of this type holds.
		/// </summary>
		Unknown,
		Single,
		Married
	}
}
