/*
 * Result popup driven by the states Hide, Open, Show, Close and back to Hide. Awake instantiates
 * the item prefab under the contents object. WindowOpen starts the open tween and a coroutine;
 * FinishedTween moves Open to Show and any other state to Hide. The coroutine waits for Show,
 * plays the item's progress animation, waits m_dispTime or a click, then closes. IsOpen turns
 * false once back at Hide, which the mission manager uses to destroy the dialog.
 */
using System.Collections;
using UnityEngine;

public class AcMapDailyMissionResultDialog : MonoBehaviour
{
    [SerializeField]
	protected float				m_dispTime = 2f;
    [SerializeField]
	protected GameObject		m_contentsObject;
    [SerializeField]
	protected AcWindowTweener	m_windowTweener;
    [SerializeField]
	protected GameObject		m_prefabDailyItem;

    public enum ESequence
    {
        Hide,
		Open,
        Show,
        Close,
    }
	private AcTownDailyMissionActionSelectItem m_item;
	private bool m_isTouch = false;

	protected ESequence		m_sequence = ESequence.Hide;
	public ESequence NowSequence{
		get{return m_sequence;}
	}

	public void SetInfo(Protocol.DailyMissionInfo aInfo)
	{
		m_item.SetResultInfo(aInfo);
    }

    public bool IsOpen()
    {
		return m_sequence != ESequence.Hide;
    }
    public bool IsOpenComplete()
    {
		return m_sequence == ESequence.Show;
    }

    public void WindowOpen()
    {
		// Calls made while the dialog is already open or closing are ignored.
		if(m_sequence != ESequence.Hide){
			return;
		}
		m_sequence = ESequence.Open;
		m_isTouch = false;
		m_windowTweener.Open(FinishedTween);
		StartCoroutine(StateOpen());
	}

	IEnumerator StateOpen()
	{
		while(!IsOpenComplete())
		{
			yield return null;
		}
        m_item.PlayProgressUp();
        while (m_item.IsPlayProgressUp)
        {
            yield return null;
        }
        float timer = 0f;
		while(timer < m_dispTime)
		{
            yield return null;
            timer += Time.deltaTime;
            // Checked after the yield, so at least one frame passes. A click made at any point
            // since WindowOpen ends the wait at once.
            if (m_isTouch) break;
        }
		WindowClose();
	}

	public void WindowClose()
	{
		// Closing only works from Show; earlier calls do nothing.
		if(m_sequence != ESequence.Show){
			return;
		}
		m_sequence = ESequence.Close;
		m_windowTweener.Close(FinishedTween);
	}

	private void FinishedTween()
	{
		if(m_sequence == ESequence.Open)
		{
			m_sequence = ESequence.Show;
		}else
		{
			m_sequence = ESequence.Hide;
		}
    }
    
    /// <summary>
    /// Click handler; it only shortens the display wait.
    /// </summary>
    void OnClick()
    {
        m_isTouch = true;
    }
    void Awake()
    {
        GameObject obj = Instantiate(m_prefabDailyItem) as GameObject;
        if (obj != null)
        {
            m_item = obj.GetComponent<AcTownDailyMissionActionSelectItem>();
            // A prefab without the item component is destroyed, leaving m_item null.
            if (m_item == null)
            {
                Destroy(obj);
            }
            else
            {
                Transform trans = obj.transform;
                trans.parent = m_contentsObject.transform;
                trans.localPosition = Vector3.zero;
                trans.localRotation = Quaternion.identity;
                trans.localScale = Vector3.one;
            }
        }
    }
    void Update()
    {
    }
}
