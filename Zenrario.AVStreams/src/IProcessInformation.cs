namespace Zenrario.AVStreams
{
	/// <summary>
	/// Progress and cancel callback of a long running stream job (indexing, cutting, encoding).
	/// </summary>
	public interface IProcessInformation
	{
		decimal PercentageComplete
		{
			set;
		}

		bool KeepRunning
		{
			get;
		}

		string ProgressDescription
		{
			set;
		}
	}
}
