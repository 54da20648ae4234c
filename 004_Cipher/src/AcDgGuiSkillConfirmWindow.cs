/*
 * Shows a confirmation window before a skill is used. Open fills in the icon, name and description
 * from the skill record. It works out which grids the skill would reach from the hero's current
 * cell, marks them on the floor, and dims the use label when the gauge is not full. The button
 * colliders stay off until the open tween finishes; after that the use button's collider is
 * enabled only if the gauge was full. Yes hands the computed target grids to the stored callback
 * and No hands over false and null; both then call Close, which disables the colliders, removes
 * the markers and shows the attack GUI again.
 */
using UnityEngine;

/// <summary>
/// スキル発動確認子画面.
/// </summary>
public class AcDgGuiSkillConfirmWindow : AcWindowBaseMultiTween<AcDgGuiSkillConfirmWindow> 
{
	[SerializeField]
	private UISprite m_spIcon;

	[SerializeField]
	private UILabel m_lbName;

	[SerializeField]
	private UILabel m_lbInfo;

	[SerializeField]
	private UIButton m_btnUse;

	[SerializeField]
	private UIWidget[] m_widgetButtonUseList;

	[SerializeField]
	private UIButton m_btnCancel;

	[SerializeField]
	private Collider[] m_colButtonList;

	#region field
	/// <summary>
	/// Receives true with the target grid list when the skill is accepted, or false with null when
	/// it is cancelled.
	/// </summary>
	System.Action<bool, System.Collections.Generic.List<AcDgGrid>> m_callback;
	AcMasterDataSkillRecord m_skillRecordLink;
	/// <summary>
	/// Filled by _emitSkillRangeMarker during Open and passed unchanged to the callback in
	/// OnButtonYes, so it reflects where the hero stood when the window opened.
	/// </summary>
	private System.Collections.Generic.List<AcDgGrid> m_targetGridList;
	/// <summary>
	/// Read in OnFinishedTween after the open tween, not in Open, to decide whether the use button
	/// becomes pressable.
	/// </summary>
	private bool m_isGaugeMax;
	#endregion

	#region public
	/// <summary>
	/// A null record returns before anything is set, so the window does not open and the callback
	/// is not stored.
	/// </summary>
	public void Open(AcMasterDataSkillRecord aSKillRecordLink, bool aIsGaugeMax, System.Action<bool, System.Collections.Generic.List<AcDgGrid>> aCallback)
	{
		if (aSKillRecordLink == null){
			return;
		}

		m_spIcon.spriteName = aSKillRecordLink.IconName;
		m_lbName.text = aSKillRecordLink.SkillName;
		m_lbInfo.text = aSKillRecordLink.SkillInfo;

		m_callback = aCallback;
		m_skillRecordLink = aSKillRecordLink;

		// Must follow the assignment of m_skillRecordLink, because _emitSkillRangeMarker reads the
		// field rather than the parameter.
		_emitSkillRangeMarker();
		_setUseButton(aIsGaugeMax);

		m_isGaugeMax = aIsGaugeMax;

		// Open/CloseSequence
		AcDgGuiTurnChange.SetIsVisible(false);
		AcDgGuiAttack.SetIsVisible(false);

		// The button colliders are still disabled at this point; OnFinishedTween turns them on
		// once the show sequence ends.
		WindowOpen();
	}

	/// <summary>
	/// Disables the colliders first so that neither button can fire a second time while the close
	/// tween plays.
	/// </summary>
	public void Close()
	{
		// ボタンのコライダーを無効化
		LcUtility.SetColliderEnabledParams(false, m_btnUse.collider, m_btnCancel.collider);

		// マーカー削除
		AcDgGridMarkerManager.DestroyMarker();

		// Open/CloseSequence
		AcDgGuiAttack.SetIsVisible(true);

		WindowClose();
	}
	#endregion

	#region private
	/// <summary>
	/// Drops the callback and record references when the window object is destroyed.
	/// </summary>
	private void OnDestroy(){
		m_callback = null;
		m_skillRecordLink = null;
	}

	private void Start()
	{
		// Keeps both buttons unpressable until Open's tween completes and OnFinishedTween enables
		// them.
		LcUtility.SetColliderEnabledParams(false, m_btnUse.collider, m_btnCancel.collider);
	}

	/// <summary>
	/// A null or empty array does nothing; otherwise every button's GameObject is set active or
	/// inactive together.
	/// </summary>
	private static void _setButtonGameObjectEnable(bool aIsActive, UIButton[] aButtonList)
	{
		if (LcUtility.IsNullOrEmptyArray(aButtonList)){
			return;
		}

		foreach (var button in aButtonList){
			button.gameObject.SetActive(aIsActive);
		}
	}

