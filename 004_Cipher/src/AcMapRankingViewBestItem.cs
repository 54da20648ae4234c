/*
 * Places a bar-and-label marker for a best floor on the UI layer and fades it in step with the
 * ranking view's text visibility. SetInfo stores the floor from a ranking entry. UpdatePosition
 * moves a world base position down by that many floor heights and converts it from the map camera
 * to the UI camera. Update steps both widgets' alpha toward 1 or 0 each frame. Awake must run
 * before UpdatePosition, because the transform it writes is cached there.
 */
using UnityEngine;

/// <summary>
/// ベストスコア(桁)ビュー
/// </summary>
public class AcMapRankingViewBestItem : MonoBehaviour
{
	[SerializeField] private UISprite m_spriteBar	= null;
	[SerializeField] private UILabel m_labelText	= null;

	/// <summary> 階層 </summary>
	private int m_bestFloor	= 0;
	/// <summary> transformのキャッシュ </summary>
	private Transform m_myTrans	= null;

	public int BestFloor { get { return m_bestFloor; } }

	public void SetInfo(Protocol.StageRanking aRank)
	{
		// ベストスコアのみ扱うので、たぶんほとんどラッパー
		m_bestFloor	= aRank.value;
	}

	/// <summary>
	/// 描画優先度の手動設定
	/// </summary>
	public void SetPriority(int aPriority)
	{
		int depth = aPriority;
		m_spriteBar.depth	= depth;
		// The label sits one depth above the bar so the text draws on top of it.
		m_labelText.depth	= depth + 1;
	}

	/// <summary>
	/// 表示位置の更新
	/// </summary>
	public void UpdatePosition(Vector3 aBasePos)
	{
		float height	= AcMapDataProxy.SpaceHeightFloorUI;

		// For example, floor 3 lowers the base position by three floor heights.
		aBasePos.y	-= height * m_bestFloor;

		// ローカルの位置を求める
		Camera cameraView	= AcMapController.Instance.Camera.camera;
		Camera cameraUI		= AcMapController.Instance.UICamera;

		Vector3 p	= m_myTrans.position;
		p	= LcUtility.ConvertOtherCameraPosition(aBasePos, cameraView, cameraUI);
		p.z	= 0.0f;
		m_myTrans.position	= p;
	}

	private void Awake()
	{
		m_myTrans	= transform;
	}

	private void Update()
	{
		// フェード
		float alpha	= m_spriteBar.alpha;
		// The alpha changes by 2.5 per second, so a full fade takes 0.4 s.
		float speed	= 2.5f * Time.deltaTime;

		if(AcMapRankingView.Instance.IsShowText)
		{
			if(alpha < 1.0f)
			{
				alpha	+= speed;
				if(alpha > 1.0f)
				{
					alpha	= 1.0f;
				}

				// Only the bar's alpha is read, so the label always ends up with the bar's value.
				m_labelText.alpha	= alpha;
				m_spriteBar.alpha	= alpha;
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

				m_labelText.alpha	= alpha;
				m_spriteBar.alpha	= alpha;
			}
		}
	}
}
