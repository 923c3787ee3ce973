internal static class HighByteExtractor
{
	public static ValueKind GetHighByte(int value)
	{
		int num = value;
		// Masking with 0xFF000000 keeps the top byte unshifted, so 0x12345678 becomes 0x12000000.
		num &= -16777216;
		return (ValueKind)num;
	}
}
