/*
 * Date heading shown between daily mission groups, filled with a localized text using yyyy/M/d.
 */
using System;
using UnityEngine;



public class AcTownDailyMissionActionSelectSeparateItem : MonoBehaviour 
{
	[SerializeField]
	private UILabel m_labelDate;



	public void SetInfo( DateTime aDate )
	{
		m_labelDate.text = AcGameUtility.ConvertText( "TX_MP_MN_81600", "date", aDate.ToString( "yyyy/M/d" ) );
	}

}
