using UnityEngine;

public class LcAddStress : MonoBehaviour
{
    // プロパティ.
    // DataMenber.

    [SerializeField]
	private int m_calcCount = 30000;

	[SerializeField]
	private int m_stressCount = 3;

	// Public.

	// MonoBehaviour.

	// Update is called once per frame
	void Update()
	{
        // 更新毎に、N回同じ処理を行い、フレームレートの低下を確かめる.

		for( int tCnt = 0; tCnt < m_stressCount; tCnt++ )
		{
			// Each frame generates m_stressCount * m_calcCount vectors, which is 90,000 with the
			// defaults.
			_addStress();
		}
	}

    // privete.

	/// <summary>
	/// 計算負荷を与える
	/// </summary>
	private void _addStress()
	{
		// A new array on every call also adds garbage-collection load on top of the CPU work.
		Vector3[] tVectors = new Vector3[m_calcCount];
		
		for( int tCnt = 0; tCnt < m_calcCount; tCnt++ )
		{
			tVectors[tCnt] = new Vector3( 
                Random.Range( 0.0f, 10000.0f ),
                Random.Range( 0.0f, 10000.0f ),
                Random.Range( 0.0f, 10000.0f ) );
		}
	}
}
