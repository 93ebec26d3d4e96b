namespace Update
{
	// CRC-32 as a HashAlgorithm, from the Crc32.NET package.
	public class CRC : Force.Crc32.Crc32Algorithm
	{
	}
}
