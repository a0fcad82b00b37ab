namespace cfg
{
	using System.IO;

	using ByteArrayInputStream = java.io.ByteArrayInputStream;
	using ByteArrayOutputStream = java.io.ByteArrayOutputStream;
	using DataInputStream = java.io.DataInputStream;
	using DataOutputStream = java.io.DataOutputStream;

	/// <summary>
	/// A block of save data: a table of ints, a table of strings and a table of byte blobs.
	/// Stored as one record: big-endian int count + ints, int count + UTF strings, int count +
	/// (int length + bytes) per blob.
	/// </summary>
	public class PropertyBase
	{
		public int[] ints;

		public string[] strs;

		public byte[][] bins;

		/// <summary>Zeroed ints, empty strings and empty blobs of the given counts.</summary>
		public PropertyBase(int intNum, int strNum, int binNum)
		{
			ints = new int[intNum];
			strs = new string[strNum];
			for (int i = 0; i < strNum; i++)
			{
				strs[i] = string.Empty;
			}
			bins = new byte[binNum][];
			for (int i = 0; i < binNum; i++)
			{
				bins[i] = new byte[0];
			}
		}

		public byte[] ToByteArray()
		{
			ByteArrayOutputStream buffer = new ByteArrayOutputStream();
			DataOutputStream output = new DataOutputStream(buffer);
			try
			{
				output.WriteInt(ints.Length);
				for (int i = 0; i < ints.Length; i++)
				{
					output.WriteInt(ints[i]);
				}
				output.WriteInt(strs.Length);
				for (int i = 0; i < strs.Length; i++)
				{
					output.WriteUTF((strs[i] == null) ? string.Empty : strs[i]);
				}
				output.WriteInt(bins.Length);
				for (int i = 0; i < bins.Length; i++)
				{
					byte[] bin = (bins[i] == null) ? new byte[0] : bins[i];
					output.WriteInt(bin.Length);
					output.Write(bin, 0, bin.Length);
				}
				output.Flush();
				return buffer.ToByteArray();
			}
			finally
			{
				output.Close();
			}
		}

		/// <summary>
		/// Reads a record written by ToByteArray. Tables keep at least their present size, so
		/// an older, shorter record leaves the newer entries at their fresh values.
		/// </summary>
		public void Load(byte[] data)
		{
			DataInputStream input = new DataInputStream(new ByteArrayInputStream(data));
			try
			{
				int n = input.ReadInt();
				if (n > ints.Length)
				{
					System.Array.Resize(ref ints, n);
				}
				for (int i = 0; i < n; i++)
				{
					ints[i] = input.ReadInt();
				}
				n = input.ReadInt();
				if (n > strs.Length)
				{
					System.Array.Resize(ref strs, n);
				}
				for (int i = 0; i < n; i++)
				{
					strs[i] = input.ReadUTF();
				}
				n = input.ReadInt();
				if (n > bins.Length)
				{
					System.Array.Resize(ref bins, n);
				}
				for (int i = 0; i < n; i++)
				{
					byte[] bin = new byte[input.ReadInt()];
					int read = 0;
					while (read < bin.Length)
					{
						int r = input.Read(bin, read, bin.Length - read);
						if (r < 0)
						{
							throw new EndOfStreamException();
						}
						read += r;
					}
					bins[i] = bin;
				}
			}
			finally
			{
				input.Close();
			}
		}
	}
}
