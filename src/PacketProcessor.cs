public partial class PacketProcessor
{
    private void Multiply()
    {
        // The top of the stack is the right operand and the item below it is the left, so the pops
        // run in reverse of the push order.
        Handle right = this.stack.PopItem();
        Handle left = this.stack.PopItem();
        this.stack.AddItem(IntValue.MultiplySignedWide(left, right));
    }

    private void ShiftLeft()
    {
        Handle right = this.stack.PopItem();
        Handle left = this.stack.PopItem();
        this.stack.AddItem(ValueCombiner.ShiftLeft(left, right));
    }

    private void PushInt()
    {
        int value = this.reader.ReadInt32();
        this.stack.AddItem(new IntValue(value));
    }

    private void NorAndLoadSlot()
    {
        Handle right = this.stack.PopItem();
        // This computes bitwise NOR by De Morgan's law: ~a & ~b equals ~(a | b). For example, 0101
        // and 0011 give ~0111.
        uint leftBits = ~this.stack.PopItem().AsUInt32();
        uint rightBits = ~right.AsUInt32();
        this.stack.AddItem(new IntValue((int)(leftBits & rightBits)));
        // After the NOR result is pushed, a 16-bit operand picks a stack slot, and that slot's
        // resolved value is pushed too.
        short index = this.reader.ReadInt16();
        Handle item = this.stack.GetItemAt(index);
        this.stack.AddItem(item.Resolve());
    }

    private void PushString()
    {
        int token = this.reader.ReadInt32();
        Handle message = new TextMessage(this.ResolveToken(token));
        // A duplicate of the wrapped text is pushed, not the new message itself.
        this.stack.AddItem(message.Duplicate());
    }
}
