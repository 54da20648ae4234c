/*
 * Queues daily mission results and shows them as stacked dialogs. RequestDailyResult appends to
 * the queue and updates the shared mission data. A coroutine started in Start takes the front
 * entry, places a dialog in the first free slot, then waits m_delayNext. Update destroys dialogs
 * that have closed, freeing their slots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AcMapDailyMissionManager : MonoBehaviour
{
    [SerializeField]
	private float m_StartY = -220f;
    [SerializeField]
	private float m_ItemHeight = 140f;
    [SerializeField]
    private float m_delayNext = 0.3f;
    [SerializeField]
    private int m_dispLimit = 4;

    private List<AcMapDailyMissionResultDialog> m_dialogList = new List<AcMapDailyMissionResultDialog>();
    private List<Protocol.DailyMissionInfo> m_queue = new List<Protocol.DailyMissionInfo>();

    public void RequestDailyResult(Protocol.DailyMissionInfo aInfo)
    {
		// Null entries are queued as well; they get a dialog without SetInfo.
		m_queue.Add(aInfo);
		if(aInfo != null)
		{
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MissionData.UpdateMission(aInfo);
		}
    }

    IEnumerator StateExecQueue()
    {
        while (true)
        {
            while (m_queue.Count == 0) { yield return null; }
			// Reuses the first null slot, or appends at the end. For example, slots [A, null, C]
			// give index 1, placed at y = -220 - 140 * 1 = -360 with the defaults.
			int index = m_dialogList.Count;
			for(int i = 0; i < m_dialogList.Count; ++i)
			{
				if(m_dialogList[i] == null)
				{
					index = i;
					break;
				}
			}
            // With every slot up to m_dispLimit occupied, nothing is dequeued and the same entry
            // is retried after the delay.
            if (index < m_dispLimit)
            {
                AcMapDailyMissionResultDialog dialog = AcMapController.Instance.CreateDailyMissionResultDialog(new Vector3(0f, m_StartY - m_ItemHeight * (index), 0f));
                if (index >= m_dialogList.Count)
                {
                    m_dialogList.Add(dialog);
                }
                else
                {
                    m_dialogList[index] = dialog;
                }
                Protocol.DailyMissionInfo info = m_queue[0];
                if (info != null)
                {
                    dialog.SetInfo(info);
                }
                dialog.WindowOpen();
                m_queue.RemoveAt(0);
            }
            yield return new WaitForSeconds(m_delayNext);
        }
    }
    void Start()
    {
        StartCoroutine(StateExecQueue());
    }
    void Update()
    {
        for (int i = 0; i < m_dialogList.Count; ++i)
        {
            if (m_dialogList[i] != null && !m_dialogList[i].IsOpen())
            {
                Destroy(m_dialogList[i].gameObject);
                // The slot is set to null rather than removed so the remaining dialogs keep their
                // indices and positions.
                m_dialogList[i] = null;
            }
        }
    }
}
