using System;

namespace Device
{
	/// <summary>
	/// A verification event.
	/// </summary>
	[Serializable]
	public class TerminalEvent
	{
		/// <summary>
		/// The record id.
		/// </summary>
		public int RecordId
		{
			get;
			set;
		}

		/// <summary>
		/// The date and time of the verification.
		/// </summary>
		public DateTime DateTime
		{
			get;
			set;
		}

		/// <summary>
		/// The current user's ID.
		/// </summary>
		public int UserId
		{
			get;
			set;
		}

		/// <summary>
		/// The kind of verification.
		/// </summary>
		public TerminalEventKind Kind
		{
			get;
			set;
		}

		/// <summary>
		/// The current user's status (working, on break) when the verification event occurs.
		/// </summary>
		public TerminalEventInOutKind InOut
		{
			get;
			set;
		}

		public int InOutParameter
		{
			get;
			set;
		}

		/// <summary>
		/// Leaves every property at its default: RecordId and UserId 0, DateTime.MinValue, Kind
		/// Default and InOut Unknown.
		/// </summary>
		public TerminalEvent()
		{ }

		/// <summary>
		/// RecordId and InOutParameter are left out, and DateTime is formatted with the current
		/// culture.
		/// </summary>
		public override string ToString()
		{
			return "UserId: " + UserId + ", InOut: " + InOut + ", Kind: " + Kind + ", DateTime: " + DateTime;
		}
	}
}
