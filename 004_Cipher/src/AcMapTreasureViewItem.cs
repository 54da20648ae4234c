/*
 * One tappable treasure icon. SetInfo picks both sprites from the item's master record, and SetPos
 * places the icon at once. MovePos starts an eased slide along x that Update runs until the icon
 * snaps to the target. A tap reports the Index assigned by the owning group through onClick.
 */
using UnityEngine;

public class AcMapTreasureViewItem : MonoBehaviour {

	//--------------------------------------------------
	// セットアップ.
	[SerializeField]
	private UISprite m_spriteBg = null;

	[SerializeField]
	private UISprite m_spriteIcon = null;

	[SerializeField]
	private UIButton m_buttonTap = null;

	//--------------------------------------------------
	// 定数＆構造体＆列挙型.
	
	//--------------------------------------------------
	// クラス＆デリゲート.
	
	//--------------------------------------------------
	// メンバ変数.
	private uint m_itemId = 0;
	private int m_index = 0;
	private float m_targetX = 0.0f;
	private bool m_isMove = false;
	private Transform m_myTrans;

	//--------------------------------------------------
	// publicメソッド.
	public uint ItemId {
		get { return m_itemId; }
	}

	public int Index {
		get { return m_index; }
		set { m_index = value; }
	}

	//--------------------------------------------------
	// delegate.
	public System.Action<int> onClick { get; set; }

	public void SetInfo(uint aItemId) {
		m_itemId = aItemId;

		AcMasterDataItemRecord record = AcMasterDataItem.GetRecord(aItemId);
		// An unknown id hides the icon, so a grid can hold inactive slots.
		if( record == null ) {
			LcLogger.Error("TreasureView : item id is invalid.[ " + aItemId + " ]", LcLogger.EVERBOSE.NORMAL);
			this.gameObject.SetActive(false);
			return ;
		}

		string prefabName = "ui_" + record.PrefabName;

		m_spriteBg.spriteName = prefabName;
		m_spriteIcon.spriteName = prefabName;
	}

	public void SetPos(float aX, float aY) {
		Vector3 pos = transform.localPosition;
		pos.x = aX;
		pos.y = aY;
		// Resetting the target and clearing m_isMove stops any slide in progress, so Update won't
		// pull the icon back.
		m_targetX = aX;
		m_isMove = false;
		transform.localPosition = pos;
	}

	public void MovePos(float aX) {
		m_targetX = aX;
		m_isMove = true;
	}

	//--------------------------------------------------
	// privateメソッド.
	private void Awake() {
		m_myTrans = transform;

		m_buttonTap.onClick.Add(new EventDelegate(OnClickItem));
	}

	private void Update() {
		float dt = Time.deltaTime;

		if( m_isMove ) {
			UpdatePosition(dt);
		}
	}

	/// <summary>
	/// Nothing is reported until onClick is assigned, as the group's AddItem does.
	/// </summary>
	private void OnClickItem() {
		if( onClick != null ) {
			onClick(m_index);
		}
	}
	
	private void UpdatePosition(float dt) {
		Vector3 pos = m_myTrans.localPosition;

		float check = m_targetX - pos.x;
		if( Mathf.Abs(check) < 2.0f ) {
			// 目標位置に十分近いので、位置を合わせる.
			pos.x = m_targetX;
			m_isMove = false;
		} else {
			const float MOVE_SPEED = 12.0f;
			// Each frame covers twelve times dt of the remaining gap: from 100 units away at 60
			// fps it moves 20, then 16, shrinking until the gap is under 2 and x is snapped.
			float pmove = check * MOVE_SPEED * dt;
			pos.x += pmove;
		}

		m_myTrans.localPosition = pos;
	}
}