	private void _emitSkillRangeMarker()
	{
		if (m_skillRecordLink == null){
			return;
		}

		var floorHero = AcDgHero.FloorHero;
		if (floorHero == null){
			return;
		}

		// The record's range id selects the grid shape, centred on the hero's grid coordinates.
		m_targetGridList = _getGridListByRangeType(floorHero.GridX, floorHero.GridY, m_skillRecordLink.RangeId);

		// With no grids in range, no marker is emitted, but the empty or null list is still what
		// Yes will pass on.
		if (LcUtility.IsNullOrEmptyList(m_targetGridList)){
			return;
		}

		AcDgGridMarkerManager.EmitMarker(EDgGridMarkerType.SKILL_AREA, m_targetGridList);
	}

	private void _setUseButton(bool aIsGaugeMax)
	{
		// Only UILabel entries have their alpha changed: 1 when the gauge is full, 0.25 otherwise;
		// other widget types keep their colour.
		foreach (var widget in m_widgetButtonUseList){
			if (widget is UILabel){
				var color = widget.color;
				color.a = aIsGaugeMax ? 1f : 0.25f;
				widget.color = color;
			}
		}

		// Gray disabled colour marks an unusable skill; white is used when the gauge is full.
		m_btnUse.disabledColor = aIsGaugeMax ? Color.white : Color.gray;
	}

	protected override void OnFinishedTween()
	{
		// On Show, the open tween is disabled and the colliders are enabled, with the use button's
		// collider following m_isGaugeMax. On Close, only the close tween is disabled.
		if (ESequence.Show == m_sequence){
			m_multiTweenOpen.SetIsEnabled(false);

			m_btnUse.collider.enabled = m_isGaugeMax;
			m_btnCancel.collider.enabled = true;
		} else if (ESequence.Close == m_sequence){
			m_multiTweenClose.SetIsEnabled(false);
		}
	}

	/// <summary>
	/// Taps on the mask are swallowed, so tapping outside the window does not dismiss it.
	/// </summary>
	private void OnClickMask()
	{
		// なにもしない
	}

	public void OnButtonYes()
	{
		if (m_callback != null){
			// Passes the same list that was marked on the floor during Open.
			m_callback(true, m_targetGridList);
		}

		Close();
	}

	public void OnButtonNo()
	{
		if (m_callback != null){
			// Cancel passes null instead of the target list.
			m_callback(false, null);
		}

		Close();
	}

	/// <summary>
	/// Maps a range id to a grid shape around (aGridX, aGridY). Every matched id except 9000 is
	/// filtered by RemoveMaskedGrid. Id 9000 returns early and skips that filter. An id with no
	/// case leaves ret null and passes that null to RemoveMaskedGrid.
	/// </summary>
	private System.Collections.Generic.List<AcDgGrid> _getGridListByRangeType(int aGridX, int aGridY, uint aRangeId)
	{
		System.Collections.Generic.List<AcDgGrid> ret = null;

		switch (aRangeId){
			// 1 マス
			case 100:
				ret = AcDgGridManager.GetGridArea(aGridX, aGridY, 1);
				break;
			// 2 マス
			case 200:
				ret = AcDgGridManager.GetGridArea(aGridX, aGridY, 2);
				break;
			// ダイヤ選択 1 マス
			case 1100:
				ret = AcDgGridManager.GetGridDia(aGridX, aGridY, 1);
				break;
			// ダイヤ選択 2 マス
			case 1200:
				ret = AcDgGridManager.GetGridDia(aGridX, aGridY, 2);
				break;
			// ダイヤ選択 3 マス
			case 1300:
				ret = AcDgGridManager.GetGridDia(aGridX, aGridY, 3);
				break;
			// 縦列テスト 1 マス
			case 2100:
				ret = AcDgGridManager.GetGridSide(aGridX, aGridY, 1);
				break;
			// 縦列テスト 2 マス
			case 2200:
				ret = AcDgGridManager.GetGridSide(aGridX, aGridY, 2);
				break;
			// 横列 中央
			case 3100:
				ret = AcDgGridManager.GetGridHorizon(aGridY, true, 0, 0);
				break;
			// 横列 上
			case 3200:
				ret = AcDgGridManager.GetGridHorizon(aGridY, true, 0, 1);
				break;
			// 横列 下
			case 3300:
				ret = AcDgGridManager.GetGridHorizon(aGridY, true, 1, 1);
				break;
			// クロス 1 マス
			case 4100:
				ret = AcDgGridManager.GetGridXross(aGridX, aGridY, 1);
				break;
			// クロス 2 マス
			case 4200:
				ret = AcDgGridManager.GetGridXross(aGridX, aGridY, 2);
				break;
			// クロス 3 マス
			case 4300:
				ret = AcDgGridManager.GetGridXross(aGridX, aGridY, 3);
				break;
			// 周辺 9 マス
			case 4900:
				ret = _getGridListAreaCross9(aGridX, aGridY);
				break;
			// フロア前方
			case 5100:
				// The floor height is passed as an int, taken from the dungeon info.
				ret = AcDgGridManager.GetGridHorizon(aGridY, false, (int)AcDgInfoManager.GetFloorHeight(), 0);
				break;
			// 縦列テスト 1 マス
			case 6100:
				ret = AcDgGridManager.GetGridVirtical(aGridX, true, 0, 0);
				break;
			// エリア 2 マス（移動先自分）
			case 7100:
				ret = AcDgGridManager.GetGridArea(aGridX, aGridY, 2, true);
				break;
			// 全体
			case 8100:
				ret = AcDgGridManager.GetGridAll();
				break;
			// 自身のマス (Area自分)
			case 9000:
				// The hero's own cell is returned directly and not passed through
				// RemoveMaskedGrid.
				return _getGridListAreaSelf(aGridX, aGridY);
		}

		return AcDgGridManager.RemoveMaskedGrid(aGridX, aGridY, ret);
	}

