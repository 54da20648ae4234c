/*
 * Runs one scripted sequence: a list of parsed commands split into phases by SEQ_START_PHASE
 * header lines, whose handlers place and remove dungeon and map NPCs, set their messages, record
 * what ends a phase, change scenes and pass quest, sequence and facility requests to
 * AcSequenceManager. SetSequenceData indexes every phase header and runs the lines before the
 * first one. StartPhase then jumps to a header, and ExecCommand runs lines until a phase header,
 * SEQ_END_PHASE, quest start or quest clear command, or the end of the list. RestoreState instead
 * replays only the NPC-related commands up to a chosen phase, rebuilding NPC state without other
 * effects. All handlers share the NPC dictionaries, the phase-end info and the line cursor; a
 * command that fails inside the run loops is logged with its position and the next line runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AcSequenceTask
{
    /////////////////
    // property
    public bool IsRunning { get; set; }

    /// <summary>
    /// Taken from the second parameter of the SEQ_INIT command; it keeps the enum's default value
    /// until that command runs.
    /// </summary>
    public MasterDataSequence.ERunType RunType
    {
        get { return this.m_flagRunType; }
    }

    /// <summary>
    /// Comes from the first SEQ_INIT parameter, so it is 0 until the pre-phase lines run in
    /// SetSequenceData; it tags registered NPCs, map messages, cutscene requests and every request
    /// sent to AcSequenceManager.
    /// </summary>
    public int SequenceId
    {
        get { return this.m_sequenceId; }
    }

    /// <summary>
    /// Stage id of the current phase, read from the second parameter of its SEQ_START_PHASE line.
    /// </summary>
    public int StageId
    {
        get { return this.m_stageId; }
    }

    /// <summary>
    /// Phase ids in the order the header dictionary enumerates them, which is the same order
    /// StartPhase(0) and GetNextPhaseId use to pick the first and next phase; each read builds a
    /// new array.
    /// </summary>
    public int[] PhaseList
    {
        get { return this.m_dictPhaseHeader.Keys.ToArray(); }
    }

    /// <summary>
    /// Stays 0 until StartPhase executes a phase header; a non-zero value makes SetSequenceData
    /// refuse new data, and FinishSequence sets it back to 0.
    /// </summary>
    public int NowPhase
    {
        get { return this.m_nowPhase; }
    }

    /// <summary>
    /// Holds the end command and integer parameters recorded by the SEQ_END_PHASE_* handlers for
    /// the running phase; StartPhase resets it to SEQ_NONE.
    /// </summary>
    public MasterDataSequence.LcDataPhaseEndInfo PhaseEndInfo
    {
        get { return this.m_phaseEndInfo; }
    }

    /// <summary>
    /// Filled by SEQ_END_PHASE_CLEAR_DUNGEON and replaced by an empty instance at each StartPhase;
    /// the setter lets outside code swap it.
    /// </summary>
    public MasterDataSequence.LcDataDungeonEvent DungeonEventData
    {
        get { return this.m_dungeonEventData; }
        set { this.m_dungeonEventData = value; }
    }

    /// <summary>
    /// Nothing here increments it; it is reset to 0 when SEQ_END_PHASE moves to a next phase and by
    /// FinishSequence, and otherwise changes only through this setter.
    /// </summary>
    public int MonsterKillCount
    {
        get { return this.m_monsterKillCount; }
        set { this.m_monsterKillCount = value; }
    }

    /// <summary>
    /// Request stored by SEQ_SET_CUTSCENE; null means no cutscene, and StartPhase sets it back to
    /// null before running a phase.
    /// </summary>
    public MasterDataSequence.LcDataCutsceneRequest CutsceneData
    {
        get { return this.m_cutsceneData; }
    }

    public bool IsDuringEvent { get; set; }

    /// <summary>
    /// Invoked by CommandSetNpc only when a management id is registered for the first time, not
    /// when an existing entry is updated.
    /// </summary>
    public MasterDataSequence.DgNpcEvent CallbackSetNpc { get; set; }

    /// <summary>
    /// Invoked by RemoveNpc while the entry is still in the dictionary; FinishSequence sets it to
    /// null before its own removals, so those removals raise no callback.
    /// </summary>
    public MasterDataSequence.DgNpcEvent CallbackKillNpc { get; set; }


    /////////////////
    // public

    /// <summary>
    /// シーケンスの実行
    /// </summary>
    public bool SetSequenceData(MasterDataSequence.LcDataSequence aData)
    {
        // すでに実行されている または データがnull
        if (this.m_nowPhase > 0 || aData == null)
        {
            return false;
        }

        this.m_sequenceData = aData;

        // 一番最初のPhaseを探す
        this.m_nowLineCount = 0;

        // フェイズ終了情報のクリア
        this.m_phaseEndInfo = new MasterDataSequence.LcDataPhaseEndInfo();

        // Each SEQ_START_PHASE line is indexed by its first parameter, e.g. a header with "2" at
        // index 10 maps 2 to 10; Dictionary.Add throws on a repeated phase id and int.Parse throws
        // on a non-numeric one, and neither is caught here.
        for (int i = 0; i < this.m_sequenceData.Commands.Count; i++)
        {
            var cmd = this.m_sequenceData.Commands[i];
            if (cmd.Command == MasterDataSequence.ECommandType.SEQ_START_PHASE)
            {
                // Phaseの開始行を格納
                this.m_dictPhaseHeader.Add(int.Parse(cmd.Params[0]), i);
            }
        }

        // 実行
        this.ExecCommand();

        // By this point ExecCommand has run the lines before the first phase header, such as
        // SEQ_INIT, which sets SequenceId and RunType; the cursor is left just past the header
        // where it stopped.
        return true;
    }


    /// <summary>
    /// 状態を復元する
    /// </summary>
    public bool RestoreState(int aPhase)
    {
        // IsRunning is set before the phase check, so it stays true even when this method returns
        // false.
        this.IsRunning = true;

        // パラメータチェック
        if (aPhase == 0 || (this.m_dictPhaseHeader.ContainsKey(aPhase) == false))
        {
            return false;
        }

        this.m_nowLineCount = this.m_dictPhaseHeader.Values.First<int>();

        // コマンドの処理クラス
        Dictionary<MasterDataSequence.ECommandType, System.Action<MasterDataSequence.LcDataCommand>> dictCmd = new Dictionary<MasterDataSequence.ECommandType, System.Action<MasterDataSequence.LcDataCommand>>();
        // Only NPC placement, removal, message, direction and visibility handlers are registered.
        // Replay therefore rebuilds NPC state for the target phase without scene moves, quest
        // requests, phase-end records or SEQ_INIT, and leaves NowPhase and StageId unchanged.
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_NPC, this.CommandSetNpc);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_KILL_NPC, this.CommandKillNpc);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_MAP_NPC, this.CommandSetMapNpc);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_KILL_MAP_NPC, this.CommandKillMapNpc);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_NPC_MESSAGE, this.CommandSetNpcMessage);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_KILL_NPC_MESSAGE, this.CommandKillNpcMessage);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_NPC_DIR, this.CommandSetNpcDirection);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_NPC_VISIBLE, this.CommandSetNpcVisible);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_MAP_NPC_VISIBLE, this.CommandSetMapNpcVisible);

        bool bRun = true;
        while (bRun)
        {
            // Phase終了行に達したら終了
            MasterDataSequence.LcDataCommand cmdData = this.m_sequenceData.Commands[this.m_nowLineCount];

            try
            {
                // Phase開始
                if (cmdData.Command == MasterDataSequence.ECommandType.SEQ_START_PHASE)
                {
                    // A header matching aPhase ends the replay; other headers are passed over
                    // without being executed.
                    if (aPhase == int.Parse(cmdData.Params[0]))
                    {
                        bRun = false;
                    }
                }
                // コマンド実行
                else
                {
                    // Commands that have no handler in this table are skipped without error.
                    if (dictCmd.ContainsKey(cmdData.Command))
                    {
                        dictCmd[cmdData.Command](cmdData);
                    }
                }
            }
            catch (System.Exception e)
            {
                // A failing command is logged with its index, and the replay carries on with the
                // next line.
                Debug.LogError(this.GetLinePositionText(this.m_nowLineCount) + e.ToString());
            }

            // 行数をカウント
            if (++this.m_nowLineCount >= this.m_sequenceData.Commands.Count)
            {
                break;
            }
        }

        // True is returned whether the loop stopped on the target header or ran off the end of the
        // list.
        return true;
    }

    /// <summary>
    /// フェイズ開始
    /// </summary>
    public bool StartPhase(int aPhase = 0)
    {
        LcLogger.Debug("Sequence Start [ " + this.SequenceId + " : " + aPhase + " ]");

        // 0の場合は最初のPhaseを開始する
        if (aPhase == 0)
        {
            // Phase 0 selects the key the header dictionary enumerates first; with no headers at
            // all, First throws InvalidOperationException, and it is not caught here.
            aPhase = this.m_dictPhaseHeader.Keys.First<int>();
        }

        // Phase開始行を取得
        if (this.m_dictPhaseHeader.ContainsKey(aPhase) == false)
        {
            // An unknown phase id returns false before any state is touched.
            return false;
        }

        // Resets the recorded end command, its parameters and the dungeon event data so none of
        // them carries over from the previous phase; this needs the m_phaseEndInfo object that
        // SetSequenceData creates.
        this.ClearPhaseEndInfo();

        this.m_nowLineCount = this.m_dictPhaseHeader[aPhase];
        this.m_cutsceneData = null;

        // Phaseの開始
        try
        {
            // The header is executed here because ExecCommand has no handler for SEQ_START_PHASE
            // and would only stop on it. CommandStartPhase sets NowPhase and StageId, and the
            // increment moves the cursor to the first body line.
            MasterDataSequence.LcDataCommand cmdData = this.m_sequenceData.Commands[this.m_nowLineCount];
            if (cmdData != null && cmdData.Command == MasterDataSequence.ECommandType.SEQ_START_PHASE)
            {
                this.CommandStartPhase(cmdData);
            }

            // 行数をカウント
            this.m_nowLineCount++;
        }
        catch (System.Exception e)
        {
            // Malformed header parameters end the start with false, after the end info was already
            // cleared, with IsRunning unchanged.
            Debug.LogError(e.ToString());
            return false;
        }

        this.IsRunning = true;

        // コマンドの実行
        this.ExecCommand();

        // Before true is returned, ExecCommand has run the phase body up to the next stop command
        // or the end of the list.
        return true;
    }


    /// <summary>
    /// 次のフェイズを取得
    /// </summary>
    public int GetNextPhaseId()
    {
        // Order follows the header dictionary's enumeration, e.g. keys [1, 2, 3] give 2→3 and 3→0,
        // where 0 means no next phase.
        int[] list = this.m_dictPhaseHeader.Keys.ToArray();

        // 初回フェーズはリストの先頭のフェーズ
        if (this.m_nowPhase == 0 && list.Length > 1)
        {
            // Before any phase has run, the first key is returned only when there are at least two
            // phases; with a single phase the loop below finds no key equal to 0 (unless that
            // phase's id is 0), so 0 is returned.
            return list[0];
        }

        for (int i = 0; i < list.Length; i++)
        {
            // まだ後続のフェーズが存在する場合は次のフェーズ
            if (list[i] == this.m_nowPhase && i < (list.Length - 1))
            {
                return list[i + 1];
            }
        }

        return 0;
    }


    /// <summary>
    /// シーケンス終了
    /// </summary>
    public void FinishSequence(Action<int> aCallback)
    {
        this.m_nowLineCount = 0;
        this.m_nowPhase = 0;
        this.m_monsterKillCount = 0;

        // 登録したNPC情報を削除する
        this.CallbackKillNpc = null;
        // Keys are copied first because RemoveNpc deletes from the dictionary being walked;
        // CallbackKillNpc was set to null just above, so these removals raise no callback.
        var removeNpcIdList = new List<int>(this.m_dictNpcInfo.Keys);
        foreach (var npcId in removeNpcIdList)
        {
            this.RemoveNpc(npcId);
        }

        this.m_dictNpcInfo.Clear();

        // マップNPC情報削除
        var removeMapNpcIdList = new List<int>(this.m_dictMapNpcInfo.Keys);
        // Map NPCs are removed the same way; RemoveMapNpc has no callback.
        foreach (var npcId in removeMapNpcIdList)
        {
            this.RemoveMapNpc(npcId);
        }
        this.m_dictMapNpcInfo.Clear();

        this.IsRunning = false;

        // The callback runs last, after all state is reset, and receives this sequence's id; a
        // null callback throws here.
        aCallback(this.m_sequenceId);
    }


    /// <summary>
    /// StageIDを指定してこのシーケンスに登録されているNPC情報を取得
    /// </summary>
    public NpcDefine.LcNpcInfo[] GetNpcFromStageId(int aStageId)
    {
        // Filters the registered dungeon NPCs by stage and sorts them by management id; no match
        // gives an empty array, not null.
        var res = from p in this.m_dictNpcInfo.Values
                    where p.StageId == aStageId
                    orderby p.Id
                    select p;

        var tmpArr = res.ToArray();
        return tmpArr;
    }


    public NpcDefine.LcMapNpcInfo[] GetMapNpc()
    {
        // Unlike the other getters, an empty map returns null rather than an empty array, so
        // callers must check for null.
        if (this.m_dictMapNpcInfo == null || this.m_dictMapNpcInfo.Count == 0)
        {
            return null;
        }

        // The array holds the registered info objects themselves, so edits made through it change
        // the registered entries.
        var resList = new List<NpcDefine.LcMapNpcInfo>(this.m_dictMapNpcInfo.Values);
        return resList.ToArray();
    }


    /// <summary>
    /// 引数で与えられたConditionsTypeのメッセージリストを返す。
    /// </summary>
    /// <param name="aConditionsType">EnumのConditionsType参照</param>
    /// <returns>LcDataMapMessageの配列</returns>
    public MasterDataSequence.LcDataMapMessage[] GetMapMessageFromConditionsType(MasterDataSequence.EConditionsType aConditionsType)
    {
        var list = new List<MasterDataSequence.LcDataMapMessage>();
        var valList = new List<NpcDefine.LcMapNpcInfo>(this.m_dictMapNpcInfo.Values);
        // Only map NPCs that currently carry a message with the requested condition type are
        // wrapped, and each wrapper points at that NPC's own message object.
        foreach (NpcDefine.LcMapNpcInfo message in valList)
        {
            if (message.MessageInfo != null)
            {
                if (message.MessageInfo.ConditionsType == aConditionsType)
                {
                    MasterDataSequence.LcDataMapMessage tmpMapMsg = new MasterDataSequence.LcDataMapMessage
                    {
                        NpcId = message.Id,
                        SequenceId = this.m_sequenceId,
                        StageId = (uint)message.StageId,
                        NpcMessage = message.MessageInfo
                    };

                    list.Add(tmpMapMsg);
                }
            }
        }

        // Sorting by the script line that set each message gives script order; OrderBy is stable,
        // so equal line numbers keep dictionary order.
        var res = from p in list
                  orderby p.NpcMessage.LineNumber
                  select p;

        MasterDataSequence.LcDataMapMessage[] tmpArr = res.ToArray();
        return tmpArr;
    }


    /// <summary>
    /// 引数で与えられたStageIDのメッセージリストを返す。
    /// </summary>
    /// <param name="aStageId">StageID</param>
    /// <returns>LcDataMapMessageの配列</returns>
    public MasterDataSequence.LcDataMapMessage[] GetMapMessageFromStageId(uint aStageId)
    {
        var list = new List<MasterDataSequence.LcDataMapMessage>();
        var valList = new List<NpcDefine.LcMapNpcInfo>(this.m_dictMapNpcInfo.Values);
        foreach (NpcDefine.LcMapNpcInfo message in valList)
        {
            if (message.MessageInfo != null)
            {
                // The int stage id is compared with the uint argument by widening both to long, so
                // a negative stage id never matches.
                if (message.StageId == aStageId)
                {
                    MasterDataSequence.LcDataMapMessage tmpMapMsg = new MasterDataSequence.LcDataMapMessage
                                                                        {
                                                                            NpcId = message.Id,
                                                                            SequenceId = this.m_sequenceId,
                                                                            StageId = (uint)message.StageId,
                                                                            NpcMessage = message.MessageInfo
                                                                        };

                    list.Add(tmpMapMsg);
                }
            }
        }

        // Ordered by script line, as in the condition-type lookup.
        var res = from p in list
                    orderby p.NpcMessage.LineNumber
                    select p;

        MasterDataSequence.LcDataMapMessage[] tmpArr = res.ToArray();
        return tmpArr;
    }


    private void RemoveNpc(int aId)
    {
        // NPC情報が登録されているか
        if (this.m_dictNpcInfo.ContainsKey(aId) == false)
        {
            return;
        }

        // コールバック
        if (this.CallbackKillNpc != null)
        {
            // The callback runs before Remove, so the handler still finds the entry registered.
            this.CallbackKillNpc(this.m_dictNpcInfo[aId]);
        }
        this.m_dictNpcInfo.Remove(aId);
    }


    private void RemoveMapNpc(int aId)
    {
        // NPC情報が登録されているか
        if (this.m_dictMapNpcInfo.ContainsKey(aId) == false)
        {
            return;
        }

        // Map NPCs are dropped without any callback.
        this.m_dictMapNpcInfo.Remove(aId);
    }


    /// <summary>
    /// 画面遷移を抑止しているフェイズ終了情報を格納
    /// </summary>
    private void SetPhaseEndInfo(MasterDataSequence.LcDataCommand aCommand)
    {
        // Every parameter must parse as an int; a non-numeric one throws after EndCommand is set
        // and the list is partly filled, and ExecCommand logs it.
        this.m_phaseEndInfo.EndCommand = aCommand.Command;
        this.m_phaseEndInfo.Params.Clear();
        foreach (var param in aCommand.Params)
        {
            this.m_phaseEndInfo.Params.Add( int.Parse(param));
        }
    }

    /// <summary>
    /// 画面遷移を抑止しているフェイズ終了情報をクリア
    /// </summary>
    private void ClearPhaseEndInfo()
    {
        this.m_phaseEndInfo.EndCommand = MasterDataSequence.ECommandType.SEQ_NONE;
        this.m_phaseEndInfo.Params.Clear();
        // The dungeon event data is replaced as well, so a clear-dungeon target from the previous
        // phase does not carry over.
        this.m_dungeonEventData = new MasterDataSequence.LcDataDungeonEvent();
    }

    /// <summary>
    /// Exception時のSequenceID、Phase、行番号、コマンドのテキスト
    /// </summary>
    private string GetLinePositionText(int aLineCount)
    {
        var        cmdData = this.m_sequenceData.Commands[aLineCount];
        // aLineCount is the index into Commands, not the command's LineNumber; e.g. sequence 12
        // failing at index 40 on SEQ_SET_NPC gives "Sequence(12, 40, SEQ_SET_NPC): ".
        string    text = "Sequence(" + this.m_sequenceId + ", " + aLineCount + ", " + cmdData.Command.ToString() + "): ";
        return text;
    }


    //===========================================================
    // テキストマスター取得
    //===========================================================
    private string GetText(string aKey)
    {
        // Looks up the text for aKey, then replaces each "#hero" tag with the user name held in
        // DataHolderNew.
        string text = AcMasterDataText.GetText(aKey);

        // 置換タグ
        text = text.Replace("#hero", SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.Name);

        return text;
    }

    /// <summary>
    /// シーケンスコマンド
    /// </summary>
    private void ExecCommand()
    {
        // コマンドの処理クラス
        Dictionary<MasterDataSequence.ECommandType, System.Action<MasterDataSequence.LcDataCommand>> dictCmd = new Dictionary<MasterDataSequence.ECommandType, System.Action<MasterDataSequence.LcDataCommand>>();
        // The handler table is rebuilt on every call; SEQ_START_PHASE has no entry, so reaching
        // the next phase's header stops the loop without running that header.
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_INIT, this.CommandInit);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_NONE, this.CommandEndPhaseNone);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE, this.CommandEndPhase);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_MESSAGE, this.CommandEndPhaseMessage);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_MONSTER, this.CommandEndPhaseMonster);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_SHOP_LV, this.CommandEndPhaseShopLv);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_DUNGEON, this.CommandEndPhaseDungeon);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_CLEAR_DUNGEON, this.CommandEndPhaseClearDungeon);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_MAP_MESSAGE, this.CommandEndPhaseMapMessage);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_TRIBUTE, this.CommandEndPhaseTribute);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_COLLECT_STAR, this.CommandEndPhaseCollectStar);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_MAP_TRIBUTE, this.CommandEndPhaseMapTribute);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_DUNGEON_TRIBUTE, this.CommandEndPhaseDungeonTribute);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_TUTORIAL, this.CommandEndPhaseTutorial);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_END_PHASE_QUEST_CLEAR, this.CommandEndPhaseQuestClear);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_MOVE_HERO, this.CommandMoveHero);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_MOVE_MAP, this.CommandMoveMap);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_MOVE_WORLDMAP, this.CommandMoveWorldMap);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_START_WORLD_SELECT, this.CommandSetStartWorldSelect);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_START_DEFAULT, this.CommandSetStartDefault);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_NPC, this.CommandSetNpc);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_KILL_NPC, this.CommandKillNpc);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_MAP_NPC, this.CommandSetMapNpc);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_KILL_MAP_NPC, this.CommandKillMapNpc);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_NPC_MESSAGE, this.CommandSetNpcMessage);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_KILL_NPC_MESSAGE, this.CommandKillNpcMessage);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SHOP_LEVEL_UP, this.CommandShopLevelUp);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_CUTSCENE, this.CommandSetCutscene);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_NPC_DIR, this.CommandSetNpcDirection);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_NPC_VISIBLE, this.CommandSetNpcVisible);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_SET_MAP_NPC_VISIBLE, this.CommandSetMapNpcVisible);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_RUN_SEQ, this.CommandRunSeq);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_KILL_SEQ, this.CommandKillSeq);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_QUEST_START, this.CommandQuestStart);
        dictCmd.Add(MasterDataSequence.ECommandType.SEQ_QUEST_CLEAR, this.CommandQuestClear);

        bool bRun = true;
        while (bRun)
        {
            // PhaseEndコマンドに到達したら処理を抜ける
            MasterDataSequence.LcDataCommand cmdData = this.m_sequenceData.Commands[this.m_nowLineCount];

            try
            {
                if (dictCmd.ContainsKey(cmdData.Command))
                {
                    dictCmd[cmdData.Command](cmdData);
                }

                // These four commands end the run after their handler; the SEQ_END_PHASE_*
                // variants other than SEQ_END_PHASE only record end info, and execution continues
                // past them.
                if (cmdData.Command == MasterDataSequence.ECommandType.SEQ_START_PHASE ||
                    cmdData.Command == MasterDataSequence.ECommandType.SEQ_END_PHASE ||
                    cmdData.Command == MasterDataSequence.ECommandType.SEQ_QUEST_START ||
                    cmdData.Command == MasterDataSequence.ECommandType.SEQ_QUEST_CLEAR)
                {
                    bRun = false;
                }
            }
            catch (System.Exception e)
            {
                // If a stop command's handler throws, bRun is never cleared and execution
                // continues into the following lines; every failure is logged with its index and
                // the next line runs.
                Debug.LogError(this.GetLinePositionText(this.m_nowLineCount) + e.ToString());
            }

            // コマンド終了したら処理を抜ける
            if (++this.m_nowLineCount >= this.m_sequenceData.Commands.Count)
            {
                // The cursor always ends one past the last line processed, for example just past
                // the stop command.
                break;
            }
        }
    }


    /// <summary>
    /// コマンドのパラメータが足りているかチェック
    /// </summary>
    private void CheckCommandParamCount(MasterDataSequence.LcDataCommand aCommand, int aCount)
    {
        // Only a minimum is checked: extra parameters are allowed, and even a count of 0 rejects a
        // null parameter list.
        if (aCommand.Params == null || aCommand.Params.Count < aCount)
        {
            throw new System.FormatException("パラメータが不正です");
        }
    }

    private void CommandInit(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 2);
        // Parameter 0 is the sequence id and parameter 1 the run type as an integer enum value;
        // the cast accepts numbers outside the enum.
        this.m_sequenceId = int.Parse(aCommand.Params[0]);
        this.m_flagRunType = (MasterDataSequence.ERunType)int.Parse(aCommand.Params[1]);
    }


    /// <summary>
    /// フェイズ開始
    /// </summary>
    private void CommandStartPhase(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 2);
        // Parameter 0 is the phase id and parameter 1 the stage id.
        this.m_nowPhase = int.Parse(aCommand.Params[0]);
        this.m_stageId = int.Parse(aCommand.Params[1]);
    }

    private void CommandEndPhaseNone(MasterDataSequence.LcDataCommand aCommand)
    {
        // With a minimum of 0 this only rejects a null parameter list; any parameters that are
        // given are still stored as ints.
        this.CheckCommandParamCount(aCommand, 0);
        this.SetPhaseEndInfo(aCommand);
    }

    private void CommandEndPhase(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 0);
        // Unlike the other end handlers this does not use SetPhaseEndInfo, so its parameters are
        // never parsed and the stored list stays empty.
        this.m_phaseEndInfo.EndCommand = aCommand.Command;
        this.m_phaseEndInfo.Params.Clear();

        // NEXTがあればキルしない
        int nextPhase = this.GetNextPhaseId();
        // A next phase in header order is requested from AcSequenceManager for this sequence; with
        // none left, the manager is asked to stop it, and ExecCommand stops after this command
        // either way.
        if (nextPhase > 0)
        {
            this.MonsterKillCount = 0;
            // 次のシーケンスへ
            SingletonDontDestroyGameObject<AcSequenceManager>.Instance.SequenceStartRequest(
                    this.SequenceId, nextPhase, true, 0);
        }
        else
        {
            SingletonDontDestroyGameObject<AcSequenceManager>.Instance.StopSequence(this.SequenceId);
        }
    }

    private void CommandEndPhaseMessage(MasterDataSequence.LcDataCommand aCommand)
    {
        // オウカン通過時用
        this.CheckCommandParamCount(aCommand, 0);
        this.SetPhaseEndInfo(aCommand);
    }

    private void CommandEndPhaseMonster(MasterDataSequence.LcDataCommand aCommand)
    {
        // Needs at least two parameters, which are stored as ints for whoever reads PhaseEndInfo.
        this.CheckCommandParamCount(aCommand, 2);
        this.SetPhaseEndInfo(aCommand);
    }

    private void CommandEndPhaseShopLv(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 2);
        this.SetPhaseEndInfo(aCommand);
    }

    private void CommandEndPhaseDungeon(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 2);
        this.SetPhaseEndInfo(aCommand);
    }

    private void CommandEndPhaseClearDungeon(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the stage id, move type, dungeon event flag type and target id, plus a
        // fifth target count for every flag except the message flag.
        this.CheckCommandParamCount(aCommand, 4);

        // End info is recorded first, so it is set even when the fifth-parameter check below
        // throws; in that case the dungeon event data keeps whatever it held before.
        this.SetPhaseEndInfo(aCommand);

        int stageID = int.Parse(aCommand.Params[0]);
        MasterDataSequence.EClearDungeonMoveType moveType = (MasterDataSequence.EClearDungeonMoveType)int.Parse(aCommand.Params[1]);
        MasterDataSequence.EDungeonEventFlagType flagType = (MasterDataSequence.EDungeonEventFlagType)int.Parse(aCommand.Params[2]);
        int targetId = int.Parse(aCommand.Params[3]);
        int targetCount = 0;

        switch (flagType)
        {
            // A message flag needs a single hit, so TargetCount is fixed at 1 and four parameters
            // are enough.
            case MasterDataSequence.EDungeonEventFlagType.SEQ_DUNGEON_EVENT_FLAG_MESSAGE:
                this.m_dungeonEventData = new MasterDataSequence.LcDataDungeonEvent
                {
                    FlagType = flagType,
                    TargetId = targetId,
                    TargetCount = 1,
                    StageId = stageID,
                    MoveType = moveType
                };
                break;
            default:
                if (aCommand.Params.Count < 5)
                {
                    throw new System.FormatException("パラメータが不足しています");
                }
                // For example, a fifth parameter of "3" makes TargetCount 3.
                targetCount = int.Parse(aCommand.Params[4]);

                this.m_dungeonEventData = new MasterDataSequence.LcDataDungeonEvent
                {
                    FlagType = flagType,
                    TargetId = targetId,
                    TargetCount = targetCount,
                    StageId = stageID,
                    MoveType = moveType
                };
                break;
        }
    }

    private void CommandEndPhaseMapMessage(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);
        this.SetPhaseEndInfo(aCommand);
    }

    private void CommandEndPhaseTribute(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the NPC management id, item id, item count, message id and result message
        // id; all five must parse as int for SetPhaseEndInfo, and the item id and count must also
        // parse as uint.
        this.CheckCommandParamCount(aCommand, 5);
        this.SetPhaseEndInfo(aCommand);

        // NPC情報が登録されているか
        int id = this.m_phaseEndInfo.Params[0];
        if (this.m_dictNpcInfo.ContainsKey(id) == false)
        {
            // This throws after the end info was recorded, so a missing NPC still leaves
            // PhaseEndInfo set.
            throw new System.FormatException("NPC(" + id + ")が存在しません");
        }

        MasterDataSequence.LcDataNpcTribute tribute = new MasterDataSequence.LcDataNpcTribute();
        tribute.ItemId = uint.Parse(aCommand.Params[1]);
        tribute.Count = uint.Parse(aCommand.Params[2]);
        // The NPC's current message is replaced by a tribute message tagged with the current phase
        // and script line, so it sorts in script order with the other messages.
        tribute.ResultMessageId = this.m_phaseEndInfo.Params[4];

        // NPC情報にTrivute欄があるので登録する
        this.m_dictNpcInfo[id].MessageInfo = new MasterDataSequence.LcDataNpcMessage
        {
            ConditionsType = MasterDataSequence.EConditionsType.MSG_TYPE_TRIBUTE,
            MessageId = this.m_phaseEndInfo.Params[3],
            PhaseId = (uint)this.m_nowPhase,
            LineNumber = aCommand.LineNumber,
            TributeInfo = tribute
        };
    }

    private void CommandEndPhaseCollectStar(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);
        this.SetPhaseEndInfo(aCommand);
    }

    private void CommandEndPhaseMapTribute(MasterDataSequence.LcDataCommand aCommand)
    {
        // Same parameter layout as the dungeon tribute above, but the NPC is looked up among map
        // NPCs, whose tribute messages GetMapMessageFromConditionsType then finds with
        // MSG_TYPE_TRIBUTE.
        this.CheckCommandParamCount(aCommand, 5);
        this.SetPhaseEndInfo(aCommand);

        // NPC情報が登録されているか
        var id = this.m_phaseEndInfo.Params[0];
        if (this.m_dictMapNpcInfo.ContainsKey(id) == false)
        {
            throw new System.FormatException("MAP NPC(" + id + ")が存在しません");
        }

        var tribute = new MasterDataSequence.LcDataNpcTribute();
        tribute.ItemId = uint.Parse(aCommand.Params[1]);
        tribute.Count = uint.Parse(aCommand.Params[2]);
        tribute.ResultMessageId = this.m_phaseEndInfo.Params[4];

        // NPC情報にTrivute欄があるので登録する
        this.m_dictMapNpcInfo[id].MessageInfo = new MasterDataSequence.LcDataNpcMessage
        {
            ConditionsType = MasterDataSequence.EConditionsType.MSG_TYPE_TRIBUTE,
            MessageId = this.m_phaseEndInfo.Params[3],
            PhaseId = (uint)this.m_nowPhase,
            LineNumber = aCommand.LineNumber,
            TributeInfo = tribute
        };
    }

    private void CommandEndPhaseDungeonTribute(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the NPC management id, item id, message id and result message id; the
        // item count is fixed at 1 and the condition type is MSG_TYPE_DUNGEON_TRIBUTE.
        this.CheckCommandParamCount(aCommand, 4);

        this.SetPhaseEndInfo(aCommand);

        // All values are parsed before the NPC check, so a bad number throws before a missing NPC
        // would.
        int npcId = int.Parse(aCommand.Params[0]);
        uint itemId = uint.Parse(aCommand.Params[1]);
        int msgId = int.Parse(aCommand.Params[2]);
        int resMsgId = int.Parse(aCommand.Params[3]);

        // NPC情報が登録されているか
        if (this.m_dictNpcInfo.ContainsKey(npcId) == false)
        {
            throw new System.FormatException("NPC(" + npcId + ")が存在しません");
        }

        MasterDataSequence.LcDataNpcTribute tribute = new MasterDataSequence.LcDataNpcTribute();
        tribute.ItemId = itemId;
        tribute.Count = 1;
        tribute.ResultMessageId = resMsgId;

        // NPC情報にTrivute欄があるので登録する
        this.m_dictNpcInfo[npcId].MessageInfo = new MasterDataSequence.LcDataNpcMessage
        {
            ConditionsType = MasterDataSequence.EConditionsType.MSG_TYPE_DUNGEON_TRIBUTE,
            MessageId = msgId,
            PhaseId = (uint)this.m_nowPhase,
            LineNumber = aCommand.LineNumber,
            TributeInfo = tribute
        };
    }

    private void CommandEndPhaseTutorial(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);
        this.SetPhaseEndInfo(aCommand);
    }

    private void CommandEndPhaseQuestClear(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);
        this.SetPhaseEndInfo(aCommand);
    }

    private void CommandMoveHero(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the stage id, move type and area level; parameter 1 is read only after
        // the scene change has been requested.
        this.CheckCommandParamCount(aCommand, 3);
        int stageId = int.Parse(aCommand.Params[0]);
        int areaLevel = int.Parse(aCommand.Params[2]);
        Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition(stageId, areaLevel);

        MasterDataSequence.EMoveType move = (MasterDataSequence.EMoveType)int.Parse(aCommand.Params[1]);
        // With SEQ_MOVE_TYPE_NONE the existing SceneChangeOption is left as it is rather than
        // cleared.
        if (move != MasterDataSequence.EMoveType.SEQ_MOVE_TYPE_NONE)
        {
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.SceneChangeOption = new AcSceneChangeOption
                                                                                           {
                                                                                               MoveType = move
                                                                                           };
        }
    }

    private void CommandMoveMap(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 2);
        int stageId = int.Parse(aCommand.Params[0]);
        // The target stage is written into the shared map data before the Map scene is requested.
        SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId = stageId;
        Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Map");

        MasterDataSequence.EMoveType move = (MasterDataSequence.EMoveType)int.Parse(aCommand.Params[1]);
        if (move != MasterDataSequence.EMoveType.SEQ_MOVE_TYPE_NONE)
        {
            SingletonDontDestroyGameObject<DataHolderNew>.Instance.SceneChangeOption = new AcSceneChangeOption
                                                                                           {
                                                                                               MoveType = move
                                                                                           };
        }
    }

    private void CommandMoveWorldMap(MasterDataSequence.LcDataCommand aCommand)
    {
        // One parameter is required but never read; the map level is set to the world map before
        // the Map scene is requested.
        this.CheckCommandParamCount(aCommand, 1);
        SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.Level = AcMapData.ELevel.MAP;
        Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Map");
    }

    private void CommandSetStartWorldSelect(MasterDataSequence.LcDataCommand aCommand)
    {
        // Takes no parameters and runs no count check.
        SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.SetToStartWorldSelect();
    }

    private void CommandSetStartDefault(MasterDataSequence.LcDataCommand aCommand)
    {
        SingletonDontDestroyGameObject<DataHolderNew>.Instance.StartData.SetToStartDefault();
    }


    /// <summary>
    /// NPCを配置
    /// </summary>
    private void CommandSetNpc(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the management id, NPC master id, stage id, area and position; the
        // management id, master id and stage id must be non-zero, and the master id must exist in
        // AcMasterDataNpc.
        this.CheckCommandParamCount(aCommand, 5);
        var id = int.Parse(aCommand.Params[0]);
        if (id == 0)
        {
            throw new System.FormatException("不正な管理IDです。");
        }

        var npcid = uint.Parse(aCommand.Params[1]);
        if (npcid == 0)
        {
            throw new System.FormatException("不正なNPCIDです。");
        }

        var npcrecord = Singleton<AcMasterDataNpc>.Instance.GetRecord(npcid);
        if (npcrecord == null)
        {
            throw new System.FormatException("定義されていないNPCです。");
        }

        var stageId = int.Parse(aCommand.Params[2]);
        if (stageId == 0)
        {
            throw new System.FormatException("不正なStageIDです。");
        }

        var area = int.Parse(aCommand.Params[3]);
        var position = int.Parse(aCommand.Params[4]);

        NpcDefine.LcNpcInfo info = new NpcDefine.LcNpcInfo
                                {
                                    Id = id,
                                    StageId = stageId,
                                    Area = area,
                                    Position = position,
                                    NpcRecord = npcrecord,
                                    SequenceId = this.m_sequenceId,
                                    Visible = true
                                };

        // 登録済の場合は上書きする
        if (this.m_dictNpcInfo.ContainsKey(info.Id) == false)
        {
            // A new id is added with Visible true and announced through CallbackSetNpc.
            this.m_dictNpcInfo.Add(info.Id, info);

            // コールバック
            if (this.CallbackSetNpc != null)
            {
                this.CallbackSetNpc(info);
            }
        }
        else
        {
            // An existing id keeps its Direction, Visible, MessageInfo and SequenceId; only the
            // record, stage, area and position change, and no callback fires.
            this.m_dictNpcInfo[info.Id].NpcRecord       = info.NpcRecord;
            this.m_dictNpcInfo[info.Id].StageId         = info.StageId;
            this.m_dictNpcInfo[info.Id].Area            = info.Area;
            this.m_dictNpcInfo[info.Id].Position        = info.Position;
        }
    }


    /// <summary>
    /// NPCを退場
    /// </summary>
    private void CommandKillNpc(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);
        int id = int.Parse(aCommand.Params[0]);

        // An unknown id is ignored, unlike the message, direction and visibility commands, which
        // throw.
        if (this.m_dictNpcInfo.ContainsKey(id))
        {
            this.RemoveNpc(id);
        }
    }


    /// <summary>
    /// MAP_NPCを設置
    /// </summary>
    private void CommandSetMapNpc(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the management id, NPC master id, stage id, position and direction,
        // validated the same way as for dungeon NPCs.
        this.CheckCommandParamCount(aCommand, 5);
        int id = int.Parse(aCommand.Params[0]);
        if (id == 0)
        {
            throw new System.FormatException(string.Format("不正な管理ID（{0}）です。", id));
        }

        var npcid = uint.Parse(aCommand.Params[1]);
        if (npcid == 0)
        {
            throw new System.FormatException(string.Format("不正なNPCID（{0}）です。", npcid));
        }

        var npcrecord = Singleton<AcMasterDataNpc>.Instance.GetRecord(npcid);
        if (npcrecord == null)
        {
            throw new System.FormatException(string.Format("定義されていないNPC（{0}）です。", npcid));
        }

        var stageId = int.Parse(aCommand.Params[2]);
        if (stageId == 0)
        {
            throw new System.FormatException(string.Format("不正なStageID（{0}）です。", stageId));
        }

        var position = int.Parse(aCommand.Params[3]);
        var Direction = (NpcDefine.EDirection)int.Parse(aCommand.Params[4]);

        NpcDefine.LcMapNpcInfo info = new NpcDefine.LcMapNpcInfo
                                {
                                    Id = id,
                                    StageId = stageId,
                                    Position = position,
                                    NpcRecord = npcrecord,
                                    SequenceId = this.m_sequenceId,
                                    Direction = Direction,
                                    Visible = true
                                };

        // 登録済の場合は上書きする
        if (this.m_dictMapNpcInfo.ContainsKey(info.Id) == false)
        {
            // Adding a map NPC raises no callback.
            this.m_dictMapNpcInfo.Add(info.Id, info);
        }
        else
        {
            // Placing an existing map NPC again updates its record, stage and position only; its
            // direction, visibility and message stay as they were.
            this.m_dictMapNpcInfo[info.Id].NpcRecord    = info.NpcRecord;
            this.m_dictMapNpcInfo[info.Id].StageId      = info.StageId;
            this.m_dictMapNpcInfo[info.Id].Position     = info.Position;
        }
    }


    /// <summary>
    /// MAP_NPCを退場
    /// </summary>
    private void CommandKillMapNpc(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);
        int id = int.Parse(aCommand.Params[0]);

        // Unknown ids are ignored.
        if (this.m_dictMapNpcInfo.ContainsKey(id))
        {
            this.RemoveMapNpc(id);
        }
    }


    /// <summary>
    /// NPCのメッセージ追加
    /// </summary>
    private void CommandSetNpcMessage(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the NPC management id, condition type, NPC type, message id and message
        // option.
        this.CheckCommandParamCount(aCommand, 5);
        var npcId = int.Parse(aCommand.Params[0]);
        var cond = (MasterDataSequence.EConditionsType)int.Parse(aCommand.Params[1]);
        var type = (NpcDefine.ENpcType)int.Parse(aCommand.Params[2]);
        var messageId = int.Parse(aCommand.Params[3]);
        var msgOption = (MasterDataSequence.ENpcMsgOption)int.Parse(aCommand.Params[4]);

        // Only NPC_TYPE_MAP is routed to the map NPCs; every other NPC type value is treated as a
        // dungeon NPC.
        if (type == NpcDefine.ENpcType.NPC_TYPE_MAP)
        {
            this.SetNpcMessageMap(npcId, cond, messageId, msgOption, aCommand.LineNumber);
        }
        else
        {
            this.SetNpcMessageDg(npcId, cond, messageId, msgOption, aCommand.LineNumber);
        }
    }


    /// <summary>
    /// NPCのメッセージ削除
    /// </summary>
    private void CommandKillNpcMessage(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the NPC management id and NPC type, routed the same way as for
        // SEQ_SET_NPC_MESSAGE.
        this.CheckCommandParamCount(aCommand, 2);
        var npcId = int.Parse(aCommand.Params[0]);
        var type = (NpcDefine.ENpcType)int.Parse(aCommand.Params[1]);

        if (type == NpcDefine.ENpcType.NPC_TYPE_MAP)
        {
            this.KillNpcMessageMap(npcId);
        }
        else
        {
            this.KillNpcMessageDg(npcId);
        }
    }


    /// <summary>
    /// Unlike the map version, a message id of 0 still creates a message entry for a dungeon NPC.
    /// </summary>
    private void SetNpcMessageDg(int npcId, MasterDataSequence.EConditionsType type, int messageId, MasterDataSequence.ENpcMsgOption msgOption, uint lineNumber)
    {
        // The NPC must already be registered in this sequence, so its SEQ_SET_NPC has to come
        // earlier in the script.
        if (this.m_dictNpcInfo.ContainsKey(npcId) == false)
        {
            throw new System.FormatException("NPC(" + npcId + ")が存在しません");
        }

        this.m_dictNpcInfo[npcId].MessageInfo = new MasterDataSequence.LcDataNpcMessage
                                                    {
                                                        ConditionsType = type,
                                                        MessageId = messageId,
                                                        MsgOption = msgOption,
                                                        PhaseId = (uint)this.m_nowPhase,
                                                        LineNumber = lineNumber,
                                                        RandomMsg = Singleton<AcRandomMsgManager>.Instance.GetRandomMsgByMessageId(messageId)
                                                    };
    }


    private void SetNpcMessageMap(int npcId, MasterDataSequence.EConditionsType type, int messageId, MasterDataSequence.ENpcMsgOption msgOption, uint lineNumber)
    {

        if (this.m_dictMapNpcInfo.ContainsKey(npcId) == false)
        {
            throw new System.FormatException("MAP NPC(" + npcId + ")が存在しません");
        }

        // A message id of 0 removes the map NPC's message, the same effect as
        // SEQ_KILL_NPC_MESSAGE.
        if (messageId != 0)
        {
            this.m_dictMapNpcInfo[npcId].MessageInfo = new MasterDataSequence.LcDataNpcMessage
                                                        {
                                                            ConditionsType = type,
                                                            MessageId = messageId,
                                                            MsgOption = msgOption,
                                                            PhaseId = (uint)this.m_nowPhase,
                                                            LineNumber = lineNumber,
                                                            RandomMsg = Singleton<AcRandomMsgManager>.Instance.GetRandomMsgByMessageId(messageId)
                                                        };
        }
        else
        {
            this.m_dictMapNpcInfo[npcId].MessageInfo = null;
        }
    }


    private void KillNpcMessageDg(int npcId)
    {
        // Clearing the message of an unregistered NPC throws, while killing an unregistered NPC is
        // ignored.
        if (this.m_dictNpcInfo.ContainsKey(npcId) == false)
        {
            throw new System.FormatException("NPC(" + npcId + ")が存在しません");
        }
        this.m_dictNpcInfo[npcId].MessageInfo = null;
    }


    private void KillNpcMessageMap(int npcId)
    {
        if (this.m_dictMapNpcInfo.ContainsKey(npcId) == false)
        {
            throw new System.FormatException("MAP NPC(" + npcId + ")が存在しません");
        }
        this.m_dictMapNpcInfo[npcId].MessageInfo = null;
    }


    /// <summary>
    /// カットシーン再生
    /// </summary>
    private void CommandSetCutscene(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the cutscene id, stage id and prefab name; whitespace around the name is
        // trimmed.
        this.CheckCommandParamCount(aCommand, 3);
        var id = int.Parse(aCommand.Params[0]);
        var stageId = int.Parse(aCommand.Params[1]);
        var prefab = aCommand.Params[2].Trim();

        this.m_cutsceneData = new MasterDataSequence.LcDataCutsceneRequest
        {
            Id = id,
            SequenceId = this.m_sequenceId,
            StageId = stageId,
            PrefabName = prefab
        };
    }


    /// <summary>
    /// モンスターの向き
    /// </summary>
    private void CommandSetNpcDirection(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the management id and direction; the NPC must be registered among dungeon
        // NPCs, and the direction is cast without a range check.
        this.CheckCommandParamCount(aCommand, 2);
        var id = int.Parse(aCommand.Params[0]);
        if (id == 0)
        {
            throw new System.FormatException("不正な管理IDです。");
        }

        if (!this.m_dictNpcInfo.ContainsKey(id))
        {
            throw new System.FormatException("存在しないNPCです。");
        }
        this.m_dictNpcInfo[id].Direction = (NpcDefine.EDirection)int.Parse(aCommand.Params[1]);
    }


    /// <summary>
    /// モンスターの表示/非表示
    /// </summary>
    private void CommandSetNpcVisible(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 2);
        var id = int.Parse(aCommand.Params[0]);
        if (id == 0)
        {
            throw new System.FormatException("不正な管理IDです。");
        }

        if (!this.m_dictNpcInfo.ContainsKey(id))
        {
            throw new System.FormatException("存在しないNPCです。");
        }
        // A parameter of 0 makes the NPC visible and any other number hides it, e.g. "0" gives
        // true and "1" gives false.
        bool flag = int.Parse(aCommand.Params[1]) == 0;
        this.m_dictNpcInfo[id].Visible = flag;
    }


    /// <summary>
    /// 街NPCの表示/非表示
    /// </summary>
    private void CommandSetMapNpcVisible(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 2);
        var id = int.Parse(aCommand.Params[0]);
        if (id == 0)
        {
            throw new System.FormatException("不正な管理IDです。");
        }

        if (!this.m_dictMapNpcInfo.ContainsKey(id))
        {
            throw new System.FormatException("存在しないNPCです。");
        }
        // Same inverted mapping as for dungeon NPCs: 0 shows the NPC, any other number hides it.
        bool flag = int.Parse(aCommand.Params[1]) == 0;
        this.m_dictMapNpcInfo[id].Visible = flag;
    }


    /// <summary>
    /// 施設レベルアップ
    /// </summary>
    private void CommandShopLevelUp(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);
        var facility = int.Parse(aCommand.Params[0]);

        // A facility with no level entry in the town data is skipped without error.
        if (!SingletonDontDestroyGameObject<DataHolderNew>.Instance.TownData.FacilityLevel.ContainsKey(facility))
        {
            // 0が返却されることはあるんだろうが処理を返す
            return;
        }

        // 施設レベルアップ
        var facilityType = (MasterDataTown.EFacilityType)facility;
        // For example, a facility at level 2 is requested to go to level 3; the actual change is
        // left to AcSequenceManager.
        var level = SingletonDontDestroyGameObject<DataHolderNew>.Instance.TownData.FacilityLevel[facility];

        // SequenceManagerを経由して施設レベルアップを要求する
        SingletonDontDestroyGameObject<AcSequenceManager>.Instance.FacilitiesLevelUp(facilityType, level + 1);
    }


    /// <summary>
    /// 別のシーケンスの起動
    /// </summary>
    private void CommandRunSeq(MasterDataSequence.LcDataCommand aCommand)
    {
        // Parameters are the id of the sequence to start and a value passed as the request's last
        // argument; phase 0 is requested.
        this.CheckCommandParamCount(aCommand, 2);
        var seqId = int.Parse(aCommand.Params[0]);
        var cut = int.Parse(aCommand.Params[1]);

        SingletonDontDestroyGameObject<AcSequenceManager>.Instance.SequenceStartRequest(seqId, 0, true, cut);
    }

    private void CommandKillSeq(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);

        // The id can name any sequence, this one included.
        var seqId = int.Parse(aCommand.Params[0]);
        SingletonDontDestroyGameObject<AcSequenceManager>.Instance.StopSequence(seqId);
    }

    private void CommandQuestStart(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);

        // The quest id must parse as uint; ExecCommand stops after this handler.
        var questId = uint.Parse(aCommand.Params[0]);
        SingletonDontDestroyGameObject<AcSequenceManager>.Instance.QuestStart(this.m_sequenceId, questId);
    }

    private void CommandQuestClear(MasterDataSequence.LcDataCommand aCommand)
    {
        this.CheckCommandParamCount(aCommand, 1);

        // The quest id must parse as uint; like quest start, this command ends the ExecCommand
        // run.
        var questId = uint.Parse(aCommand.Params[0]);
        SingletonDontDestroyGameObject<AcSequenceManager>.Instance.QuestClear(this.m_sequenceId, questId);

    }

    //===========================================================
    // DB
    //===========================================================

    private MasterDataSequence.ERunType m_flagRunType;                  /// シーケンス再生タイプ
    /// <summary>
    /// Maps each phase id to the Commands index of its SEQ_START_PHASE line; its enumeration order
    /// decides which phase is first and which comes next.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, int> m_dictPhaseHeader = new System.Collections.Generic.Dictionary<int, int>();

    private MasterDataSequence.LcDataCutsceneRequest m_cutsceneData;     /// カットシーン情報、NULLで再生なし
    private MasterDataSequence.LcDataSequence m_sequenceData;               /// シーケンスデータ
    /// <summary>
    /// Set by SEQ_INIT and 0 until that command runs.
    /// </summary>
    private int m_sequenceId;

    /// <summary>
    /// Index into Commands of the next command to run; after a run loop it sits one past the last
    /// processed line.
    /// </summary>
    private int m_nowLineCount;
    /// <summary>
    /// 0 means no phase has started; SetSequenceData only accepts data while it is 0.
    /// </summary>
    private int m_nowPhase;
    private int m_stageId;

    /// <summary>
    /// Dungeon NPCs keyed by the management id from SEQ_SET_NPC; the entries are shared objects
    /// that are updated in place.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, NpcDefine.LcNpcInfo>
        m_dictNpcInfo = new System.Collections.Generic.Dictionary<int, NpcDefine.LcNpcInfo>();
    /// <summary>
    /// Map NPCs keyed by the management id from SEQ_SET_MAP_NPC.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, NpcDefine.LcMapNpcInfo>
        m_dictMapNpcInfo = new System.Collections.Generic.Dictionary<int, NpcDefine.LcMapNpcInfo>();

    /// <summary>
    /// Null until SetSequenceData creates it; StartPhase and the end handlers need it to exist.
    /// </summary>
    private MasterDataSequence.LcDataPhaseEndInfo m_phaseEndInfo;
    private int m_monsterKillCount;
    /// <summary>
    /// Starts as an empty instance and is replaced at each StartPhase and by
    /// SEQ_END_PHASE_CLEAR_DUNGEON.
    /// </summary>
    private MasterDataSequence.LcDataDungeonEvent m_dungeonEventData = new MasterDataSequence.LcDataDungeonEvent();
}
