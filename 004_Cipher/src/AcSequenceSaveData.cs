/*
 * Keeps the confirmed quest numbers in memory and mirrors them to device save data: loading
 * replaces the list, adding a new number saves the whole list again, and deleting clears both.
 */
using System.Collections.Generic;

/// <summary>
/// シーケンスの端末側の記録: 確認済み (NEW を外した) クエスト番号
/// </summary>
public class AcSequenceSaveData
{
	private List<int> m_confirmedQuestList = new List<int>();

	public void DataLoad()
	{
		m_confirmedQuestList = new List<int>(AcSaveData.LoadSequenceConfirmedQuest());
	}

	/// <summary>
	/// 記録を消す (シーケンスのリセット時)
	/// </summary>
	public void DataDelete()
	{
		m_confirmedQuestList.Clear();
		AcSaveData.DeleteSaveData(ESaveData.SEQUENCE);
	}

	public void AddConfirmedQuest(int aQuestNumber)
	{
		// A duplicate returns early, so nothing is written when the number is already confirmed.
		if (m_confirmedQuestList.Contains(aQuestNumber))
		{
			return;
		}
		m_confirmedQuestList.Add(aQuestNumber);
		AcSaveData.SaveSequenceConfirmedQuest(m_confirmedQuestList.ToArray());
	}

	public bool CheckConfirmedQuest(int aQuestNumber)
	{
		return m_confirmedQuestList.Contains(aQuestNumber);
	}
}
