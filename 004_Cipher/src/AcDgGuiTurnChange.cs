/*
 * Singleton banner that announces whose turn it is. Play sets the text, colours and text offset
 * for the turn, plays the show alpha and scale tweens (after first restarting the hide alpha tween
 * on a hero turn) and plays a sound. m_visibleState records whether the banner counts as shown.
 * SetIsVisible(false) plays the hide tween only once, SetIsVisible(true) replays the last turn,
 * and Hide zeroes the panel alpha at once. OnTweenEndAlphaHide marks the hidden state when the
 * hide tween ends.
 */
using UnityEngine;

public class AcDgGuiTurnChange : Singleton<AcDgGuiTurnChange>
{
	private enum EVisibleState
	{
		Hide = 0,
		Show,
	}

	[SerializeField]
	private GameObject m_goRoot;

	[SerializeField]
	private UIPanel m_panelRoot;

	[SerializeField]
	private UISprite m_spBg;

	[SerializeField]
	private UILabel m_lbTurn;

	/// <summary>
	/// Cleared on enemy and gimmick turns and hidden in Awake.
	/// </summary>
	[SerializeField]
	private UILabel m_lbLastFloorLine;

	[SerializeField]
	private TweenAlpha m_twAlphaRootShow;

	[SerializeField]
	private TweenAlpha m_twAlphaRootHide;

	[SerializeField]
	private TweenScale m_twScaleRoot;

	[SerializeField]
	private Color m_fontColorHeroTurn = Color.blue;

	[SerializeField]
	private Color m_fontOutlineColorHeroTurn = Color.gray;

	[SerializeField]
	private Color m_bgColorHeroTurn = Color.gray;

	[SerializeField]
	private Color m_fontColorMonsterTurn = Color.red;

	[SerializeField]
	private Color m_fontOutlineColorMonsterTurn = Color.black;

	[SerializeField]
	private Color m_bgColorMonsterTurn = Color.gray;

	[SerializeField]
	private float m_offsetTextHeroTurnY = 16f;

	[SerializeField]
	private float m_offsetTextMonsterTurnY = 0f;

	/// <summary>
	/// Last turn passed to _play; NONE after Awake. SetIsVisible(true) replays it.
	/// </summary>
	private EDgActionTurn m_currentActionTurn;
	private EVisibleState m_visibleState;

	#region public
	/// <summary>
	/// 行動ターンを表示する.
	/// </summary>
	public static void Play(EDgActionTurn aActionTurn)
	{
		if (!IsValid){
			return;
		}

		Instance._play(aActionTurn);
	}

	/// <summary>
	/// 行動ターンの表示/非表示設定を行う.
	/// 攻撃の溜め中などにターンを消したい場合に非表示にする.
	/// </summary>
	/// <param name="aIsVisible">If set to <c>true</c> is visible.</param>
	public static void SetIsVisible(bool aIsVisible)
	{
		if (!IsValid){
			return;
		}

		Instance._setIsVisible(aIsVisible);
	}

	/// <summary>
	/// 行動ターン表示を非表示にする.
	/// 倒れる演出など、
	/// 行動ターンの表示/非表示トゥイーンを完了せずそのまま非表示にしたい場合に使う.
	/// </summary>
	public static void Hide()
	{
		if (!IsValid){
			return;
		}

		Instance._hide();
	}
	#endregion

	#region system
	protected override void Awake()
	{
		base.Awake();

		// Nothing shows and no tween runs until the first Play.
		m_goRoot.SetActive(false);
		m_twAlphaRootShow.enabled = false;
		m_twAlphaRootHide.enabled = false;
		m_twScaleRoot.enabled = false;
		m_lbLastFloorLine.gameObject.SetActive(false);
		m_currentActionTurn = EDgActionTurn.NONE;
		m_visibleState = EVisibleState.Hide;
	}
	#endregion

