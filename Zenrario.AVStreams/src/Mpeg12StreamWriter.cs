using Zenrario.Common;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Output of Mpeg12Video.Cut: carries the cut settings and the running state of the former
	/// CutParameter; Close finishes the stream and leaves its index in ResultIndex.
	/// </summary>
	public class Mpeg12StreamWriter : AVStreamWriter
	{
		internal CutParameter cr = new CutParameter();
		private Mpeg12Video video;

		internal Mpeg12StreamWriter(string filename, Mpeg12Video video)
		: base (filename)
		{
			this.video = video;
			cr.first_call = true;
		}

		public decimal ComplianceMaxBitrate
		{
			set { cr.complianceMaxBitrate = value; }
		}

		public int ComplianceMaxFrames
		{
			set { cr.complianceMaxFrames = value; }
		}

		public bool ModifySDE
		{
			set { cr.modifySDE = value; }
		}

		public bool RecalcBitrate
		{
			set { cr.recalcBitrate = value; }
		}

		public bool CreateDVDCompliantStream
		{
			set { cr.createDVDCompilantStream = value; }
		}

		/// <summary>
		/// Sequence display extension (with start code) written when ModifySDE is set; null drops it.
		/// </summary>
		public byte[] SDE
		{
			set { cr.sde = value; }
		}

		public FirstSequenceAction FirstSequence
		{
			set { cr.firstSequence = value; }
		}

		public SequenceEndAction SequenceEnd
		{
			set { cr.sequenceEndCode = value; }
		}

		public IVideoEncoder VideoEncoder
		{
			set { cr.videoEncoder = value; }
		}

		/// <summary>
		/// aspect_ratio_information written into every sequence header; 0 keeps the source's.
		/// </summary>
		public short NewAspectRatio
		{
			set { cr.newAspectRatio = value; }
		}

		/// <summary>
		/// Index of the written stream; complete after Close, null when nothing was cut.
		/// </summary>
		public IndexContainer ResultIndex
		{
			get { return cr.resultIndex; }
		}

		public override void Close()
		{
			if (IsOpen && cr.resultIndex != null)
			{
				cr.last_call = true;
				video.CloseCut(this, cr);
			}
			base.Close();
		}
	}
}
