namespace Device
{
	/// <summary>
	/// Current user's status (working, on break) when a verification event occurs.
	/// </summary>
	public enum TerminalEventInOutKind
	{
		/// <summary>
		/// Zero is the field default, so an unset InOut reads as Unknown.
		/// </summary>
		Unknown = 0,
		GenericCheckIn = int.MaxValue,
		/// <summary>
		/// Equals 2130706431, kept distinct from GenericCheckIn (2147483647).
		/// </summary>
		GenericCheckOut = 0x7effffff,
		AccessDenied = 31415926
	}
}
