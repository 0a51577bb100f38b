/// <summary>
/// Keeps a five-word chaining state and a 64-byte block buffer. ProcessInput, Update, WriteWords
/// and AppendLength all append bytes and count them, and each calls ProcessBlock as soon as the
/// buffer holds 64 bytes. ProcessBlock folds that block into the state and empties the buffer.
/// Reset must run before the first input, since nothing else loads the starting state.
/// ComputeDigest leaves the state changed, so the next message needs Reset again.
/// </summary>
public class Sha1Hasher
{
    private byte[] buffer = new byte[64];
    private long byteCount;
    private uint[] state = new uint[5];
    private uint[] words = new uint[80];
    private int bufferLength;

    /// <summary>
    /// Reads the 64 buffered bytes as sixteen big-endian words and expands them to 80 words by XOR
    /// and a one-bit left rotation. It then runs 80 SHA-1 rounds in four groups of 20, each group
    /// with its own mixing function and constant, and adds the result into the state.
    /// </summary>
    private void ProcessBlock()
    {
        for (int i = 0; i < 16; i++)
        {
            uint word = 0u;
            for (int j = 0; j < 4; j++)
            {
                word |= (uint)buffer[i * 4 + j] << (24 - j * 8);
            }
            words[i] = word;
        }

        for (int i = 16; i < 80; i++)
        {
            uint mixed = words[i - 3] ^ words[i - 8] ^ words[i - 14] ^ words[i - 16];
            words[i] = (mixed << 1) | (mixed >> 31);
        }

        uint a = state[0];
        uint b = state[1];
        uint c = state[2];
        uint d = state[3];
        uint e = state[4];

        for (int i = 0; i < 80; i++)
        {
            uint temp = ((a << 5) | (a >> 27)) + e + words[i];
            if (i < 20)
            {
                temp += ((b & c) | (~b & d)) + 0x5A827999u;
            }
            else if (i < 40)
            {
                temp += (b ^ c ^ d) + 0x6ED9EBA1u;
            }
            else if (i < 60)
            {
                temp += ((b & c) | (b & d) | (c & d)) + 0x8F1BBCDCu;
            }
            else
            {
                temp += (b ^ c ^ d) + 0xCA62C1D6u;
            }

            e = d;
            d = c;
            c = (b << 30) | (b >> 2);
            b = a;
            a = temp;
        }

        state[0] += a;
        state[1] += b;
        state[2] += c;
        state[3] += d;
        state[4] += e;
        // Clearing the length here lets both the input methods and ComputeDigest refill the buffer
        // from byte zero.
        bufferLength = 0;
    }

    public void Update(byte[] input)
    {
        ProcessInput(input, 0, input.Length);
    }

    public byte[] ComputeDigest()
    {
        // The 0x80 marker always fits, because bufferLength is below 64 whenever no block is
        // pending.
        buffer[bufferLength++] = 128;

        // With 56 or more data bytes buffered, the marker leaves no room for the 8-byte length, so
        // padding spills into an extra block; for example, 56 bytes gives bufferLength 57.
        if (bufferLength > 56)
        {
            for (int i = bufferLength; i < 64; i++)
            {
                buffer[i] = 0;
            }
            ProcessBlock();
        }

        for (int i = bufferLength; i < 56; i++)
        {
            buffer[i] = 0;
        }

        // Three input bytes give 24, stored big-endian, so only buffer[63] is nonzero.
        ulong bitCount = (ulong)byteCount * 8u;
        buffer[56] = (byte)(bitCount >> 56);
        buffer[57] = (byte)(bitCount >> 48);
        buffer[58] = (byte)(bitCount >> 40);
        buffer[59] = (byte)(bitCount >> 32);
        buffer[60] = (byte)(bitCount >> 24);
        buffer[61] = (byte)(bitCount >> 16);
        buffer[62] = (byte)(bitCount >> 8);
        buffer[63] = (byte)bitCount;
        ProcessBlock();

        byte[] digest = new byte[20];
        for (int i = 0; i < 5; i++)
        {
            uint value = state[i];
            digest[i * 4] = (byte)(value >> 24);
            digest[i * 4 + 1] = (byte)(value >> 16);
            digest[i * 4 + 2] = (byte)(value >> 8);
            digest[i * 4 + 3] = (byte)value;
        }
        return digest;
    }

    /// <summary>
    /// Unlike the byte-array path, each word is split lowest byte first, so 0x11223344 enters as 44
    /// 33 22 11.
    /// </summary>
    public void WriteWords(uint[] values, int offset, int count)
    {
        for (int i = 0; i < count; i++)
        {
            uint value = values[offset + i];
            for (int j = 0; j < 4; j++)
            {
                buffer[bufferLength++] = (byte)value;
                byteCount++;
                if (bufferLength == 64)
                {
                    ProcessBlock();
                }
                value >>= 8;
            }
        }
    }

    /// <summary>
    /// Adds one word in the same lowest-byte-first order and counts its four bytes toward the
    /// padded length.
    /// </summary>
    public void AppendLength(uint value)
    {
        for (int i = 0; i < 4; i++)
        {
            buffer[bufferLength++] = (byte)value;
            byteCount++;
            if (bufferLength == 64)
            {
                ProcessBlock();
            }
            value >>= 8;
        }
    }

    public void ProcessInput(byte[] input, int offset, int count)
    {
        for (int i = 0; i < count; i++)
        {
            buffer[bufferLength++] = input[offset + i];
            byteCount++;
            if (bufferLength == 64)
            {
                ProcessBlock();
            }
        }
    }

    public void Reset()
    {
        bufferLength = 0;
        byteCount = 0L;
        state[0] = 0x67452301u;
        state[1] = 0xEFCDAB89u;
        state[2] = 0x98BADCFEu;
        state[3] = 0x10325476u;
        state[4] = 0xC3D2E1F0u;
    }
}
