/*
 * Exit door on a dungeon floor that can act as a normal door or a check point. When it is a check
 * point, one object shows it closed and another shows it open: the open one is hidden when set,
 * and SwitchCheckPointGameObject hides the closed one and shows the open one. The door type is
 * Normal from _onAwake until SetDoorType changes it. PlayStarGetAnimation waits three seconds in a
 * coroutine and then runs the given callback.
 */
using UnityEngine;
using System.Collections;

public class AcDgFloorExitDoor : AcDgFloorGimmick {
    
    [SerializeField]
    private UITweener[] m_tweenListStarGet;
    [SerializeField]
    private TweenPosition m_twPosTarGet;

	private GameObject m_goCheckPointOpen;
	private GameObject m_goCheckPointClose;

    public EDgDoorType DoorType
    {
        get;
        private set;
    }

    public void PlayStarGetAnimation( System.Action aCallback ) {
        this.StartCoroutine( this._crtnDummyAnimation( aCallback ) );
    }

    private void Start() {
        // The star tweens start disabled so they do not play when the door appears.
        foreach( UITweener wkTwn in this.m_tweenListStarGet ) {
            wkTwn.enabled = false;
        }
    }
    
    private System.Collections.IEnumerator _crtnDummyAnimation( System.Action aCallback )
    {
        // A null callback is allowed; the wait still runs.
        yield return new WaitForSeconds( 3.0f );

        if( aCallback != null ) {
            aCallback();
        }
    }

    public void OnTweenEndStarGet() {
        
    }

	/// <summary>
	/// The open object is hidden right away, so the door starts in the closed state.
	/// </summary>
	public void SetCheckPointGameObject(GameObject aGoClose, GameObject aGoOpen) {
		m_goCheckPointClose = aGoClose;
		m_goCheckPointOpen = aGoOpen;
		m_goCheckPointOpen.SetActive( false );
	}

	public void SetCheckPointCloseGameObject(GameObject aGoClose) {
		m_goCheckPointClose = aGoClose;
	}


	public void SetCheckPointOpenGameObject(GameObject aGoOpen) {
		m_goCheckPointOpen = aGoOpen;
		m_goCheckPointOpen.SetActive( false );

	}

	public void SwitchCheckPointGameObject() {
		if (m_goCheckPointClose != null) {
			m_goCheckPointClose.SetActive( false );
		}
		if (m_goCheckPointOpen != null) {
			m_goCheckPointOpen.SetActive( true );
		}
	}

    public void SetDoorType( EDgDoorType aDoorType ) {
        this.DoorType = aDoorType;
    }

    public bool IsCheckPoint()
    {
        return this.DoorType == EDgDoorType.CheckPoint;
    }

    protected override void _onAwake()
    {
        base._onAwake();
        this.DoorType = EDgDoorType.Normal;

    }
}
