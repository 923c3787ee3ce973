/// <summary>
/// Stores one integer, zero until set, that callers read and overwrite without checks.
/// </summary>
internal sealed class Counter
{
	private int count;

	public int GetCount()
	{
		return this.count;
	}

	public void SetCount(int value)
	{
		this.count = value;
	}
}
