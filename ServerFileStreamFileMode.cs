/// <summary>
/// Two file-creation modes, numbered 1 and 2, for a server file stream.
/// </summary>
public enum ServerFileStreamFileMode
{
	CreateNew = 1,
	Create = 2
}
