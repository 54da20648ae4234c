/*
 * Fills the status labels with the floor hero's attack power, gold and gems, on each WindowOpen
 * and each Refresh call. When a tween ends, the contents object is shown only if the sequence is
 * Show.
 */
using UnityEngine;

/**
 * ゲーム中のステータスウィンドウを操作するクラス。
 */
public class AcDgGuiWindowStatus : AcWindowBase<AcDgGuiWindowStatus>
{
	[SerializeField]
	private UILabel m_lbAttackPow;		///< 勇者攻撃力
	
	[SerializeField]
	private UILabel m_lbGold;			///< 所持している金貨表示用
	
	[SerializeField]
	private UILabel m_lbGem;			///< 所持しているジェム表示用
	
	
	/*
	 * ウィンドウの表示を開始する。
	 */
	public override void WindowOpen()
	{
		base.WindowOpen();

		_contentsRefresh();
	}
	
	/*
	 * ウィンドウの更新を開始する。
	 */
	public void Refresh()
	{
		_contentsRefresh();
	}
	
	/*
	 * ウィンドウの見た目を更新する。
	 */
	void _contentsRefresh()
	{
		AcDgFloorHero currentFloorHero = AcDgHero.FloorHero;

		//攻撃力
		string totalAttackPow = currentFloorHero.Attack.ToString();

		// 武器を装備していたらUI表示用の値を追加する
		if( currentFloorHero.IsEquipWeapon() )
		{
			// Weapon power is shown as a separate "+" term, not summed: base 12 with a weapon of 5
			// reads "12+5".
			totalAttackPow += "+" + currentFloorHero.EquipWeaponItemOwnLink.NowAttackPow;
		}
		m_lbAttackPow.text = totalAttackPow;
		
		// 金貨とジェム
		m_lbGold.text = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gold.ToString();
		m_lbGem.text = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Gem.ToString();
	}

	/**
	 * Tween終了時に呼ばれる関数。
	 */
	protected override void OnFinishedTween()
	{
		// Any sequence other than Show hides the contents once the tween finishes.
		if( m_sequence == ESequence.Show ) {
			m_contentsObject.SetActive( true );
		}
		else {
			m_contentsObject.SetActive( false );
		}
	}
}
