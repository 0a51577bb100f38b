public partial class PacketProcessor
{
	/// <summary>
	/// Replaces the top two stack values with their sum.
	/// </summary>
	private void EmitLongSum()
	{
		Handle obj = channel.PopItem();
		ulong num = channel.PopItem().AsUInt64();
		ulong num2 = obj.AsUInt64();
		// Unchecked by default, so sums wrap and the cast keeps the bits.
		channel.AddItem(new LongValue((long)(num + num2)));
	}
}