	#region private
	private void _play(EDgActionTurn aActionTurn)
	{
		// Enemy -> Enemyへの遷移は表示を抑制
		if (EDgActionTurn.ENEMY == aActionTurn && m_currentActionTurn == EDgActionTurn.ENEMY){
			// Because SetIsVisible(true) replays m_currentActionTurn through here, restoring
			// visibility during an enemy turn also returns early, with no sound, tween or state
			// change.
			return;
		}

		_setupTurnText(aActionTurn);

		// Only a hero turn restarts the hide alpha tween before the show tweens; enemy, gimmick
		// and NONE all take the enemy sound branch.
		if (EDgActionTurn.HERO == aActionTurn){
			AcGameUtility.PlayTweenBeginning(m_twAlphaRootHide);

			AcDgSoundManager.PlaySe(ESe.se_hero_action_start00);

		} else {

			AcDgSoundManager.PlaySe(ESe.se_enemy_action_start00);
		}

		AcGameUtility.PlayTweenBeginning(m_twAlphaRootShow);
		AcGameUtility.PlayTweenBeginning(m_twScaleRoot);

		m_currentActionTurn = aActionTurn;
		// Marked shown before any hide tween can finish; OnTweenEndAlphaHide or the hide paths
		// reset it.
		m_visibleState = EVisibleState.Show;
		m_goRoot.SetActive(true);
	}

	private void _setupTurnText(EDgActionTurn aActionTurn)
	{
		var posText = m_lbTurn.transform.localPosition;
		// For NONE the text and colours are left as they were, and the current label position is
		// written back unchanged.
		switch (aActionTurn){
			case EDgActionTurn.HERO:
				var heroName = _getHeroName();
				// The "hero" placeholder in the text key is replaced with the player's name.
				m_lbTurn.text = AcGameUtility.ConvertText("TX_UI_HERO_TIME00", "hero", heroName);
				m_lbTurn.color = m_fontColorHeroTurn;
				m_lbTurn.effectColor = m_fontOutlineColorHeroTurn;
				posText.y = m_offsetTextHeroTurnY;
				m_spBg.color = m_bgColorHeroTurn;
				break;
			case EDgActionTurn.ENEMY:
			case EDgActionTurn.GIMMICK:
				m_lbTurn.text = AcGameUtility.ConvertText("TX_UI_MONSTER_TIME00");
				m_lbTurn.color = m_fontColorMonsterTurn;
				m_lbTurn.effectColor = m_fontOutlineColorMonsterTurn;
				m_lbLastFloorLine.text = string.Empty;
				posText.y = m_offsetTextMonsterTurnY;
				m_spBg.color = m_bgColorMonsterTurn;
				break;
			default:
				break;
		}
 		m_lbTurn.transform.localPosition = posText;
	}

	private string _getHeroName()
	{
		var name = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Name;
		// Falls back to a fixed default name when the user name is null or empty.
		return string.IsNullOrEmpty(name) ? "勇者" : name;
	}

	/// <summary>
	/// Rows between the hero and the floor height, for example height 10 and row 7 gives 3; 0 when
	/// there is no floor hero.
	/// </summary>
	private int _getLastLineCountToExitDoor()
	{
		var floorHero = AcDgHero.FloorHero;
		if (floorHero == null){
			return 0;
		}

		return (int)AcDgInfoManager.GetFloorHeight() - floorHero.GridY;
	}

	private void _setIsVisible(bool aIsVisible)
	{
		if (aIsVisible){
			_play(m_currentActionTurn);
		} else {
			// The guard stops a second hide request from restarting the hide tween.
			if (m_visibleState != EVisibleState.Hide){
				m_visibleState = EVisibleState.Hide;
				AcGameUtility.PlayTweenBeginning(m_twAlphaRootHide);
			}
		}
	}

	private void _hide()
	{
		// Zeroes the panel alpha at once and stops both alpha tweens so neither changes it back;
		// the root object stays active.
		m_panelRoot.alpha = 0f;
		m_twAlphaRootShow.enabled = false;
		m_twAlphaRootHide.enabled = false;
		m_visibleState = EVisibleState.Hide;
	}

	/// <summary>
	/// Callback for the end of the hide tween; it only records the hidden state.
	/// </summary>
	public void OnTweenEndAlphaHide()
	{
		m_visibleState = EVisibleState.Hide;
	}
	#endregion
}
