/*
 * Sets the floor number and dungeon name labels; both static setters do nothing when no instance
 * exists.
 */
using UnityEngine;

/// <summary>
/// フロア番号
/// </summary>
public class AcDgGuiFloorNo : Singleton<AcDgGuiFloorNo>
{
	// メンバ変数---------------------------------------------
	[SerializeField]
	private UILabel m_lbFloorNo;			// フロア番号ラベル
	[SerializeField]
	private UILabel m_lbB;					// B記号ラベル
	[SerializeField]
	private UILabel m_lbF;					// F記号ラベル
	[SerializeField]
	private AcDgGuiLabelAttach m_lblAttach;		// ラベルアタッチ

    [SerializeField]
    private UILabel m_lbDungeonName;        //難易度名

	/// <summary>
	/// フロアNOの設定
	/// </summary>
	public static void SetFloorNo( int aFloorNo )
	{
        if (IsValid == false)
        {
            return;
        }
		Singleton<AcDgGuiFloorNo>.Instance._setFloorNo( aFloorNo );
	}

    /// <summary>
    /// ズンジョン名設定
    /// </summary>
	public static void SetDungeonName( string aDungeonName )
	{
        if (IsValid == false)
        {
            return;
        }
        // The name goes into the label as given, with no lookup or formatting.
        Singleton<AcDgGuiFloorNo>.Instance.m_lbDungeonName.text = aDungeonName;
	}

	// MonoBehaviourMethod
	protected override void Awake () 
	{
		base.Awake();
	}

	// フロアNOの設定
	private void _setFloorNo( int aFloorNo )
	{
		// Writes the bare number with no B or F marker, those being separate labels; e.g. 12
		// becomes "12", and the label attach is reset only after the text has changed.
		m_lbFloorNo.text = aFloorNo.ToString();
		m_lblAttach.Reset();
	}
}
