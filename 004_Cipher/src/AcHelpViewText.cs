using UnityEngine;

/// <summary>
/// Used for both the plain and the long text prefabs; everything it shows is set by the base class.
/// </summary>
public class AcHelpViewText : AcHelpViewBase<AcHelpViewText>
{
	/// <summary>
	/// 開くときの処理.
	/// </summary>
	protected override void OnOpen()
	{
		base.OnOpen();
	}
	
	/// <summary>
	/// 開き終わった時.
	/// </summary>
	protected override void OnOpened()
	{
		base.OnOpened();
	}
	
	/// <summary>
	/// 閉じるときの処理.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
	}
	
	/// <summary>
	/// 閉じるボタンを押した.
	/// </summary>
	public override void OnClickCloseButton()
	{
		base.OnClickCloseButton();
	}
}
