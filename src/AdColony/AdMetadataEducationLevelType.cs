namespace AdColony
{
	/// <summary>
	/// Education Level types for <see cref="https://github.com/AdColony/AdColony-Unity-SDK-3/packages/app-options#education-level"/>
	/// </summary>
	public enum AdMetadataEducationLevelType
	{
		/// <summary>
		/// Unknown is listed first, so it is the zero value an unset field of this type holds.
		/// </summary>
		Unknown,
		GradeSchool,
		SomeHighSchool,
		HighSchool,
		SomeCollege,
		AssociateDegree,
		BachelorDegree,
		GraduateDegree
	}
}
