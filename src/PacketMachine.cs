using System;
using System.Collections.Generic;

/// <summary>
/// The way into the handlers: a byte program read one opcode at a time, over a stack whose first
/// slots hold the starting values.
/// </summary>
public partial class PacketProcessor
{
    private readonly PacketStack stack = new PacketStack();
    private readonly PacketReader reader;

    public PacketProcessor(byte[] program, params Handle[] values)
    {
        reader = new PacketReader(program);
        foreach (Handle value in values)
        {
            stack.AddItem(value);
        }
    }

    /// <summary>
    /// Runs the program to its end and gives the top of the stack, or null when it is empty.
    /// Opcodes 0 to 5 follow the order the handlers stand in.
    /// </summary>
    public Handle Run()
    {
        while (!reader.AtEnd)
        {
            byte opcode = reader.ReadByte();
            switch (opcode)
            {
                case 0: Multiply(); break;
                case 1: ShiftLeft(); break;
                case 2: PushInt(); break;
                case 3: NorAndLoadSlot(); break;
                case 4: PushString(); break;
                case 5: EmitLongSum(); break;
                default: throw new InvalidOperationException("Unknown opcode " + opcode);
            }
        }
        return stack.Top;
    }

    /// <summary>
    /// The user string that a metadata token names in this program's own module.
    /// </summary>
    private string ResolveToken(int token)
    {
        return typeof(PacketProcessor).Module.ResolveString(token);
    }
}

/// <summary>
/// The stack the handlers work on; slots are counted from the bottom.
/// </summary>
public class PacketStack
{
    private readonly List<Handle> items = new List<Handle>();

    public Handle Top
    {
        get { return items.Count == 0 ? null : items[items.Count - 1]; }
    }

    public void AddItem(Handle item)
    {
        items.Add(item);
    }

    public Handle PopItem()
    {
        Handle top = items[items.Count - 1];
        items.RemoveAt(items.Count - 1);
        return top;
    }

    public Handle GetItemAt(short index)
    {
        return items[index];
    }
}

/// <summary>
/// Reads the byte program forward, little-endian.
/// </summary>
public class PacketReader
{
    private readonly byte[] program;
    private int position;

    public PacketReader(byte[] program)
    {
        this.program = program;
    }

    public bool AtEnd
    {
        get { return position >= program.Length; }
    }

    public byte ReadByte()
    {
        return program[position++];
    }

    public int ReadInt32()
    {
        return ReadByte() | ReadByte() << 8 | ReadByte() << 16 | ReadByte() << 24;
    }

    public short ReadInt16()
    {
        return (short)(ReadByte() | ReadByte() << 8);
    }
}

/// <summary>
/// A value on the stack. Only the number kinds give bits.
/// </summary>
public abstract class Handle
{
    public virtual ulong AsUInt64()
    {
        throw new InvalidCastException(GetType().Name + " holds no number");
    }

    public virtual uint AsUInt32()
    {
        throw new InvalidCastException(GetType().Name + " holds no number");
    }

    /// <summary>
    /// The value that a slot holds: the handle itself for these kinds.
    /// </summary>
    public Handle Resolve()
    {
        return this;
    }

    public abstract Handle Duplicate();
}

public class IntValue : Handle
{
    public readonly int Value;

    public IntValue(int value)
    {
        Value = value;
    }

    public override ulong AsUInt64()
    {
        return (ulong)(long)Value;
    }

    public override uint AsUInt32()
    {
        return (uint)Value;
    }

    public override Handle Duplicate()
    {
        return new IntValue(Value);
    }

    /// <summary>
    /// The product of the two as signed 64-bit values.
    /// </summary>
    public static LongValue MultiplySignedWide(Handle left, Handle right)
    {
        return new LongValue((long)left.AsUInt64() * (long)right.AsUInt64());
    }
}

public class LongValue : Handle
{
    public readonly long Value;

    public LongValue(long value)
    {
        Value = value;
    }

    public override ulong AsUInt64()
    {
        return (ulong)Value;
    }

    public override uint AsUInt32()
    {
        return (uint)Value;
    }

    public override Handle Duplicate()
    {
        return new LongValue(Value);
    }
}

public class TextMessage : Handle
{
    public readonly string Text;

    public TextMessage(string text)
    {
        Text = text;
    }

    public override Handle Duplicate()
    {
        return new TextMessage(Text);
    }
}

public static class ValueCombiner
{
    /// <summary>
    /// Left shifted left by right's count: an IntValue stays an IntValue (count mod 32), a
    /// LongValue a LongValue (count mod 64).
    /// </summary>
    public static Handle ShiftLeft(Handle left, Handle right)
    {
        int count = (int)right.AsUInt32();
        if (left is LongValue)
        {
            return new LongValue((long)(left.AsUInt64() << count));
        }
        return new IntValue((int)(left.AsUInt32() << count));
    }
}
