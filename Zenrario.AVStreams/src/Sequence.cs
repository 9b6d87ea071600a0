namespace Zenrario.AVStreams
{
	/// <summary>
	/// Parsing half of the sequence header object (ISO/IEC 11172-2 and 13818-2 sequence_header,
	/// sequence_extension and sequence_display_extension).
	/// </summary>
	public partial class Sequence
	{
		/// <summary>
		/// Reads the header after its start code, skips the quantiser matrices (see
		/// EnsureExtendedData) and reads the extensions that follow. The buffer is left before the
		/// next start code that is neither an extension nor user data, so an index scan finds it.
		/// </summary>
		protected override void InternalParse(InputBuffer inBuf)
		{
			byte[] b = new byte[8];
			inBuf.Read(b, 8);
			horizontal_size_value = (short)((b[0] << 4) + (b[1] >> 4));
			vertical_size_value = (short)(((b[1] & 15) << 8) + b[2]);
			aspect_ratio_information = (short)(b[3] >> 4);
			frame_rate_code = (short)(b[3] & 15);
			// 18 bits, then a marker bit, then the 10-bit vbv_buffer_size_value.
			bit_rate_value = (b[4] << 10) + (b[5] << 2) + (b[6] >> 6);
			vbv_buffer_size_value = (short)(((b[6] & 31) << 5) + (b[7] >> 3));
			bool loadNonIntra = (b[7] & 1) == 1;
			if ((b[7] & 2) == 2)
			{
				// The intra matrix starts at the last bit of b[7], so the non-intra flag is the
				// last bit of its 64th byte.
				inBuf.SeekRelative(63);
				loadNonIntra = (inBuf.ReadByte() & 1) == 1;
			}
			if (loadNonIntra)
			{
				inBuf.SeekRelative(64);
			}

			// MPEG-1 has no sequence extension and is always progressive; an extension sets it below.
			progressive_sequence = true;
			while (Mpeg12Video.NextStartCode(inBuf))
			{
				int code = inBuf.Peek(0);
				if (code == Mpeg12VideoConst.UserDataStartCode)
				{
					inBuf.SeekRelative(1);
					continue;
				}
				if (code != Mpeg12VideoConst.ExtensionStartCode)
				{
					inBuf.SeekRelative(-3);
					return;
				}
				inBuf.SeekRelative(1);
				switch (inBuf.Peek(0) >> 4)
				{
					case Mpeg12VideoConst.SequenceExtensionID:
						byte[] e = new byte[6];
						inBuf.Read(e, 6);
						sequence_extension_exist = true;
						profile_and_level_indication = (short)(((e[0] & 15) << 4) + (e[1] >> 4));
						progressive_sequence = (e[1] & 8) == 8;
						chroma_format = (short)((e[1] & 6) >> 1);
						low_delay = (e[5] & 128) == 128;
						break;
					case Mpeg12VideoConst.SequenceDisplayExtensionID:
						// Kept with its start code: 9 bytes, or 12 with the colour description.
						sde_adr = inBuf.Position - 4;
						sde_data = new byte[(inBuf.Peek(0) & 1) == 1 ? 12 : 9];
						inBuf.SeekRelative(-4);
						inBuf.Read(sde_data, sde_data.Length);
						break;
				}
			}
		}

		/// <summary>
		/// Reads the quantiser matrices (in bitstream order) that InternalParse skips.
		/// </summary>
		internal override void EnsureExtendedData(FileBuffer mediastream)
		{
			mediastream.SeekAbsolute(adress + 11);
			int flags = mediastream.ReadByte();
			if ((flags & 2) == 2)
			{
				byte[] m = new byte[64];
				mediastream.Read(m, 64);
				intra_quantizer_matrix = new byte[64];
				for (int i = 0; i < 64; i++)
				{
					intra_quantizer_matrix[i] = (byte)(((i == 0 ? flags : m[i - 1]) << 7) + (m[i] >> 1));
				}
				flags = m[63];
			}
			if ((flags & 1) == 1)
			{
				non_intra_quantizer_matrix = new byte[64];
				mediastream.Read(non_intra_quantizer_matrix, 64);
			}
		}
	}
}
