namespace Device
{
	/// <summary>
	/// Kinds of verification events.
	/// </summary>
	public enum TerminalEventKind
	{
		/// <summary>
		/// An unset Kind is Default. The others follow implicitly: Password 1, Fingerprint 2, Card
		/// 3.
		/// </summary>
		Default = 0,
		/// <summary>
		/// Password verification.
		/// </summary>
		Password,
		/// <summary>
		/// The logon event is a fingerprint verification.
		/// </summary>
		Fingerprint,
		/// <summary>
		/// The logon event is a card/id verification.
		/// </summary>
		Card
	}
}
