namespace Device
{
	/// <summary>
	/// Kinds fo verification events (in/out notation).
	/// </summary>
	public enum ZkEventKind
	{
		CheckIn = 0,
		CheckOut,
		BreakOut,
		BreakIn,
		/// <summary>
		/// Implicit values run CheckIn 0 through OperationalTimeOut 5.
		/// </summary>
		OperationalTimeIn,
		OperationalTimeOut,
		/// <summary>
		/// Explicit, so 6 has no member.
		/// </summary>
		AccessDenied = 7
	};
}
