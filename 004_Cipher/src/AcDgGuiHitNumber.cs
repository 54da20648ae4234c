/*
 * Counts consecutive hits and shows the count through one of several number animations, choosing a
 * richer one as the count passes higher thresholds. Players and thresholds are paired by index.
 * Awake sorts only the threshold list, so the player list must already be in ascending threshold
 * order. Each new hit stops all players and restarts the chosen one with the new count.
 */
using System.Collections.Generic;
using UnityEngine;



public class
AcDgGuiHitNumber : Singleton< AcDgGuiHitNumber >
{
  // ----------------------------------------
  // 処理

  [SerializeField]
  private List< AcLwfPlayerNumber > m_lwfPlayers;
  [SerializeField]
  private List< int >               m_hitsForEmitEffect;

  private int   m_currnetHitCount;



  public static void
  Reset()
  {
    if( IsValid == false ) {
      return;
    }
    Singleton< AcDgGuiHitNumber >.Instance._reset();
  }

  public static void
  AddHit( int aHit)
  {
    if( IsValid == false ) {
      return;
    }

    Singleton< AcDgGuiHitNumber >.Instance._addHit( aHit );
  }

  public static Vector3
  GetEmitPosition()
  {
    if( IsValid == false ) {
      return    Vector3.zero;
    }

    return  Singleton< AcDgGuiHitNumber >.Instance.transform.position;
  }



  protected override void
  Awake()
  {
    base.Awake();

    m_currnetHitCount = 0;

    if( m_lwfPlayers.Count != m_hitsForEmitEffect.Count ){
      LcLogger.Error("[AcDgGuiHitNumber][Awake] m_lwfPlayers.Count != m_hitsForEmitEffect.Count");
    }
    m_hitsForEmitEffect.Sort();
  }


  
  private void
  _reset()
  {
    m_currnetHitCount = 0;
    _allStop();
  }
  
  private void
  _allStop()
  {
    foreach( var lwfPlayer in m_lwfPlayers )
    {
      lwfPlayer.Stop();
    }
  }



  private void
  _addHit( int aHit )
  {
    // The clamp keeps the total at zero or above when aHit is negative.
    m_currnetHitCount = LcUtility.ClampValue( m_currnetHitCount+aHit, 0, int.MaxValue );
    _setHitCount( m_currnetHitCount );
  }
    
  private void
  _setHitCount( int aHitCount )
  {
    // エフェクトの表示を選ぶ
    AcLwfPlayerNumber lwfPlayer = null;
    // The search runs from the highest threshold down, so the largest threshold reached wins.
    // Example: thresholds [1, 10, 30] and a count of 12 select index 1. A count below every
    // threshold plays nothing and leaves the current animation as it is.
    for( int i = m_lwfPlayers.Count-1; i>=0; i-- ){

      int hitNeededToPlay = m_hitsForEmitEffect[ i ];
      if( aHitCount >= hitNeededToPlay ){
        lwfPlayer = m_lwfPlayers[ i ];
        break;
      }
    }


    if( lwfPlayer != null ){
      _allStop();

      lwfPlayer.SetValue( aHitCount );
      lwfPlayer.Stop(); //old
      lwfPlayer.Init(); //late init
      lwfPlayer.Play();
    }
  }
}
