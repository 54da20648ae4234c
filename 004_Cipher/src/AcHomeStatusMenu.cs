/*
 * Keeps the home screen's status bar in step with the user's stamina, refill timer, gold and gems,
 * and only once master data is ready. The stamina sprites are rebuilt only when the stamina value
 * changes, and that change is passed to AcHomeStatusMenuStaminaAnimation, which plays a vanish or
 * appear effect on the slot concerned. ShowMenu and HideMenu slide the bar between local y 0 and
 * m_moveHideDist using the FadeIn and FadeOut coroutines. The purchase buttons ignore clicks while
 * the bar is hidden.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcHomeStatusMenu : Singleton<AcHomeStatusMenu>
{
	//---------------------------------------------------------
	// フィールド.
	//---------------------------------------------------------

	const string FORMAT_LV			= "{0:D3}";
	const string FORMAT_STAMINA		= "{0:D3}";
	const string FORMAT_TIMER		= "{0:D2}";
	const string FORMAT_GOLD		= "{0:D6}";
	const string FORMAT_GEM			= "{0:D4}";

	const string SPRITE_STAMINA_ON	= "ui_energy00";
	const string SPRITE_STAMINA_OFF	= "ui_energy01";

	[SerializeField]
	UILabel m_labelStaminaTimerMinute;

	[SerializeField]
	UILabel m_labelStaminaTimerSecond;

	[SerializeField]
	UISprite[] m_spriteStaminaList;

	[SerializeField]
	GameObject m_goStaminaTimerRoot;
	
	[SerializeField]
	UILabel m_labelStaminaStock;


	[SerializeField]
	UILabel m_labelGold;

	[SerializeField]
	UILabel m_labelGem;


	[SerializeField]
	AcHomeStatusMenuStaminaAnimation m_staminaAnimation;

	/// <summary>
	/// Starts at -1 so the first Update always redraws the sprites, and the check further down
	/// skips the gain or loss effect on that first pass.
	/// </summary>
	int m_preStamina = -1;

	[SerializeField]
	float m_moveHideDist = 84.0f;

	/// <summary>
	/// Set as soon as ShowMenu or HideMenu is called, before the slide finishes, so IsVisible and
	/// the click guards follow the requested state.
	/// </summary>
	bool	m_visibilityState;

	//---------------------------------------------------------
	// ボタン.
	//---------------------------------------------------------

	// スタミナ購入.
	public void	ClickBuyStaminaButton()
	{
		// A click made while the bar is hidden or sliding out is dropped, and so is one in each of
		// the other two purchase handlers.
		if( m_visibilityState == false )
		{ return; }

		Singleton<AcPurchaseMenu>.Instance.StaminaPurchaseOpen();

		AcUISoundController.PlayOK();
	}

	// ゴールド購入.
	public void	ClickBuyGoldButton()
	{
		if( m_visibilityState == false )
		{ return; }

		Singleton<AcPurchaseMenu>.Instance.GoldPurchaseOpen();

		AcUISoundController.PlayOK();
	}

	// ジェム購入.
	public void	ClickBuyGemButton()
	{
		if( m_visibilityState == false )
		{ return; }

		Singleton<AcPurchaseMenu>.Instance.GemPurchaseOpen();

		AcUISoundController.PlayOK();
	}


	//---------------------------------------------------------
	// プロパティ.
	//---------------------------------------------------------

	public bool	IsVisible
	{
		get { return m_visibilityState; }
	}


	//---------------------------------------------------------
	// メソッド.
	//---------------------------------------------------------

	public void	HideMenu()
	{
		if( m_visibilityState == false )
		{
			return;
		}

		m_visibilityState = false;

		// Stops the opposite slide first so that two coroutines never write the position in the
		// same frame. Both slides are started by name, which lets this by-name stop reach them.
		StopCoroutine( "FadeIn" );
		StartCoroutine( "FadeOut" );
	}

	public void	ShowMenu()
	{
		if( m_visibilityState == true )
		{
			return;
		}

		m_visibilityState = true;

		StopCoroutine( "FadeOut" );
		StartCoroutine( "FadeIn" );

	}


	protected override void Awake()
	{
		base.Awake();

		// 最初はログイン後に表示する前提で、初期化時は表示.
		m_visibilityState = true;
	}

	void Update()
	{
		if( Singleton<AcMasterDataAll>.Instance.IsReady() == false )
		{ return; }
		
		DataHolderNew data_holder = SingletonDontDestroyGameObject<DataHolderNew>.Instance;

		// スタミナ更新
		int stamina = data_holder.UserData.Stamina;
		// Clamped to at least 1, so a zero or negative max can never make the hiding loop below
		// start at a negative index.
		int stamina_max = Mathf.Max( 1, data_holder.UserData.StaminaMax );
		float stamina_timer = Singleton<AcGameStaminaTimer>.Instance.GetTimer();

		// Filled-slot count. Stamina beyond the sprite count shows no extra slots.
		int stamina_sprite_num = Mathf.Min( stamina, m_spriteStaminaList.Length );
		if( m_preStamina != stamina )
		{
			// Slots below the stamina count get the filled sprite and the rest get the empty one.
			// Slots at or above the max are then hidden, so a max of 5 with 6 sprites hides the
			// sixth.
			for( int i = 0; i < stamina_sprite_num; ++i )
			{
				UISprite sprite = m_spriteStaminaList[ i ];
				if( sprite == null )
				{
					LcLogger.Error( "HomeStatusMenu : Stamina sprite is broken." );
					continue;
				}

				sprite.spriteName = SPRITE_STAMINA_ON;
				sprite.gameObject.SetActive( true );
			}

			int sprite_length = m_spriteStaminaList.Length;
			for( int i = stamina_sprite_num; i < sprite_length; ++i )
			{
				UISprite sprite = m_spriteStaminaList[ i ];
				if( sprite == null )
				{
					LcLogger.Error( "HomeStatusMenu : Stamina sprite is broken." );
					continue;
				}

				sprite.spriteName = SPRITE_STAMINA_OFF;
				sprite.gameObject.SetActive( true );
			}

			if( stamina_max < sprite_length )
			{
				for( int i = stamina_max; i < sprite_length; ++i )
				{
					UISprite sprite = m_spriteStaminaList[ i ];
					if( sprite == null )
					{
						LcLogger.Error( "HomeStatusMenu : Stamina sprite is broken." );
						continue;
					}

					sprite.gameObject.SetActive( false );
				}
			}

			// On a loss, the vanish effect plays over the first empty slot, whose index is the new
			// stamina; going from 3 to 2 plays it over slot 2. The effect is skipped when stamina
			// is at or beyond the sprite count.
			if( m_preStamina >= 0 )
			{
				if( m_preStamina >= stamina )
				{
					if( stamina < sprite_length )
					{
						UISprite target_sprite = m_spriteStaminaList[ stamina_sprite_num ];
						m_staminaAnimation.transform.localPosition = target_sprite.transform.localPosition;
						m_staminaAnimation.Vanish();
					}
				}
				else
				{
					// On a gain, only the highest filled slot is animated, even when several
					// points were gained. That slot is reset to empty here, and Appear switches it
					// to filled when its pop-in ends; going from 2 to 3 animates slot 2.
					if( stamina <= stamina_sprite_num )
					{
						UISprite target_sprite = m_spriteStaminaList[ stamina_sprite_num - 1 ];
						target_sprite.spriteName = SPRITE_STAMINA_OFF;
						m_staminaAnimation.transform.localPosition = target_sprite.transform.localPosition;
						m_staminaAnimation.Appear( target_sprite, SPRITE_STAMINA_ON );
					}
				}
			}

			// Above the max the timer gives way to a surplus label, e.g. stamina 7 with
			// max 5 shows "+2".
			if( stamina > stamina_max )
			{
				m_goStaminaTimerRoot.SetActive( false );
				m_labelStaminaStock.gameObject.SetActive( true );

				m_labelStaminaStock.text = "+" + ( stamina - stamina_max ).ToString();
			}
			else
			{
				m_goStaminaTimerRoot.SetActive( true );
				m_labelStaminaStock.gameObject.SetActive( false );
			}

			m_preStamina = stamina;
		}
		
		// スタミナタイマー
		if( m_goStaminaTimerRoot.activeSelf )
		{
			// When the filled slots equal the max, stamina is full and the countdown reads 00:00.
			if( stamina_sprite_num == stamina_max )
			{
				stamina_timer = 0.0f;
			}

			// With 125 seconds left, the labels show "02" and "05".
			m_labelStaminaTimerMinute.text	= string.Format( FORMAT_TIMER, (int)( stamina_timer / 60.0f ) );
			m_labelStaminaTimerSecond.text	= string.Format( FORMAT_TIMER, (int)( stamina_timer % 60.0f ) );
		}
		
		// ゴールド・ジェム
		int gold = data_holder.UserData.TotalGold;
		// Rewritten every frame and zero-padded, so 1234 gold shows "001234". A value wider than
		// the padding shows all its digits.
		m_labelGold.text = string.Format( FORMAT_GOLD, gold );

		int gem = data_holder.UserData.TotalGem;
		m_labelGem.text = string.Format( FORMAT_GEM, gem );
	}

	IEnumerator FadeIn()
	{
		Transform trans = transform;
		
		Vector3 pos = trans.localPosition;
		
		float inter = 5.0f;

		// Each frame moves the bar by 5 × deltaTime of the remaining distance, so it eases out:
		// from 84 at 60 fps, the first step is 7, to 77. The loop stops within 1 unit, and the
		// snap to 0 afterwards also corrects any overshoot from a long frame.
		while( pos.y > 0.0f )
		{
			float delta = Time.deltaTime;
			
			float dist = 0.0f - pos.y;

			if( Mathf.Abs( dist ) < 1.0f )
			{ break; }

			pos.y += dist * inter * delta;
			trans.localPosition = pos;

			yield return null;
		}
		
		pos.y = 0.0f;
		trans.localPosition = pos;
	}

	IEnumerator FadeOut()
	{
		Transform trans = transform;

		Vector3 pos = trans.localPosition;

		float inter = 5.0f;

		// Uses the same easing as FadeIn, toward m_moveHideDist, and snaps to it at the end.
		while( pos.y < m_moveHideDist )
		{
			float delta = Time.deltaTime;

			float dist = m_moveHideDist - pos.y;

			if( Mathf.Abs( dist ) < 1.0f )
			{ break; }

			pos.y += dist * inter * delta;
			trans.localPosition = pos;

			yield return null;
		}

		pos.y = m_moveHideDist;
		trans.localPosition = pos;
	}
}
