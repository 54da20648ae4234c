/*
 * Holds a single prohibited-word entry. IsValidate accepts it only when Word is non-empty and logs
 * "Word" otherwise, while Plot passes the word alone to LcUtility.AppendStringList for logging.
 */
using UnityEngine;

public class AcMasterDataProhibitWordRecord : AiDataRecord
{
    public string Word;

    public AcMasterDataProhibitWordRecord()
    {
        Word = string.Empty;
    }

    public void Clear()
    {
    }

    public string Plot()
    {
        return LcUtility.AppendStringList(new string[] {
                this.Word,
		    }, " : ");
    }

    public bool IsValidate()
    {
        if (false == IsValidateWord(this.Word))
        {
            Debug.LogError("Word");
            return false;
        }

        return true;
    }

    public static bool IsValidateWord(string aWord)
    {
        return false == string.IsNullOrEmpty(aWord);
    }
}
