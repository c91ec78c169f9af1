namespace AdColony
{
	/// <summary>
	/// Metadata gender type for <see cref="https://github.com/AdColony/AdColony-Unity-SDK-3/packages/app-options#gender"/>
	/// </summary>
	public enum AdMetadataGenderType
	{
		/// <summary>
		/// Unknown is listed first and so is the zero default of this enum.
		/// </summary>
		Unknown,
		Male,
		Female
	}
}
