/*
 * Runs a scripted dungeon tutorial from a list of string commands. Each command is a list whose
 * first element names the step and whose second, where needed, carries its argument.
 * SetOperationList stores the list and marks it Ready, and StartFloor begins at the first entry.
 * _updateCurrentOperationIndex runs inventory and skill commands at once until it reaches a step
 * the player must perform. While that step runs, the static Check and IsEnable methods let only
 * the matching input through and mark the step Complete on success; UpdateOperation then moves to
 * the next entry. When the list is empty or finished, the type returns to Free and every check
 * passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 2016/05/09 : ダンジョン特殊チュートリアル管理
/// </summary>
public class AcDgDefinedDungeonOperation : Singleton<AcDgDefinedDungeonOperation>
{
    // オペレーション状態
    private enum EDgOperationState
    {
        /// <summary>
        /// None is the state both before StartFloor and after the last entry. Running means a
        /// player step is waiting; Complete means it was performed and UpdateOperation may advance.
        /// </summary>
        None = 0,           // 停止中
        Running = 1,        // 実行中
        Complete = 2,       // 完了
    }

    // アイテムオペレーション状態
    private enum EDgOrderOperationItemState
    {
        /// <summary>
        /// Only used while the current step is Item; Update moves between these states each frame
        /// through _updateItem.
        /// </summary>
        WaitWindowOpen = 0,     // アイテムウィンドウ開通待ち
        WaitItemSelect = 1,      // アイテム選択待ち
    }

    /// <summary>
    /// Holds the caller's list object itself, so _clear empties that same list; e.g. an entry
    /// ["move", "66"] is a command name followed by its argument.
    /// </summary>
    private List<List<string>> m_operationList = null;      // オペレーションリスト
    /// <summary>
    /// _startFloor sets this to -1 so the first increment lands on entry 0; after that it points at
    /// the entry whose step is in progress.
    /// </summary>
    private int m_currentOperationIndex = 0;                // 現在のオペレーションインデックス

    /// <summary>
    /// Free lifts all restrictions, and Ready means a list is loaded but StartFloor has not run.
    /// Any other value names the one action the player may take.
    /// </summary>
    private EDgOperationType m_currentOperationType = EDgOperationType.Free;        // 現在のオペレーションタイプ
    private EDgOperationState m_operationState = EDgOperationState.None;            // オペレーション状態
    private EDgOrderOperationItemState m_orderOperationItemState = EDgOrderOperationItemState.WaitWindowOpen;   // アイテムオペレーション状態

    /// <summary>
    /// Item id parsed from the current item step; 0 when the argument was missing.
    /// </summary>
    private uint m_targetItemId = 0;    // ターゲットアイテムID
    /// <summary>
    /// Grids of the path shown for a Move or Attack step, starting at the hero's grid; cleared and
    /// dropped whenever the step advances.
    /// </summary>
    private List<AcDgGrid> m_targetGridList = null;     // ターゲットグリッドリスト

    /// <summary>
    /// オペレーションリセット
    /// </summary>
    public static EResultCodeGame SetOperationList( List<List<string>> aOperationList )
    {
        // Without a live instance the error code is returned and nothing is stored.
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return AcResultCodeGame.ReturnError( EResultCodeGame.ERR_NOT_INSTANCED );
        }

        // The list is only stored here; the steps do not start until StartFloor is called.
        return Singleton<AcDgDefinedDungeonOperation>.Instance._setOperationList( aOperationList );
    }

    /// <summary>
    /// Empties the stored list and goes back to Free but leaves the current index as is. A later
    /// StartFloor then does nothing, because the type is no longer Ready.
    /// </summary>
    public static void Clear()
    {
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);

            return;
        }

        Singleton<AcDgDefinedDungeonOperation>.Instance._clear();
    }

    /// <summary>
    /// Has effect only after SetOperationList with a non-empty list, and only once per loaded list,
    /// since advancing moves the type off Ready.
    /// </summary>
    public static void StartFloor()
    {
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return;
        }

        Singleton<AcDgDefinedDungeonOperation>.Instance._startFloor();
    }

    /// <summary>
    /// フレーム更新
    /// </summary>
    public static void UpdateOperation()
    {
        // Called every frame; it advances only after a step has been marked Complete.
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return;
        }

        Singleton<AcDgDefinedDungeonOperation>.Instance._updateOperation();
    }

    /// <summary>
    /// オペレーション停止中
    /// </summary>
    public static bool IsFree()
    {
        // A missing instance counts as Free, so every permission check below passes when no
        // tutorial is loaded.
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return true;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance.m_currentOperationType == EDgOperationType.Free;
    }

    /// <summary>
    /// 操作可能アクション確認(ダンジョン用)
    /// </summary>
    public static bool IsEnableAction(EDgOperationType aOperationType)
    {
        // Outside a tutorial every action is allowed; inside one, only the action equal to the
        // current step type.
        if (IsFree())
        {
            return true;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance._isEnableAction(aOperationType);
    }

    /// <summary>
    /// スキル使用可能アクション確認(ダンジョン用)
    /// </summary>
    public static bool IsEnableActionSkill(ESkillOwner aSkillOwner)
    {
        // During a Skill step only skills owned by the weapon pass; any other owner, or any other
        // step, is refused.
        if (IsFree())
        {
            return true;
        }

        if (!Singleton<AcDgDefinedDungeonOperation>.Instance._isEnableAction(EDgOperationType.Skill))
        {
            return false;
        }

        if(aSkillOwner != ESkillOwner.WEAPON)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// アイテム使用可能チェック
    /// </summary>
    public static bool CheckUseItem(uint aItemId)
    {
        // Free allows any item; otherwise _checkUseItem also finishes the step when the id
        // matches.
        if (IsFree())
        {
            return true;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance._checkUseItem(aItemId);
    }

    /// <summary>
    /// スキル使用可能チェック
    /// </summary>
    public static bool CheckUseSkill()
    {
        if (IsFree())
        {
            return true;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance._checkUseSkill();
    }

    /// <summary>
    /// 移動可能かどうかチェック
    /// </summary>
    public static bool CheckMove(List<AcDgGrid> aGridList)
    {
        // Move and attack paths are both checked by _checkGridSelect against the same direction
        // digits, which also completes the step on a match.
        if (IsFree())
        {
            return true;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance._checkGridSelect(aGridList, EDgOperationType.Move);
    }

    /// <summary>
    /// 攻撃可能かどうかチェック
    /// </summary>
    public static bool CheckAttack(List<AcDgGrid> aGridList)
    {
        if (IsFree())
        {
            return true;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance._checkGridSelect(aGridList, EDgOperationType.Attack);
    }

    /// <summary>
    /// 手助け可能かどうかチェック
    /// </summary>
    public static bool CheckHelp()
    {
        // During a Help step any call completes it.
        if (IsFree())
        {
            return true;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance._checkHelp();
    }

    /// <summary>
    /// ジョブ取得
    /// </summary>
    public static uint GetJobId()
    {
        // Read from the first "jobid" entry anywhere in the list, not from the current step; 0
        // when there is no list or no such entry.
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return 0;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance._getJobId();
    }

    /// <summary>
    /// ジョブ取得
    /// </summary>
    public static uint GetJobLevel()
    {
        // Same scan for "joblv", but the fallback is 1 rather than 0.
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return 0;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance._getJobLevel();
    }

    /// <summary>
    /// 全回復確認
    /// </summary>
    public static bool IsRecoverAll()
    {
        // True when any entry of the loaded list is "recoverall", whatever the current position.
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return false;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance._getIsRecoverAll();
    }

    /// <summary>
    /// True for the two step types that have a target path in m_targetGridList.
    /// </summary>
    public static bool IsSelectOperation()
    {
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return false;
        }

        return
            Singleton<AcDgDefinedDungeonOperation>.Instance.m_currentOperationType == EDgOperationType.Move ||
            Singleton<AcDgDefinedDungeonOperation>.Instance.m_currentOperationType == EDgOperationType.Attack;
    }

    public static int GetCurrentOperationIndex()
    {
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return 0;
        }

        // Once the last entry has been passed, the index equals the list count.
        return Singleton<AcDgDefinedDungeonOperation>.Instance.m_currentOperationIndex;
    }

    /// <summary>
    /// Returns the live list object; anyone holding it sees it emptied when the step advances.
    /// </summary>
    public static List<AcDgGrid> GetTargetGridList()
    {
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return null;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance.m_targetGridList;
    }

    /// <summary>
    /// False once the step is Complete, even before UpdateOperation advances.
    /// </summary>
    public static bool IsRunning()
    {
        if (!Singleton<AcDgDefinedDungeonOperation>.IsValid)
        {
            return false;
        }

        return Singleton<AcDgDefinedDungeonOperation>.Instance.m_operationState == EDgOperationState.Running;
    }

    /********************
     * Singleton functions
     ********************/
    // 実体破棄時
    void OnDestroy()
    {
        // Releases the target path and empties the operation list when the object is destroyed.
        this._clear();
    }

    // 新規インスタンス生成時
    protected override void Awake()
    {
        // The base class runs first; the fields are then reset so a new instance starts Free with
        // no list.
        base.Awake();

        this.m_operationList = null;
        this.m_currentOperationIndex = 0;
        this.m_currentOperationType = EDgOperationType.Free;
        this.m_operationState = EDgOperationState.None;
        this.m_orderOperationItemState = EDgOrderOperationItemState.WaitWindowOpen;
    }

    // フレーム更新
    private void Update()
    {
        // Only Item steps need per-frame work, to follow the item window opening and closing.
        if (AcDgDefinedDungeonOperation.IsFree())
        {
            return;
        }

        switch (this.m_currentOperationType)
        {
            case EDgOperationType.Item:
                this._updateItem();
                break;
        }
    }

    private void _clear()
    {
        // Clearing before dropping also empties the list for any code that got it from
        // GetTargetGridList.
        if(this.m_targetGridList != null)
        {
            this.m_targetGridList.Clear();
            this.m_targetGridList = null;
        }

        // Clears the contents but keeps the reference, and returns to Free so every action is
        // allowed again.
        if (!LcUtility.IsNullOrEmptyList(this.m_operationList))
        {
            this.m_operationList.Clear();
        }

        this.m_currentOperationType = EDgOperationType.Free;
        this.m_operationState = EDgOperationState.None;
    }

    /// <summary>
    /// オペレーションリスト設定
    /// </summary>
    private EResultCodeGame _setOperationList(List<List<string>> aOperationList)
    {
        // The reference is kept, not copied, so later changes to the caller's list affect the
        // steps.
        this.m_operationList = aOperationList;

        // A null or empty list leaves the tutorial Free; a non-empty one waits as Ready for
        // StartFloor.
        if (LcUtility.IsNullOrEmptyList(aOperationList))
        {
            this.m_currentOperationType = EDgOperationType.Free;
        }
        else
        {
            this.m_currentOperationType = EDgOperationType.Ready;
        }

        return EResultCodeGame.SUCCESS;
    }

    /// <summary>
    /// フロア開始
    /// </summary>
    private void _startFloor()
    {
        if(this.m_currentOperationType != EDgOperationType.Ready)
        {
            return;
        }

        this.m_currentOperationIndex = -1;
        this._updateCurrentOperationIndex();
    }

    /// <summary>
    /// オペレーションタイプ取得
    /// </summary>
    private EDgOperationType _getOperationType(string aOperation)
    {
        // The three setup commands map to Skip because their values are read by scanning the whole
        // list (GetJobId, GetJobLevel, IsRecoverAll), not performed in order. Any unknown name
        // maps to Free.
        switch (aOperation)
        {
            case "move":
                return EDgOperationType.Move;
            case "attack":
                return EDgOperationType.Attack;
            case "item":
                return EDgOperationType.Item;
            case "additem":
                return EDgOperationType.AddItem;
            case "delitem":
                return EDgOperationType.DelItem;
            case "skill":
                return EDgOperationType.Skill;
            case "skillpow":
                return EDgOperationType.SkillPow;
            case "help":
                return EDgOperationType.Help;
            case "jobid":
                return EDgOperationType.Skip;
            case "joblv":
                return EDgOperationType.Skip;
            case "recoverall":
                return EDgOperationType.Skip;

            default:
                return EDgOperationType.Free;
        }
    }

    /// <summary>
    /// 即実行可能な処理かチェック
    /// </summary>
    private bool _checkImmediateOperation(EDgOperationType aOperationType)
    {
        // Returns false for steps that must wait for the player, and for Free. After running an
        // inventory or skill command at once it returns true, as it does for types not listed.
        switch (aOperationType)
        {
            case EDgOperationType.Free:
            case EDgOperationType.Move:
            case EDgOperationType.Attack:
            case EDgOperationType.Item:
            case EDgOperationType.Skill:
            case EDgOperationType.Help:
                return false;

            case EDgOperationType.AddItem:
                this._addItem();
                break;

            case EDgOperationType.DelItem:
                this._delItem();
                break;

            case EDgOperationType.SkillPow:
                this._skillPow();
                break;
        }

        return true;
    }

    /// <summary>
    /// オペレーションの種類毎の可能アクションのセットアップ
    /// </summary>
    private void _setupActionLimit(EDgOperationType aOperationType)
    {
        // Move and Attack draw a marked path, Item and Skill point the navigation at a button, and
        // Help opens a help page; other types need no setup.
        switch (aOperationType)
        {
            case EDgOperationType.Move:
                this._setupSelect(EDgOperationType.Move);
                break;
            case EDgOperationType.Attack:
                this._setupSelect(EDgOperationType.Attack);
                break;
            case EDgOperationType.Item:
                this._setupItem();
                break;
            case EDgOperationType.Skill:
                this._setupSkill();
                break;
            case EDgOperationType.Help:
                this._setupHelp();
                break;
        }
    }

    /// <summary>
    /// 操作可能アクション確認
    /// </summary>
    public bool _isEnableAction(EDgOperationType aOperationType)
    {
        // Exact match only: one step permits one action type.
        return this.m_currentOperationType == aOperationType;
    }

    /// <summary>
    /// オペレーション更新
    /// </summary>
    private void _updateOperation()
    {
        // Free covers both "no list" and "list finished", so nothing advances then.
        if(AcDgDefinedDungeonOperation.IsFree())
        {
            return;
        }

        // Waits while Running, so each player step must report success before the next entry is
        // read.
        if(this.m_operationState != EDgOperationState.Complete)
        {
            return;
        }

        this._updateCurrentOperationIndex();
    }

    /// <summary>
    /// 現在のオペレーションインデックスを更新
    /// </summary>
    private void _updateCurrentOperationIndex()
    {
        // The previous step's path is emptied first so the new step does not carry the old path.
        if(this.m_targetGridList != null)
        {
            this.m_targetGridList.Clear();
            this.m_targetGridList = null;
        }

        while(true)
        {
            // Example: for [["additem","10"],["jobid","2"],["move","8"]], additem runs
            // immediately, jobid is skipped, and the loop stops on move at index 2.
            this.m_currentOperationIndex++;

            // 最終、最後まで到達
            if (this.m_operationList.Count <= this.m_currentOperationIndex)
            {
                this.m_operationState = EDgOperationState.None;
                this.m_currentOperationType = EDgOperationType.Free;
                return;
            }

            // Only the first element decides the type; the setup and check methods later read the
            // arguments from the same index.
            this.m_currentOperationType = this._getOperationType(this.m_operationList[this.m_currentOperationIndex][0]);

            if(this.m_currentOperationType == EDgOperationType.Skip)
            {
                continue;
            }

            // Immediate commands run inside _checkImmediateOperation and the loop moves on; a
            // player step, or an unknown name mapped to Free, ends the loop.
            if(false == this._checkImmediateOperation(this.m_currentOperationType))
            {
                break;
            }
        }

        // アクション開始
        this.m_operationState = EDgOperationState.Running;

        // オペレーションの種類毎の可能アクションのセットアップ
        this._setupActionLimit(this.m_currentOperationType);
    }

    /// <summary>
    /// 成功
    /// </summary>
    private bool _goodAction()
    {
        // Shows the hero's success message and returns true, so check methods can return its
        // result directly.
        AcDgGuiHeroPopupMessage.TweetTutorialGood();

        return true;
    }

    /// <summary>
    /// 失敗
    /// </summary>
    private bool _badAction()
    {
        // Shows the hero's failure message and returns false, giving check methods a one-line
        // rejection.
        AcDgGuiHeroPopupMessage.TweetTutorialBad();

        return false;
    }

    /// <summary>
    /// ターゲットアイテムID取得
    /// </summary>
    private uint _getTargetItemId()
    {
        // Reads the current entry's argument and returns 0 when it is missing; UInt32.Parse throws
        // on non-numeric text.
        List<string> lParam = this.m_operationList[this.m_currentOperationIndex];

        if (LcUtility.IsNullOrEmptyList(lParam))
        {
            LcLogger.Debug("_checkGridSelect : empty operation");
            return 0;
        }

        if (lParam.Count < 2)
        {
            LcLogger.Debug("_checkGridSelect : args shortage");
            return 0;
        }

        return UInt32.Parse(lParam[1]);
    }

    /// <summary>
    /// アイテム使用可能チェック
    /// </summary>
    private bool _checkUseItem(uint aItemId)
    {
        // アイテム使用可能かチェック
        if (false == this._isEnableAction(EDgOperationType.Item))
        {
            // A wrong step or a wrong item both show the failure message and leave the step
            // Running.
            return this._badAction();
        }

        // Compared against the id parsed when the step was set up; any other item is rejected.
        if (aItemId != this.m_targetItemId)
        {
            return this._badAction();
        }

        // 完了
        this.m_operationState = EDgOperationState.Complete;

        // タッチエリアを閉じる
        AcDgGuiTutorialNavigation.Close();

        // アイテム画面ドラッグ許可
        Singleton<AcDgGuiWindowItemNew>.Instance.SetIsEnableDraggablePanel(true);

        // Before this, the navigation is closed and drag is allowed again, undoing what _setupItem
        // disabled.
        return this._goodAction();
    }

    /// <summary>
    /// アイテムセットアップ
    /// </summary>
    private void _setupItem()
    {
        this.m_targetItemId = this._getTargetItemId();
        // An id of 0 means the argument was missing; the navigation is then not opened, but the
        // step still waits as an Item step.
        if(this.m_targetItemId == 0)
        {
            return;
        }

        // アイテムナビゲーションオープン
        AcDgGuiTutorialNavigation.OpenItemButton();

        // アイテム画面ドラッグ禁止
        Singleton<AcDgGuiWindowItemNew>.Instance.SetIsEnableDraggablePanel(false);

        // Starting at WaitWindowOpen makes _updateItem wait for the window before pointing at the
        // item.
        this.m_orderOperationItemState = EDgOrderOperationItemState.WaitWindowOpen;
    }

    /// <summary>
    /// アイテム更新
    /// </summary>
    private void _updateItem()
    {
        switch (this.m_orderOperationItemState)
        {
            case EDgOrderOperationItemState.WaitWindowOpen:
                // Polled every frame; once the window is open, the target item's record is looked
                // up.
                if (Singleton<AcDgGuiWindowItemNew>.Instance.IsOpenComplete())
                {
                    AcItemRecord lItemRecord = Singleton<AcDgGuiWindowItemNew>.Instance.GetItemRecord(this.m_targetItemId);
                    // If the window does not list the item, the state stays WaitWindowOpen and the
                    // lookup is retried next frame.
                    if (lItemRecord == null)
                    {
                        break;
                    }

                    // ターゲットアイテム指定
                    AcDgGuiTutorialNavigation.SetTargetTransform(lItemRecord.GetSelectButtonTransform());
                    // The navigation now points at the item's select button.
                    this.m_orderOperationItemState = EDgOrderOperationItemState.WaitItemSelect;
                }
                break;

            case EDgOrderOperationItemState.WaitItemSelect:
                // Closing the window without choosing sends the navigation back to the item button
                // and restarts the wait.
                if (false == Singleton<AcDgGuiWindowItemNew>.Instance.IsOpenComplete())
                {
                    AcDgGuiTutorialNavigation.OpenItemButton();
                    this.m_orderOperationItemState = EDgOrderOperationItemState.WaitWindowOpen;
                }
                break;
        }
    }

    /// <summary>
    /// スキル使用可能チェック
    /// </summary>
    private bool _checkUseSkill()
    {
        // スキル使用可能かチェック
        if (false == this._isEnableAction(EDgOperationType.Skill))
        {
            // Any skill attempt outside a Skill step is refused with the failure message.
            return this._badAction();
        }

        // 完了
        this.m_operationState = EDgOperationState.Complete;

        // ナビゲーションクローズ
        AcDgGuiTutorialNavigation.Close();

        // Unlike item and path steps, no argument is checked: any allowed skill use completes the
        // step.
        return this._goodAction();
    }

    /// <summary>
    /// スキルセットアップ
    /// </summary>
    private void _setupSkill()
    {
        // スキルナビゲーションオープン
        AcDgGuiTutorialNavigation.OpenSkillButton();
    }

    /// <summary>
    /// GridSelect(移動、攻撃用)
    /// </summary>
    private bool _checkGridSelect(List<AcDgGrid> aGridList, EDgOperationType aOperationType)
    {
        // 操作チェック
        if (false == this._isEnableAction(aOperationType))
        {
            // A wrong step type or an empty path returns false without the failure message; only
            // conflicts with the script show it.
            return false;
        }

        if (LcUtility.IsNullOrEmptyList(aGridList))
        {
            return false;
        }

        List<string> lParam = this.m_operationList[this.m_currentOperationIndex];
        if (LcUtility.IsNullOrEmptyList(lParam))
        {
            LcLogger.Debug("_checkGridSelect : empty operation");
            return this._badAction();
        }

        if (lParam.Count < 2)
        {
            LcLogger.Debug("_checkGridSelect : args shortage");
            return this._badAction();
        }

        // Each character is one keypad-style direction digit (see _dirToNum), one per step of the
        // path.
        char[] lTargetDir = lParam[1].ToCharArray();

        // The path includes the starting grid, so a script of N digits needs N+1 grids; e.g. "66"
        // needs three.
        if (lTargetDir.Length != aGridList.Count - 1)
        {
            return this._badAction();
        }

        // Each consecutive pair of grids gives one step direction, compared with the digit at the
        // same position.
        for (int i = 1; i < aGridList.Count; i++)
        {
            // int.Parse throws if the character is not a digit.
            int lTargetDirNum = int.Parse(lTargetDir[i - 1].ToString());

            AcDgGrid lGridSrc = aGridList[i - 1];
            AcDgGrid lGridTarget = aGridList[i];

            int lDirNum = this._dirToNum(AcDgUtility.GetDirectionByGrid(lGridSrc.GridX, lGridSrc.GridY, lGridTarget.GridX, lGridTarget.GridY));
            if (lTargetDirNum != lDirNum)
            {
                return this._badAction();
            }
        }

        // グリッドマーカー削除
        AcDgGridMarkerManager.DestroyMarker();

        // 完了
        this.m_operationState = EDgOperationState.Complete;

        // On a full match the tutorial markers are removed and the step completes.
        return this._goodAction();
    }

    /// <summary>
    /// GridSelectセットアップ
    /// </summary>
    private void _setupSelect(EDgOperationType aOperationType)
    {
        // Builds the highlighted path by walking from the hero's grid with the same digits the
        // check will compare against.
        List<string> lParam = this.m_operationList[this.m_currentOperationIndex];
        if (LcUtility.IsNullOrEmptyList(lParam))
        {
            LcLogger.Debug("_checkGridSelect : empty operation");
            return;
        }

        if (lParam.Count < 2)
        {
            LcLogger.Debug("_checkGridSelect : args shortage");
            return;
        }

        char[] lTargetDir = lParam[1].ToCharArray();

        List<AcDgGrid> lGridList = new List<AcDgGrid>();

        // 現在地
        AcDgGrid lGrid = AcDgGridManager.GetGrid(AcDgHero.FloorHero.GridX, AcDgHero.FloorHero.GridY);
        // The hero's own grid is the first entry, matching the start grid the check expects.
        lGridList.Add(lGrid);

        for (int i = 0; i < lTargetDir.Length; i++)
        {
            int lTargetDirNum = int.Parse(lTargetDir[i].ToString());

            EDgDir lDir = this._numToDir(lTargetDirNum);
            Point lPoint = AcDgUtility.GetDirectionNorm(lDir);

            // Each step moves from the last valid grid by the unit offset for its digit.
            AcDgGrid lGridAfter = AcDgGridManager.GetGrid(lGrid.GridX + lPoint.x, lGrid.GridY + lPoint.y);
            // A digit pointing off the grid map is dropped and the walk stays in place, so the
            // drawn path can be shorter than the script.
            if (lGridAfter == null)
            {
                continue;
            }

            lGridList.Add(lGridAfter);
            lGrid = lGridAfter;
        }

        // Stored so other code can read it through GetTargetGridList until the step advances.
        this.m_targetGridList = lGridList;

        // Only the marker style differs between move and attack.
        switch (aOperationType)
        {
            case EDgOperationType.Move:
                AcDgGridMarkerManager.EmitMarker(EDgGridMarkerType.TUTORIAL_MOVE, lGridList);
                break;

            case EDgOperationType.Attack:
                AcDgGridMarkerManager.EmitMarker(EDgGridMarkerType.TUTORIAL_ATTACK, lGridList);
                break;
        }
    }

    /// <summary>
    /// Numbers follow a numeric keypad layout: 1-3 bottom row, 4-6 middle row with 5 as centre, 7-9
    /// top row; e.g. TopRight is 9. Any other direction gives 0.
    /// </summary>
    private int _dirToNum(EDgDir aDir)
    {
        switch(aDir)
        {
            case EDgDir.BottomLeft:
                return 1;
            case EDgDir.Bottom:
                return 2;
            case EDgDir.BottomRight:
                return 3;
            case EDgDir.Left:
                return 4;
            case EDgDir.Center:
                return 5;
            case EDgDir.Right:
                return 6;
            case EDgDir.TopLeft:
                return 7;
            case EDgDir.Top:
                return 8;
            case EDgDir.TopRight:
                return 9;
        }

        return 0;
    }

    /// <summary>
    /// Inverse of _dirToNum; numbers outside 1 to 9 fall back to Center.
    /// </summary>
    private EDgDir _numToDir(int aNum)
    {
        switch (aNum)
        {
            case 1:
                return EDgDir.BottomLeft;

            case 2:
                return EDgDir.Bottom;

            case 3:
                return EDgDir.BottomRight;

            case 4:
                return EDgDir.Left;

            case 5:
                return EDgDir.Center;

            case 6:
                return EDgDir.Right;

            case 7:
                return EDgDir.TopLeft;

            case 8:
                return EDgDir.Top;

            case 9:
                return EDgDir.TopRight;
        }

        return EDgDir.Center;
    }

    /// <summary>
    /// 手助け可能かどうかチェック
    /// </summary>
    private bool _checkHelp()
    {
        // Help steps show no success or failure message; the first call during a Help step
        // completes it.
        if (false == this._isEnableAction(EDgOperationType.Help))
        {
            return false;
        }

        // 完了
        this.m_operationState = EDgOperationState.Complete;

        return true;
    }

    /// <summary>
    /// 手助けセットアップ
    /// </summary>
    private void _setupHelp()
    {
        // The argument is passed to the help page opener as it stands.
        List<string> lParam = this.m_operationList[this.m_currentOperationIndex];
        if (LcUtility.IsNullOrEmptyList(lParam))
        {
            LcLogger.Debug("_addItem : empty operation");
            return;
        }

        if (lParam.Count < 2)
        {
            LcLogger.Debug("_setupHelp : args shortage");
            return;
        }

        AcDgHelp.OpenHelp(lParam[1], true);
    }

    /// <summary>
    /// アイテム追加
    /// </summary>
    private void _addItem()
    {
        // Runs immediately while advancing. When the optional third argument is "true", a new
        // shield or weapon is equipped and the skills and skill buttons are rebuilt.
        List<string> lParam = this.m_operationList[this.m_currentOperationIndex];
        if (LcUtility.IsNullOrEmptyList(lParam))
        {
            LcLogger.Debug("_addItem : empty operation");
            return;
        }

        if (lParam.Count < 2)
        {
            LcLogger.Debug("_addItem : args shortage");
            return;
        }

        // アイテム所持に追加
        AcItemOwn lItemOwn = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.AddItemOwn(UInt32.Parse(lParam[1]), null);

        // bool.Parse accepts "true" or "false" in any letter case and throws on anything else.
        if (3 <= lParam.Count)
        {
            if (true == bool.Parse(lParam[2]))
            {
                if (lItemOwn.IsShield())
                {
                    AcDgHero.FloorHero.EquipShield(lItemOwn);
                }

                if (lItemOwn.IsWeapon())
                {
                    AcDgHero.FloorHero.EquipWeapon(lItemOwn);
                }

                // Runs after equipping, so the skill setup sees the new equipment.
                AcDgSkillManager.SetupSkillAllFloorInitialize(SingletonDontDestroyGameObject<DataHolderNew>.Instance);
                AcDgGuiSkill.SetupSkill();
            }
        }
    }

    /// <summary>
    /// アイテム削除
    /// </summary>
    private void _delItem()
    {
        // Runs immediately while advancing; an equipped item is unequipped before it is removed
        // from the inventory.
        List<string> lParam = this.m_operationList[this.m_currentOperationIndex];
        if (LcUtility.IsNullOrEmptyList(lParam))
        {
            LcLogger.Debug("_delItem : empty operation");
            return;
        }

        if (lParam.Count < 2)
        {
            LcLogger.Debug("_delItem : args shortage");
            return;
        }

        // アイテム所持から削除
        AcItemOwn lItemOwn = SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.GetItemOwnByItemId(UInt32.Parse(lParam[1]));
        // Weapon is tested before shield; an equipped item that is neither is removed without
        // unequipping.
        if (lItemOwn.IsEquipped)
        {
            if (lItemOwn.IsWeapon())
            {
                AcDgHero.FloorHero.UnequipWeapon();
            }
            else if (lItemOwn.IsShield())
            {
                AcDgHero.FloorHero.UnequipShield();
            }
        }

        // 所持アイテム削除
        SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SubItemOwn(lItemOwn.UniqueId, true);
    }

    /// <summary>
    /// Runs immediately while advancing: skills are set up again first, then the weapon's block
    /// break count is raised by int.MaxValue.
    /// </summary>
    private void _skillPow()
    {
        // スキルを覚えているかチェック
        AcDgSkillManager.SetupSkillAllFloorInitialize(SingletonDontDestroyGameObject<DataHolderNew>.Instance);

        // フルスロットにする
        AcDgSkillManager.AddBlockBreakCountByOwner(int.MaxValue, 0, ESkillOwner.WEAPON);
    }

    private void _recoverAll()
    {
        if(AcDgHero.FloorHero == null)
        {
            return;
        }
    }

    /// <summary>
    /// Needs at least two elements and returns the first match; UInt32.Parse throws on non-numeric
    /// text.
    /// </summary>
    private uint _getJobId()
    {
        if(LcUtility.IsNullOrEmptyList(this.m_operationList))
        {
            return 0;
        }

        foreach (List<string> lOperation in this.m_operationList)
        {
            if (lOperation.Count < 2)
            {
                continue;
            }

            if (lOperation[0] != "jobid")
            {
                continue;
            }

            return UInt32.Parse(lOperation[1]);
        }

        return 0;
    }

    private uint _getJobLevel()
    {
        // The level is 1 both without a list and without a "joblv" entry.
        if (LcUtility.IsNullOrEmptyList(this.m_operationList))
        {
            return 1;
        }

        foreach (List<string> lOperation in this.m_operationList)
        {
            if (lOperation.Count < 2)
            {
                continue;
            }

            if (lOperation[0] != "joblv")
            {
                continue;
            }

            return UInt32.Parse(lOperation[1]);
        }

        return 1;
    }

    private bool _getIsRecoverAll()
    {
        if (LcUtility.IsNullOrEmptyList(this.m_operationList))
        {
            return false;
        }

        // Only the first element is checked, so "recoverall" needs no argument.
        foreach (List<string> lOperation in this.m_operationList)
        {
            if (lOperation[0] == "recoverall")
            {
                return true;
            }
        }

        return false;
    }
}
