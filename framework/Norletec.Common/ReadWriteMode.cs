namespace Norletec
{
	/// <summary>
	/// Direction of a settings access: load values from the config or store them into it.
	/// </summary>
	public enum ReadWriteMode
	{
		Read,
		Write,
	}
}
