/*
 * Holds one index generation of a directory as plain values: its generation number, local and UTC
 * time texts, a commit message and a pointer text. The optional texts default to empty strings.
 */
namespace LtfsGuiLeAdmin
{
	/// <summary>
	/// 一つのディレクトリにある一つのインデックス（世代）
	/// </summary>
	public class CRollbackPoint
	{
		public int Generation { get; set; }
		public string LocalDateTime { get; set; }

		public string UTCDateTime { get; set; }

		public string CommitMessage { get; set; }

		public string Ptr { get; set; }

		public CRollbackPoint(int nGeneration, string strLocalDateTime, string strPtr="", string strUTCDateTime="", string strCommitMessage="")
		{
			Generation = nGeneration;
			LocalDateTime = strLocalDateTime;
			UTCDateTime = strUTCDateTime;
			CommitMessage = strCommitMessage;
			Ptr = strPtr;
		}
	}
}
