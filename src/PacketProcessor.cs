public partial class PacketProcessor
{
    private void SendPacked()
    {
        // The top of the stack is the right operand and the item below it is the left, so the pops
        // run in reverse of the push order.
        Handle right = this.channel.PopItem();
        Handle left = this.channel.PopItem();
        this.channel.AddItem(IntValue.MultiplySignedWide(left, right));
    }

    private void SendMixed()
    {
        Handle right = this.channel.PopItem();
        Handle left = this.channel.PopItem();
        this.channel.AddItem(ValueCombiner.ShiftLeft(left, right));
    }

    private void CheckBounds()
    {
        int value = this.reader.ReadInt322();
        this.channel.AddItem(new IntValue(value));
    }

    private void SendFirstValue()
    {
        Handle right = this.channel.PopItem();
        // This computes bitwise NOR by De Morgan's law: ~a & ~b equals ~(a | b). For example, 0101
        // and 0011 give ~0111.
        uint leftBits = ~this.channel.PopItem().AsUInt32();
        uint rightBits = ~right.AsUInt32();
        this.channel.AddItem(new IntValue((int)(leftBits & rightBits)));
        // After the NOR result is pushed, a 16-bit operand picks a stack slot, and that slot's
        // resolved value is pushed too.
        short index = this.reader.ReadUInt16Advance();
        Handle item = this.channel.GetItemAt(index);
        this.channel.AddItem(item.Resolve());
    }

    private void ForwardWrapped()
    {
        int token = this.reader.ReadInt32Mixed();
        Handle message = new TextMessage(this.ResolveToken(token));
        // A duplicate of the wrapped text is pushed, not the new message itself.
        this.channel.AddItem(message.Duplicate());
    }
}
