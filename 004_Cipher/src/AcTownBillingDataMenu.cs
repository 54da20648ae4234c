/*
 * Shows the player's gem and gold balances in a window. Each open copies the four counters from
 * the shared user data into their labels before the base window opens, so the figures are current
 * as of that open; the panel depth can be set separately.
 */
using UnityEngine;

public class AcTownBillingDataMenu : AcWindowBase<AcTownBillingDataMenu>
{
    [SerializeField]
    private UILabel m_labelGem;
    [SerializeField]
    private UILabel m_labelGemArt;
    [SerializeField]
    private UILabel m_labelGold;
    [SerializeField]
    private UILabel m_labelGoldArt;

    public override void WindowOpen()
    {
        AcUserData userData = SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData;

        m_labelGem.text = userData.Gem.ToString();
        m_labelGemArt.text = userData.GemArt.ToString();
        m_labelGold.text = userData.Gold.ToString();
        m_labelGoldArt.text = userData.GoldArt.ToString();

        base.WindowOpen();
    }

    public void SetPanelDepth(int aDepth)
    {
        m_windowTweener.Panel.depth = aDepth;
    }
}
