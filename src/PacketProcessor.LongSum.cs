public partial class PacketProcessor
{
	/// <summary>
	/// Replaces the top two stack values with their sum.
	/// </summary>
	private void EmitLongSum()
	{
		Handle right = stack.PopItem();
		ulong leftValue = stack.PopItem().AsUInt64();
		ulong rightValue = right.AsUInt64();
		// Unchecked by default, so sums wrap and the cast keeps the bits.
		stack.AddItem(new LongValue((long)(leftValue + rightValue)));
	}
}
