/*
 * Lets the player enter a serial code, send it to the server and see a result dialog. The enter
 * button is enabled only after input is submitted with a non-empty value different from the
 * default text. Clicking it starts StateSerialCodeSend, which sends the code and polls
 * m_entrySerialCodeHeader until OnEntrySerialCodeCallback, registered in Awake, fills it. On
 * success, the input label is reset and the new-message count is checked.
 */
using UnityEngine;
using System.Collections;

public class AcTownSerialCodeMenu : AcWindowBase<AcTownSerialCodeMenu>
{
	[ SerializeField ]	private UIInput m_input = null;
	[ SerializeField ]	private UIButton m_button = null;

	/// <summary>
	/// Null while no reply is pending; set by the callback and cleared before and after each
	/// request.
	/// </summary>
	private AcReceiveHeader m_entrySerialCodeHeader = null;
	
	public override void WindowOpen() {
		base.WindowOpen();
	}
	
	public void SetPanelDepth( int aDepth ) {
		m_windowTweener.Panel.depth = aDepth;
	}
	
	public void OnSubmitInput() {
		// Example: empty input, or input equal to the default text, leaves the button disabled.
		m_button.enabled = ( !string.IsNullOrEmpty( m_input.value ) && m_input.value != m_input.defaultText );
	}
	
	private System.Collections.IEnumerator StateSerialCodeSend() {
		// Button and input are locked while the request is in flight.
		m_button.enabled = false;
		m_input.enabled = false;
		m_entrySerialCodeHeader = null;
		
		AcNetworkManager.RequestNetworkEntrySerialCode( m_input.value, null );
		
		while( m_entrySerialCodeHeader == null ) {
			yield return null;
		}
		
		// 成功
		if( m_entrySerialCodeHeader.Header.result_code == Protocol.ResultCode.SUCCESS ) {
			var is_end = false;
			var title = AcGameUtility.ConvertText( "TX_MP_MN_670100" );
			var text = AcGameUtility.ConvertText( "TX_MP_MN_670200" );
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text,
				( aResult ) => {
					is_end = true;
				}
			);
			while( is_end == false ) {
				yield return null;
			}
			
			// Resets the visible label to the default text after a successful entry.
			m_input.label.text = m_input.defaultText;
			
			Singleton<AcMapInfoMessageManager>.Instance.CheckNewArrivalMessageCount();
		}
		// 失敗
		else {
			// 失敗（状態異常）
			if( m_entrySerialCodeHeader.Header.result_code == Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_USED ) {
				var is_end = false;
				var title = AcGameUtility.ConvertText( "TX_MP_MN_670300" );
				var text = AcGameUtility.ConvertText( "TX_MP_MN_670400" );
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text,
					( aResult ) => {
						is_end = true;
					}
				);
				while( is_end == false ) {
					yield return null;
				}
			}
			// 失敗（シリアルコード不備）
			else if( m_entrySerialCodeHeader.Header.result_code == Protocol.ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID ) {
				var is_end = false;
				var title = AcGameUtility.ConvertText( "TX_MP_MN_670500" );

				var text = AcGameUtility.ConvertText( "TX_MP_MN_670600" );
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text,
					( aResult ) => {
						is_end = true;
					}
				);
				while( is_end == false ) {
					yield return null;
				}
			}
			// エラー
			else {
				var is_end = false;
				var title = AcGameUtility.ConvertText( "TX_MP_MN_670500" );

				var text = AcGameUtility.ConvertText( "TX_MP_MN_670600" );
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text,
					( aResult ) => {
						is_end = true;
					}
				);
				while( is_end == false ) {
					yield return null;
				}
			}
			
			// The button is re-enabled only after a failure so a corrected code can be sent; after
			// success it stays disabled until the next submit.
			m_button.enabled = true;
		}
		
		m_entrySerialCodeHeader = null;
		m_input.enabled = true;
	}
	
	public void OnClickEnterButton() {
		this.StartCoroutine( this.StateSerialCodeSend() );
	}
	
	protected override void Awake() {
		base.Awake();
		AcNetworkManager.RegistNetworkCallbackEntrySerialCode( this.OnEntrySerialCodeCallback );
		m_button.onClick.Add( new EventDelegate( this.OnClickEnterButton ) );
		m_input.onSubmit.Add( new EventDelegate( this.OnSubmitInput ) );
		
	}
	/// <summary>
	/// Disables the button one frame after start, so a submit is needed before any code can be
	/// sent.
	/// </summary>
	IEnumerator Start() {
		yield return null;
		m_button.enabled = false;
	}

	private void OnDestroy() {
		AcNetworkManager.UnregistNetworkCallbackEntrySerialCode( this.OnEntrySerialCodeCallback );
	}
	
	private ENetworkReceiveCallbackResult OnEntrySerialCodeCallback( AcReceiveHeader aHeader, Protocol.S2C_EntrySerialCode aData ) {
		m_entrySerialCodeHeader = aHeader;
		
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
}
