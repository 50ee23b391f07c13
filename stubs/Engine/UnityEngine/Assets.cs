// Stand-in for Unity's textures and sprites: a texture holds the bytes of an encoded image and its size; no pixels are drawn.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
		/// <summary>
		/// These three values are fixed and read-only in this stub, whereas Unity lets a script set
		/// them.
		/// </summary>
		public FilterMode filterMode => FilterMode.Bilinear;
		public int anisoLevel => 1;
		public float mipMapBias => 0f;
	}

	public sealed class Texture2D : Texture
	{
		byte[] encoded;

		public TextureFormat format { get; }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.format = format;
		}

		// Reads the size from a PNG or JPEG header and keeps the bytes; anything else is refused, as Unity does.
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24) return false;
			if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = BigEndian(data, 16, 4);
				height = BigEndian(data, 20, 4);
			}
			else if (data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < data.Length && data[i] == 0xFF)
				{
					byte marker = data[i + 1];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						height = BigEndian(data, i + 5, 2);
						width = BigEndian(data, i + 7, 2);
						break;
					}
					i += 2 + BigEndian(data, i + 2, 2);
				}
			}
			else return false;
			encoded = data;
			return true;
		}

		/// <summary>
		/// Returns the bytes LoadImage was given, so a loaded JPEG comes back as JPEG data; Unity
		/// encodes the pixels as PNG.
		/// </summary>
		public byte[] EncodeToPNG() => encoded ?? BlankPng(width, height);

		/// <summary>
		/// Gives the same bytes as EncodeToPNG, not JPEG data as Unity does.
		/// </summary>
		public byte[] EncodeToJPG() => EncodeToPNG();

		static int BigEndian(byte[] data, int offset, int count)
		{
			int value = 0;
			for (int i = 0; i < count; i++) value = (value << 8) | data[offset + i];
			return value;
		}

		// A white picture of the texture's size, for a texture that was never given an image.
		static byte[] BlankPng(int width, int height)
		{
			width = Math.Max(1, width);
			height = Math.Max(1, height);
			var raw = new byte[(width * 3 + 1) * height];
			for (int y = 0; y < height; y++)
				for (int x = 1; x <= width * 3; x++) raw[y * (width * 3 + 1) + x] = 255;
			var pixels = new MemoryStream();
			using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true)) z.Write(raw, 0, raw.Length);
			var png = new MemoryStream();
			png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 });
			var header = new byte[13];
			WriteBigEndian(header, 0, width);
			WriteBigEndian(header, 4, height);
			header[8] = 8;
			header[9] = 2;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", pixels.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void WriteBigEndian(byte[] data, int offset, int value)
		{
			for (int i = 0; i < 4; i++) data[offset + i] = (byte)(value >> (24 - 8 * i));
		}

		static void Chunk(Stream output, string type, byte[] data)
		{
			var buffer = new byte[12 + data.Length];
			WriteBigEndian(buffer, 0, data.Length);
			for (int i = 0; i < 4; i++) buffer[4 + i] = (byte)type[i];
			Array.Copy(data, 0, buffer, 8, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= buffer[i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			WriteBigEndian(buffer, 8 + data.Length, (int)~crc);
			output.Write(buffer, 0, buffer.Length);
		}
	}

	public sealed class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, name = texture ? texture.name : "" };

		static readonly System.Collections.Generic.Dictionary<string, Sprite> art = new System.Collections.Generic.Dictionary<string, Sprite>();

		// The blank placeholder of the art asset of that name: the same sprite wherever the name is used.
		internal static Sprite Blank(string name)
		{
			if (!art.TryGetValue(name, out var sprite))
				art[name] = sprite = new Sprite { texture = new Texture2D(1, 1, TextureFormat.RGBA32, false), rect = new Rect(0, 0, 1, 1), name = name };
			return sprite;
		}
	}

	public sealed class Resources
	{
		/// <summary>
		/// Frees nothing; a coroutine yielding the result goes on at the next frame.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
	}
}
