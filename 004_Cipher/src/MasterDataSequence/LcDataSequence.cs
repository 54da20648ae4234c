/*
 * Data types for command sequences and for the quest, NPC message, map, dungeon event and cutscene
 * state built around them. LcDataSequence owns an ordered list of LcDataCommand, and each command
 * is parsed from one row of columns. The first column gives the command type, and the rest are
 * kept as string parameters along with the source line number. The remaining classes are plain
 * property holders, and LcQuestUtil maps quest types to icon sprite names.
 */
using System;
using System.Collections.Generic;

namespace MasterDataSequence
{
    //-------------------------------------------------------------------------
    public class LcDataSequence
    {
        private int m_id;
        /// <summary>
        /// Returned directly by Commands, so callers can change the list themselves as well as
        /// through AddCommand.
        /// </summary>
        private List<LcDataCommand> m_commands = new List<LcDataCommand>();

        public LcDataSequence(int aId)
        {
            this.m_id = aId;
        }

        public int Id
        {
            get { return this.m_id; }
        }

        public List<LcDataCommand> Commands
        {
            get { return this.m_commands; }
        }

        /// <summary>
        /// Commands keep the order in which they are added.
        /// </summary>
        public void AddCommand(LcDataCommand aCommand)
        {
            this.m_commands.Add(aCommand);
        }
    }

    //-------------------------------------------------------------------------
    public class LcDataCommand
    {
        private ECommandType m_command;
        private uint m_lineNumber;
        private List<string> m_params = new List<string>();

        /// <summary>
        /// aColumns[0] must be an integer string or int.Parse throws, and an empty array throws
        /// IndexOutOfRangeException. For columns {"3", "a", "b"} the command is (ECommandType)3
        /// with Params ["a", "b"]; the cast does not check that the number is a defined enum value.
        /// </summary>
        public LcDataCommand(string[] aColumns, uint aLineNumber)
        {
            this.m_command = ((ECommandType)(int.Parse(aColumns[0])));
            for (int i = 1; i < aColumns.Length; i++)
            {
                this.m_params.Add(aColumns[i]);
            }
            this.m_lineNumber = aLineNumber;
        }

        public ECommandType Command
        {
            get { return this.m_command; }
        }

        public List<string> Params
        {
            get { return this.m_params; }
        }

        public uint LineNumber
        {
            get { return this.m_lineNumber; }
        }
    }

    //-------------------------------------------------------------------------
    public class LcDataQuestRecord
    {
        public AcMasterDataQuestRecord Record { get; set; }
        public EQuestType Type { get; set; }
        public bool IsClear { get; set; }
    }

    //-------------------------------------------------------------------------
    public class LcDataPhaseEndInfo
    {
        public ECommandType EndCommand { get; set; }
        /// <summary>
        /// Integer parameters paired with EndCommand; the list starts empty rather than null.
        /// </summary>
        public List<int> Params = new List<int>();
    }

    //-------------------------------------------------------------------------
    public class LcDataState
    {
        public long UserId { get; set; }
        public bool IsRunning { get; set; }
        public int SequenceId { get; set; }
        public int Phase { get; set; }
        public LcDataDungeonEvent DungeonEventData { get; set; }
    }

    //-------------------------------------------------------------------------
    public class LcDataNpcMessage
    {
        public EConditionsType ConditionsType { get; set; }
        public int MessageId { get; set; }
        public ENpcMsgOption MsgOption { get; set; }
        public uint PhaseId { get; set; }
        public uint LineNumber { get; set; }
        public LcDataNpcTribute TributeInfo { get; set; }
        public AcMasterDataRandomMsgRecord RandomMsg { get; set; }
    }

    //-------------------------------------------------------------------------
    public class LcDataMapMessage
    {
        public int NpcId { get; set; }
        public int SequenceId { get; set; }
        public uint StageId { get; set; }
        public LcDataNpcMessage NpcMessage { get; set; }
    }

    //-------------------------------------------------------------------------
    public class LcDataNpcTribute
    {
        public uint ItemId { get; set; }
        public uint Count { get; set; }
        public int ResultMessageId { get; set; }
    }

    //-------------------------------------------------------------------------
    public class LcDataDungeonEvent
    {
        public EDungeonEventFlagType FlagType { get; set; }
        public int StageId { get; set; }
        public int TargetId { get; set; }
        public int TargetCount { get; set; }
        public int NowCount { get; set; }
        public EClearDungeonMoveType MoveType { get; set; }
    }

    //-------------------------------------------------------------------------
    public class LcDataQuestIcon
    {
        public int SequenceId { get; set; }
        public ESequenceType SequenceType { get; set; }
        public EQuestType QuestType { get; set; }
        public int StageId { get; set; }
    }

    //-------------------------------------------------------------------------
    public class LcDataNpcQuestIcon : LcDataQuestIcon
    {
        public int FacilityId { get; set; }
        public int NpcManagedId { get; set; }
        public NpcDefine.LcNpcInfo NpcInfo { get; set; }
    }

    //-------------------------------------------------------------------------
    public class LcQuestUtil
    {
        public static string GetIconSpriteName(EQuestType aType)
        {
            switch (aType)
            {
                // GATHER and KILL have their own icons; ETC and every other type share
                // ui_qt_icon01.
                case EQuestType.QST_TYPE_GATHER:
                    return "ui_qt_icon00";
                case EQuestType.QST_TYPE_ETC:
                    return "ui_qt_icon01";
                case EQuestType.QST_TYPE_KILL:
                    return "ui_qt_icon02";
                default:
                    return "ui_qt_icon01";
            }
        }
    }

    //-------------------------------------------------------------------------
    public class LcDataCutsceneRequest
    {
        public int Id{ get; set; }
        public int SequenceId{ get; set; }
        public int StageId{ get; set; }
        public string PrefabName{ get; set; }
    }

    //-------------------------------------------------------------------------
    public class LcDataChangeItemResult
    {
        public Protocol.ResultCode ResultCode { get; set; }
        /// <summary>
        /// BagItems and WarehouseItems have no initializer and stay null until they are set.
        /// </summary>
        public List<AcItemOwn> BagItems { get; set;}
        public List<AcItemOwn> WarehouseItems { get; set; }
    }
}
