using System;

/// <summary>
/// シーンで必ず割り当てるフィールドの印 (エディタで未割り当てを調べるためのもの)
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AcAssignCheckAttribute : Attribute
{
}
