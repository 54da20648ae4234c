/*
 * When clicked, passes the text of the child UILabel to dgPushChar. If there is no label, it logs
 * an error and returns.
 */
using UnityEngine;

internal class AcPressCharButton : MonoBehaviour 
{
	public delegate void DgPushChar( string aChar );
	public DgPushChar	dgPushChar;

	public AcPressCharButton()
	{
	}

	public void ClickButton()
	{
		UILabel _label = this.GetComponentInChildren<UILabel>();
		if( _label == null )
		{
			LcLogger.Error("I dont have character");
			return;
		}

		if( dgPushChar != null )
		{
			dgPushChar( _label.text );
		}
	}
}
