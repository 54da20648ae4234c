/*
 * Records which avatar and equipment names a hero holds, so they are returned to the factory when
 * the hero is destroyed.
 */
using UnityEngine;

public class AcHeroResourceDestroy : MonoBehaviour
{
	public string m_avaterName;
	public string m_weaponName;
	public string m_shieldName;
	public string m_maskName;

	public AcHeroFactory m_factory;


	private void OnDestroy()
	{
		if(m_factory != null)
		{
			m_factory.ReleaseAvatar(m_avaterName);
			m_factory.ReleaseEquip(m_weaponName);
			m_factory.ReleaseEquip(m_shieldName);
			m_factory.ReleaseEquip(m_maskName);
		}
	}

}
