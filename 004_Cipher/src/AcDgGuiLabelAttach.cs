/*
 * Keeps a left and a right object next to the printed text of a center label. It measures the
 * text's width with the label's bitmap font and scales it by the label's x scale. From the label's
 * pivot it works out where the text's edges lie, then places each object at its edge plus a set
 * offset. Reset has to be called after each text change; owners call it after writing the text. It
 * also runs once on start when m_isAutoReset is set.
 */
using UnityEngine;

public class AcDgGuiLabelAttach : LcMonoBehaviour
{
  [SerializeField]
  private UILabel       m_lbCenter;

  [SerializeField]
  private GameObject    m_goLeft         = null;
  [SerializeField]
  private Vector3       m_offsetLeft;

  [SerializeField]
  private GameObject    m_goRight        = null;
  [SerializeField]
  private Vector3       m_offsetRight;

  [SerializeField]
  private bool          m_isAutoReset    = false;


  
  public void
  Reset()
  {
    // Without a center label nothing moves; each side object is optional and handled
    // independently.
    if( m_lbCenter == null ){
      return;
    }

    // left
    if( m_goLeft != null ){
      var   posLeft = _getLeftBorder( m_lbCenter );
      // The border keeps the label's own y and z, so only the offset moves the object vertically.
      m_goLeft.transform.localPosition = posLeft + m_offsetLeft;
    }

    // right
    if( m_goRight != null ){
      var   posRight = _getRightBorder( m_lbCenter );
      m_goRight.transform.localPosition = posRight + m_offsetRight;
    }
  }



  protected override void
  _onStart()
  {
    base._onStart();

    if( m_isAutoReset ){
      Reset();
    }
  }
    


  private Vector3
  _getLeftBorder( UILabel aLabel )
  {
    var   printSize = aLabel.bitmapFont.CalculatePrintedSize( aLabel.text, 1, false, UIFont.SymbolStyle.None );
    // The printed width is multiplied by the label's local x scale to get local-space width.
    // Example: a width of 10 at scale 2 gives 20.
    var   scale     = new Vector2( printSize.x*aLabel.transform.localScale.x, printSize.x * aLabel.transform.localScale.y );
    Vector3 borderPos  = aLabel.transform.localPosition;
    // Left pivots already sit on the left edge. Centered pivots are half a width right of it, and
    // right pivots a full width. Example: a center pivot at x=0 with a width of 20 puts the left
    // edge at -10.
    switch( aLabel.pivot ){
    case UIWidget.Pivot.TopLeft:                                                            break;
    case UIWidget.Pivot.Left:                                                               break;
    case UIWidget.Pivot.BottomLeft:                                                         break;

    case UIWidget.Pivot.Top:                                                              borderPos.x -= scale.x/2;    break;
    case UIWidget.Pivot.Center:                                                           borderPos.x -= scale.x/2;    break;
    case UIWidget.Pivot.Bottom:                                                           borderPos.x -= scale.x/2;    break;

    case UIWidget.Pivot.TopRight:                                                         borderPos.x -= scale.x;      break;
    case UIWidget.Pivot.Right:                                                            borderPos.x -= scale.x;      break;
    case UIWidget.Pivot.BottomRight:                                                      borderPos.x -= scale.x;      break;
    }

    return borderPos;
  }

  private Vector3
  _getRightBorder( UILabel aLabel )
  {
    var   printSize = aLabel.bitmapFont.CalculatePrintedSize( aLabel.text, 1, false, UIFont.SymbolStyle.None );
    var   scale     = new Vector2( printSize.x * aLabel.transform.localScale.x, printSize.x * aLabel.transform.localScale.y );
    Vector3  borderPos  = aLabel.transform.localPosition;
    switch( aLabel.pivot ){
    // This mirrors the left border: a left pivot moves a full width right and a centered pivot
    // half a width. Right pivots already sit on the edge, so a center pivot at x=0 with a width of
    // 20 gives +10.
    case UIWidget.Pivot.TopLeft:                                                          borderPos.x += scale.x;      break;
    case UIWidget.Pivot.Left:                                                             borderPos.x += scale.x;      break;
    case UIWidget.Pivot.BottomLeft:                                                       borderPos.x += scale.x;      break;

    case UIWidget.Pivot.Top:                                                              borderPos.x += scale.x/2;    break;
    case UIWidget.Pivot.Center:                                                           borderPos.x += scale.x/2;    break;
    case UIWidget.Pivot.Bottom:                                                           borderPos.x += scale.x/2;    break;

    case UIWidget.Pivot.TopRight:                                                                                      break;
    case UIWidget.Pivot.Right:                                                                                         break;
    case UIWidget.Pivot.BottomRight:                                                                                   break;
    }

    return borderPos;
  }

  private void
  _calcOffsetY( UIWidget.Pivot aPivot, Vector2 aPrintedSize, ref Vector3 aBorder )
  {
    // Moves a border to the text's vertical middle: top pivots go down by half the printed height,
    // bottom pivots go up by half, and middle pivots stay put.
    switch( aPivot ){
    case UIWidget.Pivot.TopLeft:       aBorder.y -= aPrintedSize.y/2; break;
    case UIWidget.Pivot.Top:           aBorder.y -= aPrintedSize.y/2; break;
    case UIWidget.Pivot.TopRight:      aBorder.y -= aPrintedSize.y/2; break;             

    case UIWidget.Pivot.Left:          break;
    case UIWidget.Pivot.Center:        break;
    case UIWidget.Pivot.Right:         break;

    case UIWidget.Pivot.BottomLeft:    aBorder.y += aPrintedSize.y/2; break;
    case UIWidget.Pivot.Bottom:        aBorder.y += aPrintedSize.y/2; break;
    case UIWidget.Pivot.BottomRight:   aBorder.y += aPrintedSize.y/2; break;
    }
  }
}
