namespace Device
{
	/// <summary>
	/// Both values are explicit, so reordering keeps BW 0 and TFT 1.
	/// </summary>
	public enum ZkPlatform
	{
		/// <summary>
		/// 黑白.
		/// </summary>
		BW = 0,
		/// <summary>
		/// 彩色.
		/// </summary>
		TFT = 1
	}
}
