using UnityEngine;

/// <summary>
/// エフェクトのプレハブに付ける設定の基底.
/// </summary>
public class AcEffectSetting : MonoBehaviour
{
}
