/*
 * Drives the byte-program processor with short programs that check each opcode's effect on the
 * stack, its operand reading and its error on an unknown opcode. The second half checks Sha1Hasher
 * against published SHA-1 digests and against the framework's SHA1 for word input.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace ElswordTool.Tests
{
    public class PacketTests
    {
        /// <summary>
        /// Values go on the stack bottom first, so the last one is the top and is popped first as
        /// the right operand.
        /// </summary>
        static Handle Run(byte[] program, params Handle[] values)
        {
            return new PacketProcessor(program, values).Run();
        }

        [Fact]
        public void MultiplyAndShiftWorkOnTheTopTwoValues()
        {
            // -65536 * 65536 = -4294967296 does not fit an int; it comes out right only because
            // both ints are widened with their sign before multiplying, and the result is a
            // LongValue.
            Assert.Equal(-4294967296L, ((LongValue)Run(new byte[] { 0 }, new IntValue(-65536), new IntValue(65536))).Value);
            // An IntValue shift counts mod 32, so 33 acts as 1 and 1 << 1 = 2; a LongValue counts
            // mod 64, so 33 is kept.
            Assert.Equal(2, ((IntValue)Run(new byte[] { 1 }, new IntValue(1), new IntValue(33))).Value);
            Assert.Equal(1L << 33, ((LongValue)Run(new byte[] { 1 }, new LongValue(1), new IntValue(33))).Value);
        }

        [Fact]
        public void NorPushesItsResultThenTheValueOfTheSlotItsOperandNames()
        {
            // Opcode 3 reads a 16-bit operand, here 0 or 1; stack [42, 5, 3] pops 3 and 5, pushes
            // ~(5 | 3) = -8, giving [42, -8], then pushes slot 0 (42) or slot 1 (-8).
            Assert.Equal(42, ((IntValue)Run(new byte[] { 3, 0, 0 }, new IntValue(42), new IntValue(5), new IntValue(3))).Value);
            Assert.Equal(~(5 | 3), ((IntValue)Run(new byte[] { 3, 1, 0 }, new IntValue(42), new IntValue(5), new IntValue(3))).Value);
        }

        [Fact]
        public void ATokenGivesTheProgramsOwnStringAndPushIntPushesItsOperand()
        {
            // The token of the "Test" literal, read from the ldstr (0x72) in the sign-in window's button1_Click.
            byte[] il = typeof(ZenbeRa.Login).GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance).GetMethodBody().GetILAsByteArray();
            int at = Array.IndexOf(il, (byte)0x72);
            // The four bytes after 0x72 are the token little-endian, the order ReadInt32 uses, so
            // they are copied as PushString's operand; the int pushed first shows the string ends
            // up on top of it.
            byte[] program = new byte[] { 2, 1, 2, 3, 4, 4 }.Concat(il.Skip(at + 1).Take(4)).ToArray();
            Assert.Equal("Test", ((TextMessage)Run(program)).Text);
            // Bytes 01 02 03 04 after opcode 2 read lowest first, giving 0x04030201.
            Assert.Equal(0x04030201, ((IntValue)Run(new byte[] { 2, 1, 2, 3, 4 })).Value);
        }

        [Fact]
        public void TheLongSumWrapsAndSignExtendsInts()
        {
            // long.MaxValue + 1 wraps to long.MinValue; IntValue -1 widens to all ones bits, and
            // adding 1 wraps to 0.
            Assert.Equal(long.MinValue, ((LongValue)Run(new byte[] { 5 }, new LongValue(long.MaxValue), new IntValue(1))).Value);
            Assert.Equal(0L, ((LongValue)Run(new byte[] { 5 }, new IntValue(-1), new LongValue(1))).Value);
        }

        [Fact]
        public void AnUnknownOpcodeThrows()
        {
            // Opcode 6 is past the switch's 0 to 5.
            Assert.Throws<InvalidOperationException>(() => Run(new byte[] { 6 }));
        }

        static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// Each digest uses a fresh hasher, reset before any input.
        /// </summary>
        static string Digest(Action<Sha1Hasher> input)
        {
            Sha1Hasher hasher = new Sha1Hasher();
            hasher.Reset();
            input(hasher);
            return Hex(hasher.ComputeDigest());
        }

        [Fact]
        public void Sha1DigestsMatchIncludingPaddingThatSpillsIntoASecondBlock()
        {
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Digest(h => h.Update(Encoding.ASCII.GetBytes("abc"))));
            byte[] message = Encoding.ASCII.GetBytes("abcdbcdecdefdefgefghfghighijhijkijkljklmklmnlmnomnopnopq");
            // 56 bytes plus the 0x80 pad byte and the 8-byte length make 65, more than one 64-byte
            // block, so padding spills into a second block.
            Assert.Equal(56, message.Length);
            Assert.Equal("84983e441c3bd26ebaae4aa1f95129e5e54670f1", Digest(h => h.Update(message)));
        }

        [Fact]
        public void WriteWordsFeedsEachWordLowestByteFirst()
        {
            uint[] words = Enumerable.Range(0, 20).Select(i => 0x11223344u + (uint)i).ToArray();
            // BitConverter gives each word's lowest byte first on a little-endian host, e.g. word
            // 2 = 0x11223346 gives 46 33 22 11; 17 words are 68 bytes, more than one block.
            byte[] bytes = words.Skip(2).Take(17).SelectMany(BitConverter.GetBytes).ToArray();
            using (SHA1 sha1 = SHA1.Create())
            {
                Assert.Equal(Hex(sha1.ComputeHash(bytes)), Digest(h => h.WriteWords(words, 2, 17)));
            }
        }
    }
}
