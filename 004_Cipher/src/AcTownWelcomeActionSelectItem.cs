/*
 * One entry in the welcome information list: a category, optional text, an optional end date, and
 * an optional banner image loaded later. SetInfo sizes the background and its collider from the
 * content and limits the button collider to the text. StateSetInfo then fetches the banner, grows
 * the entry by its height and sets IsNeedReposition so the owning list can restack the entries
 * below. Clicks pass the record to the callback given to SetInfo. SetInfo relies on the
 * transforms, button collider and button offset cached in Awake.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AcTownWelcomeActionSelectItem : MonoBehaviour
{
	#region SerializeField

	[SerializeField]
	private UIButton m_button;

	[SerializeField]
	private UILabel m_labelCategory;

	[SerializeField]
	private UILabel m_labelText;

	[SerializeField]
	private UITexture m_texture;

	[SerializeField]
	private UILabel m_labelPeriod;

	[SerializeField]
	private UISprite m_spriteBg;

	[SerializeField]
	private BoxCollider m_coliderBg;

	#endregion

	#region Member
	private AcMasterDataInfomationWelcomeRecord m_record;
	private Action<AcMasterDataInfomationWelcomeRecord> m_callback;
	private Color m_colorLabelNormal;
	private bool m_isNeedReposition;
	private BoxCollider m_coliderButton;
	private Transform m_transTexture;
	private Transform m_transLabelText;
	/// <summary>
	/// The button's local y, clamped to zero or below, so -m_buttonPosY is how far the button sits
	/// below the item origin.
	/// </summary>
	private float m_buttonPosY;

#endregion

	#region Serialize

	[SerializeField]
	float m_spaceHeight = 20.0f;

#endregion

	#region Accessor

	/// <summary>
	/// 要素の高さ取得.
	/// </summary>
	public float ItemHeight {
		get { return m_spriteBg.height;  }
	}

	/// <summary>
	/// 再配置が必要かどうか.
	/// </summary>
	public bool IsNeedReposition {
		get { return m_isNeedReposition; }
		set { m_isNeedReposition = value; }
	}

	#endregion

	#region Public method

	/// <summary>
	/// 設定
	/// </summary>
	/// <param name="aRecord"> 設定内容</param>
	public void SetInfo(AcMasterDataInfomationWelcomeRecord aRecord, Action<AcMasterDataInfomationWelcomeRecord> aCallback)
	{
		m_record = aRecord;
		m_labelCategory.text = AcGameUtility.ConvertText(aRecord.CategoryTextKey);

		// Heights grow downward from the item origin. Example: a button at y -30 with 20 spacing
		// gives 50; text 40 high at scale 1 and y -10 adds 50, for a total of 100.
		float height = -m_buttonPosY + m_spaceHeight;
		if (!string.IsNullOrEmpty(aRecord.InfoTextKey))
		{
			m_labelText.gameObject.SetActive(true);
			m_labelText.text = AcGameUtility.ConvertText(aRecord.InfoTextKey);

			float textOffsetY = m_labelText.height * m_transLabelText.localScale.y - m_transLabelText.localPosition.y;
			Vector3 offsetCenter = m_coliderButton.center;
			Vector3 offsetSize = m_coliderButton.size;
			// The button collider covers the text only, centered half its height below the origin.
			offsetCenter.y = -textOffsetY * 0.5f;
			offsetSize.y = textOffsetY;
			m_coliderButton.center = offsetCenter;
			m_coliderButton.size = offsetSize;
			m_coliderButton.enabled = true;

			height += textOffsetY;
		}
		else
		{
			m_labelText.gameObject.SetActive(false);

			Vector3 offsetCenter = m_coliderButton.center;
			Vector3 offsetSize = m_coliderButton.size;
			offsetCenter.y = 0.0f;
			offsetSize.y = 0.0f;
			m_coliderButton.center = offsetCenter;
			m_coliderButton.size = offsetSize;
			// Without text, the button collider is emptied and disabled until a banner enables it.
			m_coliderButton.enabled = false;
		}

		m_texture.enabled = false;

		uint limitDispType = aRecord.LimitDispType;
		// Types 2 and 102 choose by time left. With 3 whole days or fewer (for example 3 days 20
		// hours), the remaining-days text (type 3) is shown; with more, the end date (type 1) is
		// shown.
		if (limitDispType == 2u || limitDispType == 102u)
		{
			TimeSpan limitSpan = aRecord.EndDate - AcMapDataProxy.ServerTime;
			if (limitSpan.Days <= 3)
			{
				limitDispType = 3u;
			}
			else
			{
				limitDispType = 1u;
			}
		}

		switch (limitDispType)
		{
		case 1u:
		case 101u:
			m_labelPeriod.gameObject.SetActive(true);
			// The minute is zero-padded to two digits, so 5 becomes 05; the hour is passed as is.
			m_labelPeriod.text = AcGameUtility.ConvertText("TX_WINFO_LIMIT",
					"year", aRecord.EndDate.Year.ToString(),
					"month", aRecord.EndDate.Month.ToString(),
					"day", aRecord.EndDate.Day.ToString(),
					"hour", aRecord.EndDate.Hour,
					"minute", string.Format("{0:D2}", aRecord.EndDate.Minute));
			break;
		case 3u:
		case 103u:
			m_labelPeriod.gameObject.SetActive(true);
			m_labelPeriod.text = AcGameUtility.ConvertLimitDayText(aRecord.EndDate, AcMapDataProxy.ServerTime);
			break;
		default:
			m_labelPeriod.gameObject.SetActive(false);
			break;
		}

		// Rounded to the nearest pixel: 100.4 becomes 100 and 100.5 becomes 101.
		m_spriteBg.height = (int)(height + 0.5f);

		Vector3 center = m_coliderBg.center;
		Vector3 size = m_coliderBg.size;
		center.y = -height * 0.5f;
		size.y = height;
		m_coliderBg.center = center;
		m_coliderBg.size = size;

		m_callback = aCallback;

		m_isNeedReposition = false;

		// Stopping by name cancels a banner load still running from an earlier SetInfo on a reused
		// item. This works only because the coroutine is also started by name.
		StopCoroutine("StateSetInfo");
		if (!string.IsNullOrEmpty(m_record.BannerUrlKey))
		{
			StartCoroutine("StateSetInfo");
		}
	}

	private IEnumerator StateSetInfo()
	{
		Texture2D tex = null;
		bool isEnd = false;
		string url = AcGameUtility.ConvertURL(m_record.BannerUrlKey);
		
		Singleton<AcBannerImageManager>.Instance.RequestBannerImage(url, delegate(Texture2D aTex)
		{
			tex = aTex;
			isEnd = true;
		});
		
		// Waits until the banner manager calls back, which may be with null.
		while(!isEnd)
		{
			yield return null;
		}

		// A failed load retries after 5 seconds by starting a fresh coroutine by name, so the
		// StopCoroutine in SetInfo can still cancel it.
		if (tex == null)
		{
			yield return new WaitForSeconds(5.0f);
			StartCoroutine("StateSetInfo");
			yield break;
		}
		
		m_texture.enabled = true;
		m_texture.mainTexture = tex;
		m_texture.width = tex.width;
		m_texture.height = tex.height;

		Vector3 pos = m_transLabelText.localPosition;
		// The text moves to sit just below the banner.
		pos.y = m_transTexture.localPosition.y - m_texture.height;
		m_transLabelText.localPosition = pos;

		// The background, its collider and the button collider all grow by the banner height; the
		// button collider's center moves down by half of it.
		m_spriteBg.height += m_texture.height;

		Vector3 center = m_coliderBg.center;
		Vector3 size = m_coliderBg.size;
		center.y = -m_spriteBg.height * 0.5f;
		size.y = m_spriteBg.height;
		m_coliderBg.center = center;
		m_coliderBg.size = size;

		center = m_coliderButton.center;
		size = m_coliderButton.size;
		center.y -= m_texture.height * 0.5f;
		size.y += m_texture.height;
		m_coliderButton.center = center;
		m_coliderButton.size = size;
		m_coliderButton.enabled = true;

		// Tells AcTownWelcomeActionSelectMenu.Update to restack the entries below this one.
		m_isNeedReposition = true;
	}

	/// <summary>
	/// Awake.
	/// </summary>
	void Awake()
	{
		EventDelegate clickDelegate = new EventDelegate();
		clickDelegate.target = this;
		clickDelegate.methodName = "OnClickButton";
		m_button.onClick.Add(clickDelegate);

		m_coliderButton = m_button.gameObject.GetComponent<BoxCollider>();
		m_transTexture = m_texture.transform;
		m_transLabelText = m_labelText.transform;
		m_buttonPosY = Mathf.Min(0.0f, m_button.transform.localPosition.y);
	}

	/// <summary>
	///
	/// </summary>
	private void OnClickButton()
	{
		if (m_callback != null)
		{
			m_callback(m_record);
		}
	}
	#endregion
}
