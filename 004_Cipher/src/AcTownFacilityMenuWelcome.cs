/*
 * Runs the welcome facility's menu: a list of master-data records valid at the current server
 * time, sorted by ListOrder, each of which can send the player to another town menu. Choosing an
 * enabled record stores it in m_record and closes the menu. StateClose waits for the list to close
 * and, if a record was stored, waits for stage-select mode and moves to the record's town menu
 * before destroying this object. The back button clears m_record, so closing then only destroys
 * the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MasterDataTable;

public class AcTownFacilityMenuWelcome : AcTownFacilityMenuBase
{
    protected AcTownWelcomeActionSelectMenu m_actionSelectMenu;
    private EventDelegate m_dgBackButton = null;
    private AcMasterDataInfomationWelcomeRecord m_record = null;

    protected override void Awake()
    {
        base.Awake();
        m_dgBackButton = new EventDelegate(OnClickBack);
    }

    private void OnDestroy()
    {
    }

    public override void Open()
    {
        m_isOpen = true;
        Singleton<AcMapController>.Instance.Menu.RegistBackCallback(m_dgBackButton);
        OpenActionSelect();
    }
    
    /// <summary>
    /// Acts only while the list is fully open, so a press during the open animation is ignored, and
    /// repeated closes cannot start a second StateClose.
    /// </summary>
    public override void Close()
    {
        if (m_actionSelectMenu != null && m_actionSelectMenu.IsOpenComplete())
        {
            Singleton<AcMapController>.Instance.Menu.UnregistBackCallback(m_dgBackButton);
            m_actionSelectMenu.Close();
            StartCoroutine(StateClose());
        }
    }

    private IEnumerator StateClose()
    {
        while (m_actionSelectMenu.IsOpen())
        {
            yield return null;
        }
        m_actionSelectMenu = null;
        m_isOpen = false;

        if (m_record != null)
        {
            // ステージ選択の準備が整うまで待つ
            while (!Singleton<AcMapController>.Instance.Manager.IsStageSelectMode())
            {
                yield return null;
            }
            Singleton<AcMapController>.Instance.Manager.MoveTownMenu((int)m_record.MovePosition, m_record.UrlKey);
        }

        Destroy(gameObject);
    }

    protected virtual void OpenActionSelect()
    {
        if (m_actionSelectMenu != null)
        {
            return;
        }

        AcTownShopActionSelectMenu menu = CreateActionMenu();
        menu.SetPanelDepth(m_panel.depth + 1);

        // The list must carry AcTownWelcomeActionSelectMenu; otherwise it is destroyed and nothing
        // opens.
        m_actionSelectMenu = menu.gameObject.GetComponent<AcTownWelcomeActionSelectMenu>();
        if (m_actionSelectMenu == null)
        {
            GameObject.Destroy(menu.gameObject);
            return;
        }
        StartCoroutine(StateOpenActionSelect());
    }

    private IEnumerator StateOpenActionSelect()
    {
        // Records are read only after this master-data table reports it is ready.
        while (!Singleton<AcMasterDataDungeonOriginalTimeTable>.Instance.IsReady())
        {
            yield return null;
        }

        DateTime now_date = AcMapDataProxy.ServerTime;
        List<AcMasterDataInfomationWelcomeRecord> recordList = AcMasterDataInfomationWelcome.GetRecordListByDate(now_date);

        int addCount = recordList.Count;

        int version = AcGameUtility.ConvertVersionStringToInteger(NE.Hsp.HSPUnityPlugin.GameVersion);
        int limit_ver = Singleton<AcMasterDataAll>.Instance.GetValue("NET_ENABLE_INVITE_VER");

        // Sorts by ascending ListOrder, so orders 3, 1, 2 are listed as 1, 2, 3.
        recordList.Sort((AcMasterDataInfomationWelcomeRecord a, AcMasterDataInfomationWelcomeRecord b) => {
            return (int)a.ListOrder - (int)b.ListOrder;
        });
        int i = 0;
        while (i < addCount)
        {
            AcMasterDataInfomationWelcomeRecord record = recordList[i];

            m_actionSelectMenu.AddItem(record, OnSelectedAction);
            i++;
        }
        m_actionSelectMenu.Open();

        Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton(AcGameUtility.ConvertText("TX_MP_IF_610000"));
    }

    /// <summary>
    /// Ignores records with MovePosition 0, taps made before the list finishes opening, and taps
    /// while a yes/no window is up.
    /// </summary>
    protected void OnSelectedAction(AcMasterDataInfomationWelcomeRecord aRecord)
    {
        if(aRecord.MovePosition == 0)
        {
            return;
        }

        // ウィンドウを開いている最中すぐ
        if (!m_actionSelectMenu.IsOpenComplete())
        {
            return;
        }

        // はい/いいえのウィンドウが開いていたらタッチを無効にする
        if (Singleton<AcYesNoWindow>.Instance.IsOpen())
        {
            return;
        }

        //開放されてない施設はロック表示へ
        MasterDataTown.EFacilityType facility = AcGameUtility.ConvertMapMenuIdToTownFacilityId((EMasterDataId)aRecord.MovePosition);
        // A record tied to a facility at level 1 or below only shows a lock notice. Records
        // mapping to NONE skip the check.
        if(facility != MasterDataTown.EFacilityType.NONE && AcTownDataProxy.GetFacilityLevel(facility) <= 1)
        {
            var title = AcGameUtility.ConvertText("TX_WINFO_LOCKMENU_TITLE");
            var text = AcGameUtility.ConvertText("TX_WINFO_LOCKMENU_TEXT");
            Singleton<AcYesNoWindow>.Instance.OpenYesOnly(title,text, (bool result) =>
            {

            },
            null, true);
            return;
        }

        AcUISoundController.PlayClick();
        m_record = aRecord;
        Close();
    }

    protected virtual void OpenInfoMenu(AcMasterDataInfomationWelcomeRecord aRecord)
    {
        StartCoroutine(StateOpenInfoMenu(aRecord));
    }

    private IEnumerator StateOpenInfoMenu(AcMasterDataInfomationWelcomeRecord aRecord)
    {
        Close();
        while (m_actionSelectMenu != null && m_actionSelectMenu.IsOpen())
        {
            yield return null;
        }

        // ステージ選択の準備が整うまで待つ
        while (!Singleton<AcMapController>.Instance.Manager.IsStageSelectMode())
        {
            yield return null;
        }
        Singleton<AcMapController>.Instance.Manager.MoveTownMenu((int)aRecord.MovePosition, aRecord.UrlKey);
    }

    /// <summary>
    /// m_record is cleared first, so StateClose destroys the menu without moving anywhere.
    /// </summary>
    public void OnClickBack()
    {
        if (m_actionSelectMenu != null)
        {
            m_record = null;
            AcUISoundController.PlayCancel();
            Close();
        }
    }
}
