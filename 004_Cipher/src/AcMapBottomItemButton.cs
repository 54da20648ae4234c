/*
 * Map-screen bag button that shows the item count against the bag size and opens the item window.
 * On click it hides the stage-select, bottom and home-status menus, records which of them were
 * visible, and a coroutine restores those menus once the window closes. Update refreshes the
 * labels and bag icon only when the count or size changes.
 */
using UnityEngine;

public class AcMapBottomItemButton : MonoBehaviour
{
    [SerializeField]
    private UILabel m_labelItemCount;

    [SerializeField]
    private UILabel m_labelItemMax;

    [SerializeField]
    private UISprite m_spriteBagIcon;

    /// <summary>
    /// Visibility captured at click time so that only the menus that were shown come back.
    /// </summary>
    private bool m_isScrollMenu = false;
    private bool m_isBottomMenu = false;
    private bool m_isHomeStatusMenu = false;

    /// <summary>
    /// -1 never matches a real count, so the first Update always writes the labels.
    /// </summary>
    private int m_preItemCount = -1;
    private int m_preItemMaxCount = -1;

    void OnClickItemButton()
    {
        if (Singleton<AcItemWindowDefault>.Instance.IsOpen())
        {
            return;
        }

        // A partly transparent icon means the menu is fading, so clicks are ignored.
        if(m_spriteBagIcon.alpha < 1.0f)
        {
            // フェード中なので弾く.
            return;
        }

        // Clicks only work in stage-select or level-select mode.
        if( Singleton<AcMapManager>.Instance.IsStageSelectMode() == false &&
            Singleton<AcMapManager>.Instance.IsLevelSelectMode() == false )
        {
            // ステージ選択時しか押せない.
            return;
        }

        // クリック音.
        AcUISoundController.PlayOK();

        m_isScrollMenu = Singleton<AcMapStageSelectMenu>.Instance.IsVisible;
        if (m_isScrollMenu)
        {
            Singleton<AcMapStageSelectMenu>.Instance.SetVisibilityState(false);
        }

        m_isBottomMenu = Singleton<AcMapBottomMenu>.Instance.IsVisible;
        if (m_isBottomMenu)
        {
            Singleton<AcMapBottomMenu>.Instance.HideMenu();
        }

        m_isHomeStatusMenu = Singleton<AcHomeStatusMenu>.Instance.IsVisible;
        if (m_isHomeStatusMenu)
        {
            Singleton<AcHomeStatusMenu>.Instance.HideMenu();
        }

        Singleton<AcItemWindowDefault>.Instance.OnButtonOpen();

        // Polls each frame until the item window reports closed, then restores the menus.
        StartCoroutine(StateWaitWindowClose());
    }

    System.Collections.IEnumerator StateWaitWindowClose()
    {
        while(Singleton<AcItemWindowDefault>.Instance.IsOpen())
        {
            yield return null;
        }

        if(m_isScrollMenu)
        {
            Singleton<AcMapStageSelectMenu>.Instance.SetVisibilityState(true);
        }

        if(m_isBottomMenu)
        {
            Singleton<AcMapBottomMenu>.Instance.ShowMenu();
        }

        if (m_isHomeStatusMenu)
        {
            Singleton<AcHomeStatusMenu>.Instance.ShowMenu();
        }
    }

    void Start()
    {
        UIButton btn = GetComponent<UIButton>();
        // Registered by method name, so renaming OnClickItemButton breaks the hookup.
        btn.onClick.Add(new EventDelegate(this, "OnClickItemButton"));

        // 建物Lv.
        int bagLevel = DataHolderNew.Instance.UserData.BagLevel;
        m_spriteBagIcon.spriteName = AcGameUtility.GetBagIconNameFromBagLevel(bagLevel);
    }

    void Update()
    {
        if(m_labelItemCount == null)
        {
            return;
        }

        int bagMax = AcMapDataProxy.BagSize;
        int bagNum = AcMapDataProxy.ItemCountInBag;

        // For example, going from 12/40 to 13/40 rewrites both labels and re-reads the bag level
        // for the icon.
        if (bagMax != m_preItemMaxCount || bagNum != m_preItemCount)
        {
            m_labelItemCount.text = bagNum.ToString();
            m_labelItemMax.text = "/" + bagMax.ToString();

            m_preItemMaxCount = bagMax;
            m_preItemCount = bagNum;

            // 建物Lv.
            int bagLevel = DataHolderNew.Instance.UserData.BagLevel;
            m_spriteBagIcon.spriteName = AcGameUtility.GetBagIconNameFromBagLevel(bagLevel);
        }
    }
}
