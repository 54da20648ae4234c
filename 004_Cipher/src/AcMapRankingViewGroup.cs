/*
 * Lays out the ranking items of one floor as a horizontal row, highest best floor first, with one
 * front item showing its text. Tapping any item rotates the row so the next item comes to the
 * front. AddItem parents each item and routes its click here. Reposition sorts the items and
 * places them with spacing that shrinks to fit a maximum width. UpdatePosition places the group
 * the same way the best-floor marker is placed, and Update fades the background up to the alpha it
 * had at Awake.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// フレンドランキング表示グループ
/// </summary>
public class AcMapRankingViewGroup : MonoBehaviour
{
	[SerializeField] private UISprite m_spriteBg	= null;

	/// <summary> 原点にいるアイテムのインデックス </summary>
	private int m_frontIndex	= 0;

	/// <summary> 階層 </summary>
	private int m_floor	= 0;

	/// <summary> 表示場所用transform </summary>
	private Transform m_myTrans	= null;

	/// <summary> 表示ランキング </summary>
	private List<AcMapRankingViewItem> m_itemList	= new List<AcMapRankingViewItem>();

	/// <summary> 位置調整の間隔 </summary>
	private int m_spaceWidth	= 0;

	/// <summary> 描画優先度のオフセット </summary>
	private int m_priOffset		= 0;

	/// <summary> 背景画像の透明度 </summary>
	private float m_spriteAlpha	= 1.0f;

	public int Floor { get { return m_floor; } set { m_floor = value; } }
	public int PriOffset { get { return m_priOffset; } set { m_priOffset = value; } }
	public int Count { get { return m_itemList.Count; } }

	public void AddItem(AcMapRankingViewItem aItem)
	{
		m_itemList.Add(aItem);

		aItem.transform.parent	= transform;
		aItem.onClick			= OnClickItem;
	}

	/// <summary>
	/// ユーザーの全消去
	/// </summary>
	public void Clear()
	{
		// This only drops the references; the items keep their parent and their click handler.
		m_itemList.Clear();
	}

	/// <summary>
	/// 表示位置の更新
	/// </summary>
	public void UpdatePosition(Vector3 aBasePos)
	{
		float height	= AcMapDataProxy.SpaceHeightFloorUI;

		aBasePos.y	-= height * m_floor;

		// ローカルの位置を求める
		Camera cameraView	= AcMapController.Instance.Camera.camera;
		Camera cameraUI		= AcMapController.Instance.UICamera;

		Vector3 p	= m_myTrans.position;
		p	= LcUtility.ConvertOtherCameraPosition(aBasePos, cameraView, cameraUI);
		p.z	= 0.0f;
		m_myTrans.position	= p;
	}

	/// <summary>
	/// 再初期化
	/// </summary>
	public void Reposition(int aMaxWidth, int aMaxSpace)
	{
		// スコア順に並び替え
		m_itemList.Sort((AcMapRankingViewItem x, AcMapRankingViewItem y) => {
			// Sorts in descending order: an item at floor 12 comes before one at floor 8.
			return y.BestFloor - x.BestFloor;
		});

		// 表示開始先頭は0
		Reposition(aMaxWidth, aMaxSpace, 0);
	}

	/// <summary>
	/// 再初期化
	/// </summary>
	public void Reposition(int aMaxWidth, int aMaxSpace, int aFrontIndex)
	{
		int space	= aMaxSpace;
		int count	= m_itemList.Count;
		// For example, a maximum space of 100 with 5 items needs 500; with a width of 400 the
		// space drops to 400 / 5 = 80.
		if((space * count) > aMaxWidth)
		{
			space	= aMaxWidth / count;
		}

		m_spaceWidth	= space;

		// 先頭を入れ替える
		m_frontIndex	= Mathf.Clamp(aFrontIndex, 0, m_itemList.Count - 1);

		for(int i = 0; i < count; i++)
		{
			// The walk starts at the front item and wraps around. With count 4 and front 2, list
			// indices 2, 3, 0, 1 fill slots 0 to 3, and slot i sits at x = -space * i.
			int index	= (i + m_frontIndex) % count;

			AcMapRankingViewItem item	= m_itemList[index];

			// ユーザーがいない場合がある
			if(item == null)
			{
				continue;
			}

			// Index records the slot in the row, not the position in the list.
			item.Index	= i;

			item.SetPos(-space * i);
			// Priority falls with the slot number, so the front item draws on top. With offset 0
			// and 4 items the priorities are 3, 2, 1, 0.
			item.SetPriority(m_priOffset + count - i - 1);
			// Every item is hidden here; after the loop only the front item gets ShowText.
			item.HideText();
		}

		// ランキング１位のみ表示開始
		m_itemList[m_frontIndex].ShowText();
	}

	/// <summary>
	/// ユーザータップイベント
	/// </summary>
	/// <param name="aIndex"></param>
	public void OnClickItem(int aIndex)
	{
		int count	= m_itemList.Count;
		// With fewer than 2 items there is nothing to rotate.
		if(count < 2)
		{
			// ユーザーが１人以下なら何もしない
			return ;
		}

		// 次のカーソルに移す
		m_itemList[m_frontIndex].HideText();
		// The front index advances with wraparound; with 3 items, front 2 becomes 0.
		m_frontIndex	= (m_frontIndex + 1) % count;

		// ユーザーを左にずらす
		for(int i = 0; i < count; i++)
		{
			int index	= (m_frontIndex + i) % count;

			AcMapRankingViewItem item	= m_itemList[index];

			// ユーザーがいない場合がある
			if(item == null)
			{
				continue;
			}

			// MovePos animates the slide instead of snapping. The old front item travels from x =
			// 0 to the far end, at -m_spaceWidth * (count - 1).
			item.MovePos(-m_spaceWidth * i);
			item.SetPriority(m_priOffset + count - i - 1);
		}

		// 先頭を変更
		m_itemList[m_frontIndex].ShowText();
	}

	private void Awake()
	{
		m_myTrans			= transform;
		// The background's authored alpha is kept as the ceiling for the fade-in in Update.
		m_spriteAlpha		= m_spriteBg.alpha;
	}

	private void Update()
	{
		// フェード
		float alpha	= m_spriteBg.alpha;
		float speed	= 2.5f * Time.deltaTime;

		if(AcMapRankingView.Instance.IsShowText)
		{
			// The background fades in only up to m_spriteAlpha, not to 1.
			if(alpha < m_spriteAlpha)
			{
				alpha	+= speed;
				if(alpha > m_spriteAlpha)
				{
					alpha	= m_spriteAlpha;
				}

				m_spriteBg.alpha	= alpha;
			}
		}
		else
		{
			if(alpha > 0.0f)
			{
				alpha	-= speed;
				if(alpha < 0.0f)
				{
					alpha	= 0.0f;
				}

				m_spriteBg.alpha	= alpha;
			}
		}
	}
}
