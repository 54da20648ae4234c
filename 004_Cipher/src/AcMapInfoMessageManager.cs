/*
 * Keeps the player's item box state in step with the server. A polling coroutine fetches the
 * arrival count, and another fetches the box list. Opening boxes applies the rewards to jobs, the
 * avatar, currency and items. Each request follows one pattern: clear a header field, send through
 * AcNetworkManager, then yield until the callback registered in Awake stores the response data and
 * then the header. The two flags m_isRequestedItemBox and m_isOpenUserItemBoxRunning stop
 * overlapping fetches and opens, and callers poll IsEndRequestItemBox and IsEndOpenItemBox to
 * learn when each finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Protocol;

/// <summary>
/// Awake must run before any request is sent, because the network callbacks that end every wait
/// loop are registered there.
/// </summary>
public class AcMapInfoMessageManager : Singleton<AcMapInfoMessageManager> {
   //アイテムボックスの到着数
   private int m_arraivalItemBoxCount;
   //アイテムボックスの到着件数MSG受信用
   private AcReceiveHeader m_checkNewArrivalsHeader;
   /// <summary>
   /// Each header/data pair works as a mailbox: a null header means a coroutine is still waiting,
   /// and the callback fills data before header, so the data is ready once the header appears.
   /// </summary>
   private S2C_CheckNewArrivals m_checkNewArrivalsData;
   //アイテムボックスの取得フラグ
   private bool m_isRequestedItemBox;
   //アイテムボックスの取得MSG受信用
   private AcReceiveHeader m_getUserItemBoxHeader;
   private S2C_GetUserItemBox m_getUserItemBoxData;
   //アイテムボックスの受け取りフラグ
   private bool m_isOpenUserItemBoxRunning;
   //アイテムボックスの受け取りMSG受信用
   private AcReceiveHeader m_openUserItemBoxHeader;
   private S2C_OpenUserItemBox m_openUserItemBoxData;
   // ログインボーナス受け取りMSG受信用
   private AcReceiveHeader m_checkUserLoginRewardHeader;
   private S2C_CheckUserLoginReward m_checkUserLoginRewardData;
   //アイテムボックスリスト
   private List<ItemBoxInfo> m_itemBoxList = new List<ItemBoxInfo>();
   //アイテムボックスの最大取得数
   [SerializeField]
   private int m_maxItemBoxCount = 100;

   #region プロパティ

   /// <summary>
   /// The same serialized value is sent as the number of boxes to fetch in
   /// StateRequestGetUserItemBox.
   /// </summary>
   public int MaxOnceReceiveCount{ get { return m_maxItemBoxCount; } }

   #endregion
   #region 公開処理

   /// <summary>
   /// 到着メッセージ件数を確認し変数に代入.
   /// </summary>
   public void CheckNewArrivalMessageCount() {
      // A coroutine can be stopped by name only if it was started with its string name, which is
      // why Start uses the string form too; restarting skips any pending 600-second wait and polls
      // at once.
      StopCoroutine("StateUpdateNewArrivals");
      StartCoroutine("StateUpdateNewArrivals");
   }

   /// <summary>
   /// 保持している到着メッセージの件数を取得.
   /// </summary>
   public int GetInfoMessageCount() {
      return m_arraivalItemBoxCount;
   }

   /// <summary>
   /// アイテムボックスを取得
   /// </summary>
   public void RequestGetUserItemBox() {
      // A second call made while a fetch is running returns without starting another coroutine.
      if(m_isRequestedItemBox){
         return;
      }
      m_isRequestedItemBox = true;
      StartCoroutine(StateRequestGetUserItemBox());
   }

   /// <summary>
   /// アイテムボックスを取得
   /// </summary>
   private IEnumerator StateRequestGetUserItemBox()
   {
      int request_count = m_maxItemBoxCount;
      // When the maximum is zero or negative, nothing is sent and the flag is simply cleared.
      if (request_count > 0) {
         // ネットワーク
         m_getUserItemBoxHeader = null;
         AcNetworkManager.RequestNetworkGetUserItemBox(request_count, 0, null);
         while(m_getUserItemBoxHeader == null){
            yield return null;
         }

         // On failure the held list and count stay as they were.
         if(m_getUserItemBoxHeader.Header.result_code != ResultCode.SUCCESS){
            // 成功していないのでとりあえずそのまま帰る
         }else{
            //リストの更新と件数を更新
            m_itemBoxList = m_getUserItemBoxData.info_list;
            m_arraivalItemBoxCount       = m_getUserItemBoxData.item_box_count;
         }

         // Clearing the mailbox lets the next request's wait loop start from null.
         m_getUserItemBoxHeader = null;
         m_getUserItemBoxData = null;
      }

      m_isRequestedItemBox = false;
   }

   /// <summary>
   /// アイテムボックス取得が終了したか
   /// </summary>
   public bool IsEndRequestItemBox(){
      return !m_isRequestedItemBox;
   }

   /// <summary>
   /// 保持しているアイテムボックスリストの件数を取得
   /// </summary>
   public int GetItemBoxCount() {
      return m_itemBoxList.Count;
   }

   /// <summary>
   /// index番を指定し、アイテムボックスの情報を取得
   /// </summary>
   public ItemBoxInfo GetItemBox(int aIndex) {
      // An index outside 0..GetItemBoxCount()-1 throws ArgumentOutOfRangeException from List.
      return m_itemBoxList[aIndex];
   }

   /// <summary>
   /// アイテムボックスを開封する（リクエスト）
   /// </summary>
   public void RequestOpenItemBox(List<ItemBoxInfo> aList) {
      // Returns at once; completion shows through IsEndOpenItemBox.
      StartCoroutine(StateRequestOpenItemBox(aList));
   }

   /// <summary>
   /// アイテムボックスを開封する（リクエスト）
   /// </summary>
   private IEnumerator StateRequestOpenItemBox(List<ItemBoxInfo> aList)
   {
      //通信中ならリターン
      if(m_isOpenUserItemBoxRunning){
         // The check and set run before the coroutine's first yield, so they happen during
         // RequestOpenItemBox itself; a call made while an open is running drops its list.
         yield break;
      }
      //通信中にする
      m_isOpenUserItemBoxRunning = true;

      List<long> idList = new List<long>();
      // A null list opens every box currently held.
      if(aList == null){
         aList = m_itemBoxList;
      }
      foreach(ItemBoxInfo info in aList){
         idList.Add(info.id);
      }

      // インジケーター起動
      AcActivityIndicator.Begin();

      m_openUserItemBoxHeader = null;
      AcNetworkManager.RequestNetworkOpenUserItemBox(idList, null);
      while(m_openUserItemBoxHeader == null){
         yield return null;
      }

      // インジケーター停止
      AcActivityIndicator.End();

      bool isChangeAvaterPart = false;

      if (m_openUserItemBoxHeader.Header.result_code == ResultCode.SUCCESS) {
         Singleton<AcMapInfoMessageResultWindow>.Instance.WindowOpen(m_openUserItemBoxData);

         //ジョブ経験地を更新
         isChangeAvaterPart = false;
         foreach(JobInfo info in m_openUserItemBoxData.job_info)
         {
            AcJobInfo jobInfo = AcMapDataProxy.GetJobInfo((uint)info.job_id);
            if(jobInfo != null){
               // 解放レベルに達したときに変更
               if (jobInfo.Level < info.level) {
                  // The new color is the position of the new level in the unlock list plus one.
                  // For example, with unlock levels [10,20,30] and a rise to level 20, ix is 1 and
                  // ColorId becomes 2. A jump that passes an unlock level without landing on it
                  // leaves the color unchanged.
                  int ix = Singleton<AcMasterDataAll>.Instance.GetUnlockJobColorLevels().IndexOf(info.level);
                  if (ix >= 0) {
                     jobInfo.ColorId = ix+1;

                     // Only a color change on the job currently worn requires rebuilding the
                     // avatar.
                     if ((int)AcMapDataProxy.JobId == info.job_id) {
                        isChangeAvaterPart = true;
                     }
                  }
               }
               
               jobInfo.Level = info.level;
               jobInfo.Exp = info.exp;
            }
            else{
               // A job the client did not know starts with ColorId 0 and is added to both the job
               // list and the town data.
               jobInfo = new AcJobInfo();
               jobInfo.JobId = (uint)info.job_id;
               jobInfo.Level = info.level;
               jobInfo.Exp = info.exp;
               jobInfo.ColorId = 0;
               SingletonDontDestroyGameObject<DataHolderNew>.Instance.JobData.JobList.Add(jobInfo);

               SingletonDontDestroyGameObject<DataHolderNew>.Instance.TownData.AddNewJob(info.job_id);
            }
         }
         // This runs once after every job is merged, with the updated job total.
         AcAchievementController.JobCount(AcMapDataProxy.GetJobCount());

         if (isChangeAvaterPart) {
            // 今着ているジョブの色が変わったらアバター変更
            AcMapDataProxy.ChangeJob(AcMapDataProxy.JobId);

            bool isEndCreate = false;
            GameObject characterObj = Singleton<AcMapController>.Instance.Hero.GetHeroObject();
            EResultCodeLibrary ret = EResultCodeLibrary.SUCCESS;
            // Avatar creation finishes through the callback, so the coroutine yields until it
            // reports back.
            SingletonDontDestroyGameObject<AcHeroFactory>.Instance.ChangeAvatar(characterObj, AcMapDataProxy.JobId, AcMapDataProxy.Sex, AcMapDataProxy.ColorId,
               delegate(EResultCodeLibrary result, GameObject go) {
                  characterObj = go;
                  isEndCreate = true;
                  ret = result;
               }
            );

            while(isEndCreate == false){ yield return null; }
            // On failure the existing hero object stays on the map.
            if (ret == EResultCodeLibrary.SUCCESS) {
               //アバターをマップに設定
               Singleton<AcMapController>.Instance.Hero.SetHeroObject(characterObj);
            }
         }
         
         //アイテムボックスで得た各種の反映
         AcMapDataProxy.UpdateGem(m_openUserItemBoxData.gem, m_openUserItemBoxData.gem_art);
         AcMapDataProxy.UpdateGold(m_openUserItemBoxData.gold, m_openUserItemBoxData.gold_art);
         AcMapDataProxy.UpdateStamina(m_openUserItemBoxData.stamina, m_openUserItemBoxData.recover_stamina_sec);

         AcItemInventory itemInventory = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory;
         AcItemWarehouse itemWarehouse = SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse;

         foreach (var item_info in m_openUserItemBoxData.item_info) {
            // Each unit is added on its own. For an item with count 3 and in_bag_flg false, three
            // entries are created in the inventory to obtain their UniqueIds, then each is moved
            // to the warehouse and removed from the inventory.
            int add_count = item_info.count;
            for(int i=0; i<add_count; ++i) {
               AcItemOwn item_own = itemInventory.AddItemOwn(item_info);
               if (item_info.in_bag_flg == false) {
                  itemWarehouse.ItemWarehouseList.Add(item_own);
                  itemInventory.SubItemOwn(item_own.UniqueId, false);
               }
            }
         }
         //開封したものを消す
         foreach (long itembox_id in m_openUserItemBoxData.opend_item_box_id_list) {
            int ix = m_itemBoxList.FindIndex(x=>x.id == itembox_id);
            if (ix >= 0) {
               m_itemBoxList.RemoveAt(ix);
            }
         }
      } else {
         // On failure the result window opens without data.
         Singleton<AcMapInfoMessageResultWindow>.Instance.WindowOpen();
         LcLogger.Error("OpenItemBox : Error [ " + m_openUserItemBoxHeader.Header.result_message + " ]");
      }

      //結果ウィンドウが閉じるまで待つ
      while(Singleton<AcMapInfoMessageResultWindow>.Instance.IsOpen()){
         yield return null;
      }

      //通信中を解除
      m_isOpenUserItemBoxRunning = false;
   }

   /// <summary>
   /// アイテムボックス開封が終了したか
   /// </summary>
   public bool IsEndOpenItemBox(){
      return !m_isOpenUserItemBoxRunning;
   }

   /// <summary>
   /// Registering here, before Start, ensures the callbacks exist when the polling coroutine sends
   /// its first request.
   /// </summary>
   protected override void Awake() {
      base.Awake();
      //アイテムボックス到着件数取得リクエスト用のコールバックを登録
      AcNetworkManager.RegistNetworkCallbackCheckNewArrivals(OnCheckNewArrivalsCallback);
      //アイテムボックス取得リクエスト用のコールバックを登録
      AcNetworkManager.RegistNetworkCallbackGetUserItemBox(OnGetUserItemBoxCallback);
      //アイテムボックス開封リクエスト用のコールバックを登録
      AcNetworkManager.RegistNetworkCallbackOpenUserItemBox (OnOpenUserItemBoxCallback);
      AcNetworkManager.RegistNetworkCallbackCheckUserLoginReward (OnCheckUserLoginRewardCallback);
   }

   /// <summary>
   /// Unregistering stops the network manager from calling into a destroyed object.
   /// </summary>
   private void OnDestroy() {
      //アイテムボックス到着件数取得リクエスト用のコールバックを解除
      AcNetworkManager.UnregistNetworkCallbackCheckNewArrivals(OnCheckNewArrivalsCallback);
      //アイテムボックス取得リクエスト用のコールバックを解除
      AcNetworkManager.UnregistNetworkCallbackGetUserItemBox(OnGetUserItemBoxCallback);
      //アイテムボックス開封リクエスト用のコールバックを解除
      AcNetworkManager.UnregistNetworkCallbackOpenUserItemBox(OnOpenUserItemBoxCallback);
      AcNetworkManager.UnregistNetworkCallbackCheckUserLoginReward(OnCheckUserLoginRewardCallback);
   }

   private void Start() {
      StartCoroutine("StateUpdateNewArrivals");
   }

   #endregion
   #region 非公開処理

   /// <summary>
   /// 到着メッセージ数を更新(約10分に一回)
   /// </summary>
   private IEnumerator StateUpdateNewArrivals() {

      // No request is sent until the auth ticket is non-empty.
      while (string.IsNullOrEmpty(DataHolderNew.Instance.UserData.AuthTicket)) {
         yield return null;
      }

      while(true) {
         // Only calendar dates are compared. For example, a last check at 23:59 and a server time
         // of 00:01 on the next day give Days = 1, which triggers the login reward check.
         TimeSpan span = AcMapDataProxy.ServerTime.Date - AcMapDataProxy.LoginRewardCheckTime.Date;

         if (span.Days > 0) {
            m_checkUserLoginRewardHeader = null;
            AcNetworkManager.RequestNetworkCheckUserLoginReward (null);

            while (m_checkUserLoginRewardHeader == null) {
               yield return null;
            }

            // The check time advances whatever the response's result code, so the login reward
            // request is sent at most once per server day.
            AcMapDataProxy.LoginRewardCheckTime = AcMapDataProxy.ServerTime;

            m_checkUserLoginRewardHeader = null;
            m_checkUserLoginRewardData = null;
         }

         //メッセージ更新リクエストを出す
         m_checkNewArrivalsHeader = null;
         AcNetworkManager.RequestNetworkCheckNewArrivals(null);

         while(m_checkNewArrivalsHeader == null) {
            yield return null;
         }

         if(m_checkNewArrivalsHeader.Header.result_code == ResultCode.SUCCESS){
            //件数を更新
            m_arraivalItemBoxCount       = m_checkNewArrivalsData.item_box_count;
         }

         // The loop waits 600 seconds between polls.
         yield return new WaitForSeconds(600);
      }
   }

   #endregion
   #region コールバック

   /// <summary>
   /// アイテムボックス到着件数取得リクエスト用コールバック
   /// </summary>
   /// <param name="aHeader">response header.</param>
   /// <param name="aData">response data.</param>
   private ENetworkReceiveCallbackResult OnCheckNewArrivalsCallback(AcReceiveHeader aHeader, S2C_CheckNewArrivals aData)
   {
      m_checkNewArrivalsData = aData;
      m_checkNewArrivalsHeader = aHeader;
      return ENetworkReceiveCallbackResult.SUCCESS;
   }

   /// <summary>
   /// アイテムボックス取得リクエスト用コールバック
   /// </summary>
   /// <param name="aHeader">response header.</param>
   /// <param name="aData">response data.</param>
   private ENetworkReceiveCallbackResult OnGetUserItemBoxCallback(AcReceiveHeader aHeader, S2C_GetUserItemBox aData)
   {
      // 名前置き換え
      if (aHeader.Header.result_code == ResultCode.SUCCESS) {
         // Sender names are replaced in place for every type except game boxes, before the data
         // reaches StateRequestGetUserItemBox.
         string name = string.Empty;
         int num = aData.info_list.Count;
         for (int i = 0; i < num; i++) {
            ItemBoxInfo iteminfo = aData.info_list[i];
            if (iteminfo.type != ItemBoxType.ITEM_BOX_TYPE_GAME) {
               if (AcGameUtility.ReplaceProhibitName(iteminfo.sender_name, out name)) {
                  iteminfo.sender_name = name;
               }
            }
         }
      }

      // Data is stored before the header because the waiting coroutine reads the data as soon as
      // the header becomes non-null.
      m_getUserItemBoxData = aData;
      m_getUserItemBoxHeader = aHeader;
      return ENetworkReceiveCallbackResult.SUCCESS;
   }

   /// <summary>
   /// アイテムボックス開封リクエスト用コールバック
   /// </summary>
   /// <param name="aHeader">response header.</param>
   /// <param name="aData">response data.</param>
   private ENetworkReceiveCallbackResult OnOpenUserItemBoxCallback(AcReceiveHeader aHeader, S2C_OpenUserItemBox aData)
   {
      m_openUserItemBoxData = aData;
      m_openUserItemBoxHeader = aHeader;
      return ENetworkReceiveCallbackResult.SUCCESS;
   }

   /// <param name="aHeader">response header.</param>
   /// <param name="aData">response data.</param>
   private ENetworkReceiveCallbackResult OnCheckUserLoginRewardCallback(AcReceiveHeader aHeader, S2C_CheckUserLoginReward aData)
   {
      m_checkUserLoginRewardData = aData;
      m_checkUserLoginRewardHeader = aHeader;
      return ENetworkReceiveCallbackResult.SUCCESS;
   }

   #endregion

}
