/*
 * Debug GUI whose two buttons instantiate the quest-start or quest-clear prefab under m_uiRoot and
 * play its label animation with m_questName. The completion callback destroys the instance.
 * m_isPlaying hides the buttons while one plays, so only one display exists at a time.
 */
using UnityEngine;

public class SsandboxCheckQuestEffect : MonoBehaviour
{
	/// <summary>クエスト開始表示</summary>
	[SerializeField]
	private GameObject m_questStart				= null;

	/// <summary>クエストクリア表示</summary>
	[SerializeField]
	private GameObject m_questClear				= null;

	/// <summary>呼び出し先</summary>
	[SerializeField]
	private GameObject m_uiRoot					= null;

	/// <summary>クエスト名</summary>
	[SerializeField]
	private string m_questName					= "井戸からの脱出";

	/// <summary>クエスト表示中</summary>
	private bool m_isPlaying					= false;

	/// <summary>クエスト表示用 Object</summary>
	private GameObject m_questObject			= null;

	void Start () {
	}

	// Update is called once per frame
	void Update ()
	{
	}
	
	private void OnGUI()
	{
		if (m_isPlaying) {
			return;
		}
		
		if (GUILayout.Button("QuestStart"))
		{
			m_isPlaying = true;
			
			m_questObject = (GameObject)Instantiate( m_questStart );
			m_questObject.transform.parent = m_uiRoot.transform;
			// Scale is reset after parenting so the display keeps unit local scale under the UI
			// root.
			m_questObject.transform.localScale = new Vector3( 1, 1, 1 );
			
			AcLwfPlayerLabel acLwfPlayerLabel = m_questObject.GetComponent<AcLwfPlayerLabel>();
			acLwfPlayerLabel.Play( false,
			                      m_questName,
			                      () => 
			      				  {
				  					// Clearing the flag brings the buttons back on the next OnGUI
				  					// call.
				  					Destroy( m_questObject );
									m_isPlaying = false;
			                      });
		
		}
		
		if (GUILayout.Button("QuestClear"))
		{
			m_isPlaying = true;
			
			m_questObject = (GameObject)Instantiate( m_questClear );
			m_questObject.transform.parent = m_uiRoot.transform;
			m_questObject.transform.localScale = new Vector3( 1, 1, 1 );
			
			AcLwfPlayerLabel acLwfPlayerLabel = m_questObject.GetComponent<AcLwfPlayerLabel>();
			acLwfPlayerLabel.Play( false,
			                      m_questName,
			                      () => 
			      				  {
				  					Destroy( m_questObject );
									m_isPlaying = false;
								});
			
		}
		
	}
}
