using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Threading;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Base for streams read from a source file and cut into segments; the source is either a
	/// FileBuffer or a plain FileStream, picked in OpenSource.
	/// </summary>
	public abstract class BasicPacketStream
	{
		protected string usedFile = "";
		protected FileStream DateiStream;
		protected FileBuffer BufferStream;
		private bool useBuffer = false;
		protected Hashtable interestingStreamPoints;
		protected IProcessInformation pi;
		private int lastPercentage = -1;
		private static volatile bool keepRunning = true;
		private static int cpuLoad = 95;
		private static readonly Stopwatch loopWatch = Stopwatch.StartNew();

		/// <summary>
		/// Pushes the text to pi, if one is set.
		/// </summary>
		protected internal string progress_description
		{
			set
			{
				lastPercentage = -1;
				if (pi != null) pi.ProgressDescription = value;
			}
		}

		/// <summary>
		/// Pushes the value to pi only when its whole percent changes; -1 (unknown) is not pushed.
		/// </summary>
		protected internal decimal progress_percentage
		{
			set
			{
				int v = (int)value;
				if (pi != null && v >= 0 && v != lastPercentage)
				{
					lastPercentage = v;
					pi.PercentageComplete = value;
				}
			}
		}

		/// <summary>
		/// Global cancel flag; false makes ManageLoop stop every running loop.
		/// </summary>
		public static bool KeepRunning
		{
			get { return keepRunning; }
			set { keepRunning = value; }
		}

		/// <summary>
		/// Share of the time (percent) that loops calling ManageLoop may work.
		/// </summary>
		public static int CpuLoad
		{
			set { cpuLoad = value; }
		}

		/// <summary>
		/// Called once per loop step: after each 100 ms of work it sleeps so that the work takes
		/// CpuLoad percent of the time. false means stop.
		/// </summary>
		public static bool ManageLoop()
		{
			long worked = loopWatch.ElapsedMilliseconds;
			if (worked >= 100)
			{
				if (cpuLoad > 0 && cpuLoad < 100)
					Thread.Sleep((int)(System.Math.Min(worked, 200) * (100 - cpuLoad) / cpuLoad));
				loopWatch.Reset();
				loopWatch.Start();
			}
			return keepRunning;
		}

		public abstract void CreateIndex(string FileName);

		/// <summary>
		/// Indexes FileName, reporting progress to pi (may be null) and stopping when KeepRunning
		/// turns false.
		/// </summary>
		public void CreateIndex(string FileName, IProcessInformation pi)
		{
			this.pi = pi;
			CreateIndex(FileName);
		}

		public abstract AVStreamWriter CreateWriter(string FileName);

		/// <summary>
		/// Appends pictures/samples start to end to the writer; progress goes to the writer's PI.
		/// </summary>
		public abstract void Cut(AVStreamWriter fs, int start, int end);
		public abstract string IsCutInPoint(int pos, decimal fps);
		public abstract string IsCutOutPoint(int pos, decimal fps);

		public abstract string StreamExtension
		{
			get;
		}

		public abstract long CalculateLength(int start, int end);

		public string StreamName
		{
			get
			{
				return usedFile;
			}
		}

		public BasicPacketStream()
		{
			progress_percentage = 0;
			interestingStreamPoints = new Hashtable();
		}

		/// <summary>
		/// Copies bytes AnfangsAdr through EndAdr inclusive from DateiStream to fs, so it needs the
		/// unbuffered source.
		/// </summary>
		protected virtual void CopySegment(AVStreamWriter fs, long AnfangsAdr, long EndAdr)
		{
			// Anfangsadresse muss im Stream sein
			// Endadresse kann darüber hinausgehen
			// Zielstream muss offen sein
			// Es wird vom Anfang des Streams kopiert
			
			// Datenblock
			byte[] DatenBlock = new byte[65536];
			// restliche data in stream
			long Rest = EndAdr - AnfangsAdr + 1;
						
			DateiStream.Seek(AnfangsAdr, SeekOrigin.Begin);

			//Only copy full packets of the stream
			while (Rest > DatenBlock.Length)
			{
				if (!ManageLoop())
					return;
				// Percentage of the inclusive byte range already copied, before this block.
				progress_percentage = (decimal)100 * (EndAdr - AnfangsAdr + 1 - Rest) / ((decimal)(EndAdr - AnfangsAdr + 1));
				// Only the bytes actually read are written; copying stops at the end of the source.
				int Gelesen = DateiStream.Read(DatenBlock, 0, DatenBlock.Length);
				if (Gelesen <= 0)
					return;
				fs.Write(DatenBlock, 0, Gelesen);
				Rest -= Gelesen;
			}
			// rest
			while (Rest > 0)
			{
				int Gelesen = DateiStream.Read(DatenBlock, 0, (int)Rest);
				if (Gelesen <= 0)
					break;
				fs.Write(DatenBlock, 0, Gelesen);
				Rest -= Gelesen;
			}
			
		}

		/// <summary>
		/// Opens file for reading
		/// </summary>
		/// <param name="FileName">File to read</param>
		/// <param name="UseBuffer">true = use buffer, false = direct use file stream</param>
		protected virtual void OpenSource(string FileName, bool UseBuffer)
		{
			// Closes any previously opened source first so it is not leaked when reopening.
			CloseSource();
			
			// The flag is stored so CloseSource knows which of the two streams to close.
			useBuffer = UseBuffer;

			if (useBuffer)
			{
				BufferStream = new FileBuffer();
				BufferStream.Open(FileName);
			}
			else
				DateiStream = File.OpenRead(FileName);
			
		}
		/// <summary>
		/// Close source file
		/// </summary>
		protected virtual void CloseSource()
		{
			// Only the stream of the current mode is closed; DateiStream is not set to null after
			// closing.
			if (useBuffer)
			{
				if (BufferStream != null)
				{
					BufferStream.Close();
					BufferStream = null;
				}
			}
			else
				if (DateiStream != null)
				DateiStream.Close();
		}

		public virtual Hashtable InterestingStreamPoints
		{
			get { return this.interestingStreamPoints; }
		}
	}
}
