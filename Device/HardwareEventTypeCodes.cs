/*
 * Enumerates hardware event type codes in two separately numbered groups.
 */
namespace Device
{
	public enum HardwareEventTypeCodes {
		Unknown = -1,
		Coming,
		Leaving,
		BreakStart,
		BreakFinish,
		LunchFinish,
		LunchStart,
		/// <summary>
		/// Session codes restart at 100, so Logoff, Unlock and Lock are 101, 102, 103.
		/// </summary>
		Logon = 100,
		Logoff,
		Unlock,
		Lock
	}
}
