/*
 * Checks the DDZ card rules and two byte helpers directly from C#, without starting the game.
 * DDZTests classifies hands, reads card sizes and suits, compares a table play against an answer,
 * and asks for hints and for the cards that go with a chosen one. ByteTests writes an LZMA file in
 * the layout DecompressFileLZMA reads and checks the round trip, then checks that every
 * Converter.GetBigEndian overload reverses byte order and undoes itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using Xunit;

public class DDZTests
{
    /// <summary>
    /// Copies the given codes into a new list, in the order given, since the algorithms take
    /// List&lt;uint&gt;.
    /// </summary>
    static List<uint> Cards(params uint[] c) { return new List<uint>(c); }

    [Fact]
    public void ClassifiesHands()
    {
        DDZCardsInfo pair = DDZ_Algorithms.CheckPackerhands(Cards(0x15, 0x05));
        Assert.Equal(DDZCardsType.TWO, pair.CardsType);
        Assert.Equal(4u, pair.CardsSize);
        // The four codes differ only in their high digit, and together they make a bomb.
        Assert.Equal(DDZCardsType.BOMB, DDZ_Algorithms.CheckPackerhands(Cards(0x07, 0x17, 0x27, 0x37)).CardsType);
        Assert.Equal(DDZCardsType.JUNKO, DDZ_Algorithms.CheckPackerhands(Cards(0x07, 0x14, 0x05, 0x16, 0x03)).CardsType);
        Assert.Equal(DDZCardsType.AIRPLANE_ONE, DDZ_Algorithms.CheckPackerhands(Cards(0x03, 0x13, 0x23, 0x04, 0x14, 0x24, 0x09, 0x0a)).CardsType);
        Assert.Equal(DDZCardsType.NULL, DDZ_Algorithms.CheckPackerhands(Cards(0x03, 0x05)).CardsType);
    }

    [Fact]
    public void CardSizeOrdersAceAndJokersOnTop()
    {
        Assert.Equal(13u, DDZ_Algorithms.GetCardSize(0x01));
        Assert.Equal(14u, DDZ_Algorithms.GetCardSize(0x0e));
        Assert.Equal(15u, DDZ_Algorithms.GetCardSize(0x0f));
        Assert.Equal(12u, DDZ_Algorithms.GetCardSize(0x0d));
        Assert.Equal(3u, DDZ_Algorithms.GetCardSuit(0x25));
    }

    [Fact]
    public void ComparesPlays()
    {
        List<uint> bomb = Cards(0x07, 0x17, 0x27, 0x37);
        // CompareCards(table, answer) is true when the answer beats the table: the rocket beats a
        // bomb here, and the reverse is asserted false at the end of this test.
        Assert.True(DDZ_Algorithms.CompareCards(bomb, Cards(0x0e, 0x0f)));
        // A bomb beats a straight even though their types and lengths differ.
        Assert.True(DDZ_Algorithms.CompareCards(Cards(0x03, 0x14, 0x05, 0x16, 0x07), Cards(0x09, 0x19, 0x29, 0x39)));
        // An equal pair does not beat the table; only a bigger one does, as the next line shows.
        Assert.False(DDZ_Algorithms.CompareCards(Cards(0x05, 0x15), Cards(0x25, 0x35)));
        Assert.True(DDZ_Algorithms.CompareCards(Cards(0x05, 0x15), Cards(0x26, 0x36)));
        // A straight of six does not beat a straight of five, because the lengths must match.
        Assert.False(DDZ_Algorithms.CompareCards(Cards(0x03, 0x14, 0x05, 0x16, 0x07), Cards(0x04, 0x15, 0x06, 0x17, 0x08, 0x09)));
        Assert.False(DDZ_Algorithms.CompareCards(Cards(0x0e, 0x0f), bomb));
    }

    [Fact]
    public void HintsAndAssociates()
    {
        // The hand's 0x04 is too small to beat the single on the table, so only 0x06 and 0x17 come
        // back, one list each.
        List<List<uint>> hints = DDZ_Algorithms.GetCardsHint(Cards(0x05), Cards(0x04, 0x06, 0x17));
        Assert.Equal(new[] { Cards(0x06), Cards(0x17) }, hints);
        // From the chosen 0x08 the other 0x08-rank card is added to make a pair that beats the
        // table's pair, and 0x09 is left out.
        List<uint> assoc = DDZ_Algorithms.GetCardsAssociate(Cards(0x05, 0x15), Cards(0x08, 0x18, 0x09), Cards(0x08));
        Assert.Equal(Cards(0x18, 0x08), assoc);
        // Against a bomb, the chosen joker is associated with the rocket.
        Assert.Equal(Cards(0x0f, 0x0e), DDZ_Algorithms.GetCardsAssociate(Cards(0x07, 0x17, 0x27, 0x37), Cards(0x03, 0x13, 0x0e, 0x0f), Cards(0x0e)));
        // The two jokers are no pair to carry with a triple: only the rocket answers.
        Assert.Equal(new[] { Cards(0x0f, 0x0e) }, DDZ_Algorithms.GetCardsHint(Cards(0x03, 0x13, 0x23, 0x04, 0x14), Cards(0x05, 0x15, 0x25, 0x0e, 0x0f)));
        // A hand that is exactly a bigger straight of the table's length.
        Assert.Equal(Cards(0x08, 0x07, 0x16, 0x05, 0x04), DDZ_Algorithms.GetCardsAssociate(Cards(0x03, 0x14, 0x05, 0x16, 0x07), Cards(0x04, 0x05, 0x16, 0x07, 0x08), Cards(0x04)));
    }
}

public class ByteTests
{
    [Fact]
    public void LzmaFileInTheGameFormatDecompresses()
    {
        byte[] original = new byte[5000];
        // Builds 5000 bytes that follow a repeating pattern, so the compressor has real input and
        // every byte of the output can be checked.
        for (int i = 0; i < original.Length; i++) original[i] = (byte)(i * 7 % 251);
        MemoryStream packed = new MemoryStream();
        var encoder = new SharpCompress.Compressors.LZMA.LzmaStream(new SharpCompress.Compressors.LZMA.LzmaEncoderProperties(), false, packed);
        encoder.Write(original, 0, original.Length);
        // The encoder's five property bytes are read before Dispose, and they become the file's
        // first five bytes.
        byte[] props = encoder.Properties;
        // Dispose finishes the stream, so packed holds the whole body by the time ToArray runs
        // below.
        encoder.Dispose();
        byte[] length = BitConverter.GetBytes((long)original.Length);
        // Each byte of the little-endian length is XORed with 168; this is the masked length that
        // DecompressFileLZMA expects after the properties.
        for (int i = 0; i < 8; i++) length[i] ^= 168;

        string dir = Directory.CreateTempSubdirectory().FullName;
        string inFile = Path.Combine(dir, "a.lzma"), outFile = Path.Combine(dir, "a.bin");
        using (FileStream f = File.Create(inFile))
        {
            // File layout: five property bytes, eight masked length bytes, then the compressed
            // body.
            f.Write(props, 0, 5);
            f.Write(length, 0, 8);
            byte[] body = packed.ToArray();
            f.Write(body, 0, body.Length);
        }
        Compress7Zip.DecompressFileLZMA(inFile, outFile);
        Assert.Equal(original, File.ReadAllBytes(outFile));
    }

    [Fact]
    public void ConverterSwapsAndIsItsOwnInverse()
    {
        // On a little-endian host, swapping the bytes of 0x12345678 gives 0x78563412.
        Assert.Equal(0x78563412, Converter.GetBigEndian(0x12345678));
        Assert.Equal(0x12345678, Converter.GetBigEndian(Converter.GetBigEndian(0x12345678)));
        Assert.Equal(0x3412, Converter.GetBigEndian((ushort)0x1234));
        Assert.Equal(0x78563412u, Converter.GetBigEndian(0x12345678u));
        Assert.Equal(0x0807060504030201L, Converter.GetBigEndian(0x0102030405060708L));
        Assert.Equal(1.5, Converter.GetBigEndian(Converter.GetBigEndian(1.5)));
        // IEEE 1.5 is 3F F8 00 00 00 00 00 00; read from these bytes on this host, it is the
        // reversed 1.5 that GetBigEndian must return.
        Assert.Equal(BitConverter.ToDouble(new byte[] { 0x3f, 0xf8, 0, 0, 0, 0, 0, 0 }, 0), Converter.GetBigEndian(1.5));
        Assert.Equal(2.5f, Converter.GetBigEndian(Converter.GetBigEndian(2.5f)));
        // Likewise 2.5f is 40 20 00 00, so its reversed form is these bytes read in host order.
        Assert.Equal(BitConverter.ToSingle(new byte[] { 0x40, 0x20, 0, 0 }, 0), Converter.GetBigEndian(2.5f));
    }
}