	/// <summary>
	/// Builds a layered pattern around the centre. It starts with the GetGridSide cells at distance
	/// 1. Rows at ±1 add x offsets -2..2 (5 cells each). Rows at ±2 add offsets ±1..±3 (6 cells
	/// each). Rows at ±3 add offsets ±2 and ±3 (4 cells each). If the manager has no grids at all,
	/// it returns null.
	/// </summary>
	private System.Collections.Generic.List<AcDgGrid> _getGridListAreaCross9(int aGridX, int aGridY)
	{
		var allGridList = AcDgGridManager.GetGridAll();
		if (LcUtility.IsNullOrEmptyList(allGridList)){
			return null;
		}

		var gridList = new System.Collections.Generic.List<AcDgGrid>();

		var addGridList = AcDgGridManager.GetGridSide(aGridX, aGridY, 1, false);
		if (!LcUtility.IsNullOrEmptyList(addGridList)){
			gridList.AddRange(addGridList);
		}

		_getGridListAreaCross9Line1(aGridX, aGridY, -1, ref gridList);
		_getGridListAreaCross9Line1(aGridX, aGridY, 1, ref gridList);

		_getGridListAreaCross9Line2(aGridX, aGridY, -2, ref gridList);
		_getGridListAreaCross9Line2(aGridX, aGridY, 2, ref gridList);

		_getGridListAreaCross9Line3(aGridX, aGridY, -3, ref gridList);
		_getGridListAreaCross9Line3(aGridX, aGridY, 3, ref gridList);

		return gridList;
	}

	private void _getGridListAreaCross9Line1(int aGridX, int aGridY, int aOffsetY, ref System.Collections.Generic.List<AcDgGrid> aGridList)
	{
		// Covers columns aGridX-2 to aGridX+2, including the centre column; GetGrid results that
		// are null are skipped.
		for (int x = -2; x <= 2; ++x){
			var grid = AcDgGridManager.GetGrid(aGridX + x, aGridY + aOffsetY);
			if (grid == null){
				continue;
			}

			aGridList.Add(grid);
		}
	}

	private void _getGridListAreaCross9Line2(int aGridX, int aGridY, int aOffsetY, ref System.Collections.Generic.List<AcDgGrid> aGridList)
	{
		// Seven columns from -3 to 3 with the centre column skipped, so at most 6 grids per call.
		for (int x = -3; x <= 3; ++x){
			if (x == 0){
				continue;
			}

			var grid = AcDgGridManager.GetGrid(aGridX + x, aGridY + aOffsetY);
			if (grid == null){
				continue;
			}

			aGridList.Add(grid);
		}
	}

	private void _getGridListAreaCross9Line3(int aGridX, int aGridY, int aOffsetY, ref System.Collections.Generic.List<AcDgGrid> aGridList)
	{
		for (int x = -3; x <= 3; ++x){
			// Skips offsets -1, 0 and 1, leaving -3, -2, 2 and 3, so at most 4 grids per call.
			if (System.Math.Abs(x) <= 1){
				continue;
			}

			var grid = AcDgGridManager.GetGrid(aGridX + x, aGridY + aOffsetY);
			if (grid == null){
				continue;
			}

			aGridList.Add(grid);
		}
	}

	private System.Collections.Generic.List<AcDgGrid> _getGridListAreaSelf(int aGridX, int aGridY)
	{
		var list = new System.Collections.Generic.List<AcDgGrid>();
		var currentGrid = AcDgGridManager.GetGrid(aGridX, aGridY);
		// Added without a null check, so the one-element list may hold null if no grid exists at
		// the position.
		list.Add(currentGrid);

		return list;
	}
	#endregion
}
