namespace Norletec.Instruments.Response
{
	/// <summary>
	/// Formats of a response list file.
	/// </summary>
	public enum ResponseFileFormats
	{
		/// <summary>A zip holding the XML text (ResponseList.SaveToZip).</summary>
		Crypted,
		/// <summary>The plain XML text.</summary>
		Xml,
	}
}
