// Backend replacement stand-in: makes small valid PNG pictures for seed products, avatars and social media.
using System.IO.Compression;
using System.Text;

namespace BackendReplacement;

public static class Png
{
    static readonly uint[] Table = Enumerable.Range(0, 256).Select(n =>
    {
        uint c = (uint)n;
        for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
        return c;
    }).ToArray();

    static uint Crc(byte[] data)
    {
        uint c = 0xFFFFFFFF;
        foreach (var b in data) c = Table[(c ^ b) & 0xFF] ^ (c >> 8);
        return c ^ 0xFFFFFFFF;
    }

    static void Chunk(Stream s, string type, byte[] data)
    {
        var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
        s.Write(BE((uint)data.Length));
        s.Write(body);
        s.Write(BE(Crc(body)));
    }

    static byte[] BE(uint v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

    public static byte[] Make(int w, int h, string seed)
    {
        uint hash = 2166136261;
        foreach (var ch in seed ?? "") hash = (hash ^ ch) * 16777619;
        byte r = (byte)(80 + hash % 150), g = (byte)(80 + (hash >> 8) % 150), b = (byte)(80 + (hash >> 16) % 150);
        var raw = new MemoryStream();
        for (int y = 0; y < h; y++)
        {
            raw.WriteByte(0);
            for (int x = 0; x < w; x++)
            {
                bool stripe = ((x + y) / 16) % 2 == 0;
                raw.WriteByte(stripe ? r : (byte)(r / 2)); raw.WriteByte(stripe ? g : (byte)(g / 2)); raw.WriteByte(stripe ? b : (byte)(b / 2));
            }
        }
        var z = new MemoryStream();
        using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw.ToArray());
        var o = new MemoryStream();
        o.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        Chunk(o, "IHDR", BE((uint)w).Concat(BE((uint)h)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
        Chunk(o, "IDAT", z.ToArray());
        Chunk(o, "IEND", Array.Empty<byte>());
        return o.ToArray();
    }

    public static string Ext(byte[] b) => ContentType(b) == "image/png" ? "png" : "jpg";

    public static string ContentType(byte[] b) =>
        b.Length > 3 && b[0] == 137 && b[1] == 80 ? "image/png" : b.Length > 2 && b[0] == 0xFF && b[1] == 0xD8 ? "image/jpeg" : "application/octet-stream";
}
