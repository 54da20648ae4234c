using UnityEngine;

public class AcBannerImageManager : Singleton<AcBannerImageManager>
{
}
