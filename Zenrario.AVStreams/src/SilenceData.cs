/*
 * Defines one table, Silence, keyed on four columns with a byte[] Data column, whose rows are
 * built as SilenceRow so that lookups by key come back typed.
 */
using System.Data;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Typed DataSet of SilenceData.xml: one silence frame per audio type, bit rate (bit/s), sample
	/// rate and mode, used to pad cut audio (SilenceHandler).
	/// </summary>
	public class SilenceData : DataSet
	{
		private SilenceDataTable silence = new SilenceDataTable();

		public SilenceData()
		{
			DataSetName = "SilenceData";
			Tables.Add(silence);
		}

		public SilenceDataTable Silence
		{
			get { return silence; }
		}

		public class SilenceDataTable : DataTable
		{
			public SilenceDataTable() : base("Silence")
			{
				// The four key columns form one composite primary key, so a second row with the
				// same Type, Bitrate, Samplerate and Mode is rejected with a ConstraintException.
				PrimaryKey = new DataColumn[] { Columns.Add("Type", typeof(string)), Columns.Add("Bitrate", typeof(int)),
					Columns.Add("Samplerate", typeof(int)), Columns.Add("Mode", typeof(string)) };
				Columns.Add("Data", typeof(byte[]));
			}

			public SilenceRow FindByTypeBitrateSamplerateMode(string Type, int Bitrate, int Samplerate, string Mode)
			{
				// Gives null when no row has all four values; they must be passed in key column
				// order.
				return (SilenceRow)Rows.Find(new object[] { Type, Bitrate, Samplerate, Mode });
			}

			protected override System.Type GetRowType()
			{
				return typeof(SilenceRow);
			}

			/// <summary>
			/// Together with GetRowType, this makes the table create SilenceRow objects, which the
			/// cast in FindByTypeBitrateSamplerateMode relies on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SilenceRow(builder);
			}
		}

		public class SilenceRow : DataRow
		{
			internal SilenceRow(DataRowBuilder builder) : base(builder)
			{
			}

			public byte[] Data
			{
				// An unset Data field holds DBNull, which this cast rejects with an
				// InvalidCastException.
				get { return (byte[])this["Data"]; }
			}
		}
	}
}
