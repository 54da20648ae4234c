// Stands in for the game's server: the one account it keeps for a run, and the S2C answers built
// from it. A request changes the account (character, bag, warehouse, job, profile, facilities,
// story sequences, quests, message flags, a stage started and not yet given its result) and the next
// answers show the change (the user's simple data is the account's own; another user id is not found;
// a login while a started stage has no result reports it interrupted; a stage start takes the stamina
// and gold that the master data price it at, or is refused when they are short; a pot broken gives gold,
// gems or stamina as the pot's level says, up to its count a day; an event's ranking holds the account's
// best floor there); every other answer
// is the blank S2C body with the account's shared parts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Protocol;

namespace StandIn
{
	public class GameAccount
	{
		private const ResultCode RESULT_SUCCESS = (ResultCode)0;
		private const ResultCode RESULT_NOT_EXIST_USER = (ResultCode)10;

		private static readonly Dictionary<PrpgMessageID, PropertyInfo> m_bodyProperty = new Dictionary<PrpgMessageID, PropertyInfo>();

		private readonly string m_assetUrl;
		private readonly S2C_GetAssetServerInfo m_assetInfo = new S2C_GetAssetServerInfo();
		private UserInfo m_user;
		private readonly List<ItemInfo> m_warehouse = new List<ItemInfo>();
		private readonly List<JobInfo> m_jobs = new List<JobInfo>();
		private UserFacilities m_facilities;
		private readonly List<SequenceData> m_sequences = new List<SequenceData>();
		private readonly List<SequenceData> m_endSequences = new List<SequenceData>();
		private readonly List<QuestData> m_quests = new List<QuestData>();
		private readonly List<int> m_messageFlags = new List<int>();
		private readonly List<StageData> m_stages = new List<StageData>();
		private readonly string m_assetRoot;
		private string m_authTicket = string.Empty;
		private InterruptStageData m_startedStage;
		private long m_lastUniqueItemId;
		private readonly Random m_random = new Random();
		private DateTime m_potDay;
		private readonly Dictionary<int, int> m_eventScores = new Dictionary<int, int>();

		static GameAccount()
		{
			foreach (PropertyInfo property in typeof(PrpgMessage).GetProperties())
			{
				int id;
				if (property.Name.StartsWith("msg_") && int.TryParse(property.Name.Substring(4), out id))
				{
					m_bodyProperty[(PrpgMessageID)id] = property;
				}
			}
		}

		/// aAssetInfoFile: optional lines "field=value" for S2C_GetAssetServerInfo (the master bundle's
		/// master_req_file_path, master_file_name, master_version), written by whoever lays out the bundles.
		public GameAccount(string aAssetUrl, string aAssetInfoFile)
		{
			m_assetUrl = aAssetUrl;
			m_assetRoot = Path.GetDirectoryName(Path.GetFullPath(aAssetInfoFile));
			if (File.Exists(aAssetInfoFile))
			{
				foreach (string line in File.ReadAllLines(aAssetInfoFile))
				{
					int separator = line.IndexOf('=');
					PropertyInfo property = separator < 0 ? null : typeof(S2C_GetAssetServerInfo).GetProperty(line.Substring(0, separator).Trim());
					if (property != null)
					{
						property.SetValue(m_assetInfo, Convert.ChangeType(line.Substring(separator + 1).Trim(), property.PropertyType));
					}
				}
			}
		}

		/// S2C_X (id + 1) for a C2S_X (odd id); null for anything else.
		public PrpgMessage Answer(PrpgMessage aRequest)
		{
			PropertyInfo requestProperty;
			PropertyInfo answerProperty;
			if ((int)aRequest.msg_id % 2 == 0
				|| !m_bodyProperty.TryGetValue(aRequest.msg_id, out requestProperty)
				|| !m_bodyProperty.TryGetValue(aRequest.msg_id + 1, out answerProperty))
			{
				return null;
			}
			object answerBody = Activator.CreateInstance(answerProperty.PropertyType);
			ResultCode result = _apply(requestProperty.GetValue(aRequest), answerBody);
			_fillShared(answerBody);

			PrpgMessage answer = new PrpgMessage();
			answer.msg_id = aRequest.msg_id + 1;
			answerProperty.SetValue(answer, answerBody);
			answer.session_info = new SessionInfo();
			answer.session_info.user_id = m_user == null ? 0 : (ulong)m_user.user_id;
			answer.session_info.request_id = aRequest.session_info == null ? 0 : aRequest.session_info.request_id;
			answer.session_info.header = new S2C_Header();
			answer.session_info.header.result_code = result;
			answer.session_info.header.result_message = string.Empty;
			return answer;
		}

		/// What a request changes in the account, and the answers that list the account's own lists.
		private ResultCode _apply(object aRequest, object aAnswer)
		{
			if (aRequest is C2S_GetAssetServerInfo)
			{
				S2C_GetAssetServerInfo info = (S2C_GetAssetServerInfo)aAnswer;
				info.master_req_file_path = m_assetInfo.master_req_file_path;
				info.master_file_name = m_assetInfo.master_file_name;
				info.master_version = m_assetInfo.master_version;
				return RESULT_SUCCESS;
			}
			if (aRequest is C2S_Login)
			{
				m_authTicket = Guid.NewGuid().ToString("N");
				if (m_user == null)
				{
					return RESULT_NOT_EXIST_USER;
				}
				((S2C_Login)aAnswer).message_flg_id.AddRange(m_messageFlags);
				if (m_startedStage != null)
				{
					((S2C_Login)aAnswer).interrupt_stage_status = InterruptStageStatusType.INTERRUPT_STAGE_EXIST;
					((S2C_Login)aAnswer).dungeon_floor_id = m_startedStage.floor_id;
				}
				return RESULT_SUCCESS;
			}
			if (aRequest is C2S_CreateChara)
			{
				C2S_CreateChara create = (C2S_CreateChara)aRequest;
				m_user = new UserInfo();
				m_user.user_id = 1;
				m_user.name = create.user_name;
				m_user.level = 1;
				m_user.user_comment = new UserComment();
				m_user.job_info = new JobInfo();
				m_user.job_info.gender_type = create.gender_type;
				m_user.job_info.level = 1;
				m_jobs.Add(m_user.job_info);
				m_facilities = new UserFacilities();
				m_user.stamina = m_user.stamina_max = _allValue("STAMINA_MAX");
				m_facilities.pot_level = 1;
				return RESULT_SUCCESS;
			}
			if (m_user == null)
			{
				return RESULT_SUCCESS;
			}
			switch (aRequest)
			{
				case C2S_BuyUserItem buy:
					buy.item_info.unique_item_id = ++m_lastUniqueItemId;
					m_user.bag_item_list.Add(buy.item_info);
					((S2C_BuyUserItem)aAnswer).item_info = buy.item_info;
					break;
				case C2S_SaleUserItem sale:
					_move(sale.item_info, m_user.bag_item_list, null);
					break;
				case C2S_UpdateUserItem update:
					update.add_item_info.ForEach(i => i.unique_item_id = ++m_lastUniqueItemId);
					_move(update.add_item_info, null, m_user.bag_item_list);
					_move(update.del_item_info, m_user.bag_item_list, null);
					break;
				case C2S_ChangeUserItemBag bag:
					_move(bag.add_item, m_warehouse, m_user.bag_item_list);
					_move(bag.remove_item, m_user.bag_item_list, m_warehouse);
					break;
				case C2S_ChangeUserWarehouse warehouse:
					List<ItemInfo> items = new List<ItemInfo> { warehouse.item_info };
					_move(items, warehouse.is_get ? m_warehouse : m_user.bag_item_list, warehouse.is_get ? m_user.bag_item_list : m_warehouse);
					break;
				case C2S_GetUserItemInfo itemInfo:
					((S2C_GetUserItemInfo)aAnswer).item_info.AddRange(itemInfo.in_bag ? m_user.bag_item_list : m_warehouse);
					break;
				case C2S_ChangeJob job:
					m_user.job_info = m_jobs.Find(j => j.job_id == job.job_id);
					if (m_user.job_info == null)
					{
						m_user.job_info = new JobInfo();
						m_user.job_info.job_id = job.job_id;
						m_user.job_info.gender_type = m_jobs[0].gender_type;
						m_user.job_info.level = 1;
						m_jobs.Add(m_user.job_info);
					}
					break;
				case C2S_ChangeUserProfile profile:
					m_user.user_comment = profile.user_comment;
					break;
				case C2S_ChangeUserFacilitiesLevel facility:
					// FACILITIES_TYPE_BLACKSMITH -> black_smith_level
					string levelName = facility.facilities_type.ToString().Substring("FACILITIES_TYPE_".Length).Replace("_", "").ToLower() + "level";
					PropertyInfo level = Array.Find(typeof(UserFacilities).GetProperties(), p => p.Name.Replace("_", "") == levelName);
					if (level != null)
					{
						level.SetValue(m_facilities, facility.level);
					}
					break;
				case C2S_ChangeUserSequenceStatus sequence:
					m_sequences.RemoveAll(d => d.sequence_id == sequence.sequence_data.sequence_id);
					(sequence.is_clear ? m_endSequences : m_sequences).Add(sequence.sequence_data);
					break;
				case C2S_ResetUserSequenceList reset:
					m_sequences.RemoveAll(d => reset.reset_all || reset.sequence_id.Contains(d.sequence_id));
					m_endSequences.RemoveAll(d => reset.reset_all || reset.sequence_id.Contains(d.sequence_id));
					break;
				case C2S_GetUserSequenceList _:
					((S2C_GetUserSequenceList)aAnswer).sequence_data.AddRange(m_sequences);
					break;
				case C2S_GetUserEndSequenceList _:
					((S2C_GetUserEndSequenceList)aAnswer).sequence_data.AddRange(m_endSequences);
					break;
				case C2S_ChangeUserQuestStatus quest:
					m_quests.RemoveAll(q => q.quest_id == quest.quest_data.quest_id);
					m_quests.Add(quest.quest_data);
					break;
				case C2S_GetUserQuestList _:
					((S2C_GetUserQuestList)aAnswer).quest_data.AddRange(m_quests);
					break;
				case C2S_GetUserSimpleData simple:
					if (simple.user_id != m_user.user_id)
					{
						return RESULT_NOT_EXIST_USER;
					}
					UserSimpleInfo info = new UserSimpleInfo();
					info.user_id = m_user.user_id;
					info.name = m_user.name;
					info.comment = m_user.comment ?? string.Empty;
					info.last_login_date = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
					info.job_info = m_user.job_info;
					info.stamina = m_user.stamina;
					((S2C_GetUserSimpleData)aAnswer).user_simple_info = info;
					break;
				case C2S_GetUserStageData stageList:
					((S2C_GetUserStageData)aAnswer).stage_data_list.AddRange(_stagesOf(stageList.map_id));
					break;
				case C2S_SetUserStageData setStage:
					m_stages.RemoveAll(d => d.stage_id == setStage.stage_data.stage_id);
					m_stages.Add(setStage.stage_data);
					((S2C_SetUserStageData)aAnswer).stage_data = setStage.stage_data;
					break;
				case C2S_CheckStartStage startCheck:
					// スタミナは開始階の遺跡マスタ, ゴールドはスキップ (標準の 1ST 以外)・おなか・自動プレイの値段
					int staminaCost = _floorStamina(startCheck.dungeon_id, startCheck.start_floor_id);
					int goldCost = (startCheck.start_floor_type > StartFloorType.START_FLOOR_TYPE_1ST ? _allValue("SKIP_FLOOR_GOLD_" + ((int)startCheck.start_floor_type - 1)) : 0)
						+ (startCheck.start_level_type > StartLevelType.START_LEVEL_TYPE_1ST ? _allValue("SKIP_LEVEL_GOLD_" + ((int)startCheck.start_level_type - 1)) : 0)
						+ (startCheck.start_option_type.Contains(StartOptionType.START_OPTION_TYPE_SATIETY) ? _allValue("ADD_DONUTS_50") : 0)
						+ (startCheck.start_option_type.Contains(StartOptionType.START_OPTION_TYPE_AUTO) ? _allValue("AUTO_PLAY") : 0);
					if (m_user.stamina < staminaCost)
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_STAMINA;
					}
					if (m_user.gold + m_user.gold_art < goldCost)
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD;
					}
					m_user.stamina -= staminaCost;
					m_user.gold_art -= Math.Max(0, goldCost - m_user.gold);
					m_user.gold = Math.Max(0, m_user.gold - goldCost);
					S2C_CheckStartStage check = (S2C_CheckStartStage)aAnswer;
					check.stamina = m_user.stamina;
					check.stamina_max = m_user.stamina_max;
					check.gold = m_user.gold;
					check.gold_art = m_user.gold_art;
					break;
				case C2S_StartStage start:
					m_startedStage = new InterruptStageData { stage_id = start.stage_id, floor_id = start.floor_id, floor_start_date = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
					((S2C_StartStage)aAnswer).floor_start_date = m_startedStage.floor_start_date;
					break;
				case C2S_SetStageResult stageEnd:
					m_startedStage = null;
					// イベントの成績: 着いた階の最高
					if (stageEnd.event_dungeon_id != 0)
					{
						int best;
						m_eventScores.TryGetValue(stageEnd.event_dungeon_id, out best);
						m_eventScores[stageEnd.event_dungeon_id] = Math.Max(best, stageEnd.floor_id);
					}
					S2C_SetStageResult stageResult = (S2C_SetStageResult)aAnswer;
					stageResult.stamina = m_user.stamina;
					stageResult.stamina_max = m_user.stamina_max;
					stageResult.gold = m_user.gold;
					stageResult.gold_art = m_user.gold_art;
					break;
				case C2S_GetEventRanking eventRanking:
					((S2C_GetEventRanking)aAnswer).ranking_info = _eventRanking(eventRanking.event_dungeon_id);
					break;
				case C2S_GetEventRankingList rankingList:
					// 世界も友達も, 成績のある者はこのアカウント一人
					RankingInfo own = _eventRanking(rankingList.event_dungeon_id);
					if (own.rank > 0)
					{
						((S2C_GetEventRankingList)aAnswer).ranking_info_count = 1;
						if (rankingList.offset == 0 && rankingList.limit > 0)
						{
							((S2C_GetEventRankingList)aAnswer).ranking_info_list.Add(own);
						}
					}
					break;
				case C2S_GetDestroyPotCount _:
					((S2C_GetDestroyPotCount)aAnswer).today_destroy_count = _todayPots();
					break;
				case C2S_DestroyPot _:
					// 壺のレベルの TownPot (Level, GoldMin, GoldMax, GemMin, GemMax, StaminaMin, StaminaMax, Count): 一日 Count 個まで, ゴールド・ジェム・スタミナのどれか
					string[] pot = _master("TownPot").Find(r => r[0] == m_facilities.pot_level.ToString());
					if (pot == null || _todayPots() >= int.Parse(pot[7]))
					{
						return ResultCode.RESULT_CODE_ERROR_OVER_ITEM;
					}
					int kind = m_random.Next(3);
					int amount = m_random.Next(int.Parse(pot[1 + kind * 2]), int.Parse(pot[2 + kind * 2]) + 1);
					S2C_DestroyPot broken = (S2C_DestroyPot)aAnswer;
					m_user.gold += broken.get_gold = kind == 0 ? amount : 0;
					m_user.gem += broken.get_gem = kind == 1 ? amount : 0;
					m_user.stamina += broken.get_stamina = kind == 2 ? amount : 0;
					broken.have_gold = m_user.gold;
					broken.have_gold_art = m_user.gold_art;
					broken.have_gem = m_user.gem;
					broken.have_gem_art = m_user.gem_art;
					broken.have_stamina = m_user.stamina;
					broken.today_destroy_count = ++m_user.destroy_pot_count;
					break;
				case C2S_ChangeUserMessageFlg flag:
					m_messageFlags.RemoveAll(f => flag.remove_message_flg_ids.Contains(f));
					m_messageFlags.AddRange(flag.message_flg_ids);
					break;
			}
			return RESULT_SUCCESS;
		}

		/// The account's stages of a map: the stage master's rows (id, map id, ...) the first time, the map's first stage open.
		private List<StageData> _stagesOf(int aMapId)
		{
			string master = Path.Combine(m_assetRoot, m_assetInfo.master_version.ToString(), "md_stage", "8bit_Param_Stage.txt");
			if (!m_stages.Exists(d => d.map_id == aMapId) && File.Exists(master))
			{
				foreach (string line in File.ReadAllLines(master))
				{
					string[] row = line.Split('\t');
					int id, mapId;
					if (row.Length > 1 && int.TryParse(row[0], out id) && int.TryParse(row[1], out mapId) && mapId == aMapId)
					{
						StageData data = new StageData { map_id = mapId, stage_id = id };
						if (m_stages.Exists(d => d.map_id == aMapId))
						{
							data.StageLock();
						}
						m_stages.Add(data);
					}
				}
			}
			return m_stages.FindAll(d => d.map_id == aMapId);
		}

		/// The account's place in an event's ranking: first with its best score, none (rank 0) before it played.
		private RankingInfo _eventRanking(int aEventId)
		{
			int score;
			m_eventScores.TryGetValue(aEventId, out score);
			UserSimpleInfo user = new UserSimpleInfo { user_id = m_user.user_id, name = m_user.name, job_info = m_user.job_info };
			return new RankingInfo { user_info = user, rank = score > 0 ? 1 : 0, score = score };
		}

		/// The pots broken today (the count starts again each day).
		private int _todayPots()
		{
			if (m_potDay != DateTime.UtcNow.Date)
			{
				m_potDay = DateTime.UtcNow.Date;
				m_user.destroy_pot_count = 0;
			}
			return m_user.destroy_pot_count;
		}

		/// The rows of a master data file of the master bundle (md_name/8bit_Param_Name.txt), split at tabs.
		private List<string[]> _master(string aName)
		{
			string path = Path.Combine(m_assetRoot, m_assetInfo.master_version.ToString(), "md_" + aName.ToLower(), "8bit_Param_" + aName + ".txt");
			return File.Exists(path) ? new List<string>(File.ReadAllLines(path)).ConvertAll(l => l.Split('\t')) : new List<string[]>();
		}

		/// A value of the All master (0 when it has none).
		private int _allValue(string aKey)
		{
			string[] row = _master("All").Find(r => r.Length > 1 && r[0] == aKey);
			return row == null ? 0 : int.Parse(row[1]);
		}

		/// The stamina of a floor of a dungeon (DungeonOriginal: a dungeon's row, then its floor rows: start, end, stamina in columns 5-7).
		private int _floorStamina(int aDungeonId, int aFloor)
		{
			int dungeonId = 0;
			foreach (string[] row in _master("DungeonOriginal"))
			{
				dungeonId = row[0] != string.Empty ? int.Parse(row[0]) : dungeonId;
				if (dungeonId == aDungeonId && row.Length > 7 && row[5] != string.Empty && int.Parse(row[5]) <= aFloor && aFloor <= int.Parse(row[6]))
				{
					return int.Parse(row[7]);
				}
			}
			return 0;
		}

		/// Moves items (by unique id) out of aFrom (if any) into aTo (if any).
		private static void _move(List<ItemInfo> aItems, List<ItemInfo> aFrom, List<ItemInfo> aTo)
		{
			foreach (ItemInfo item in aItems)
			{
				if (aFrom != null)
				{
					aFrom.RemoveAll(i => i.unique_item_id == item.unique_item_id);
				}
				if (aTo != null)
				{
					aTo.Add(item);
				}
			}
		}

		/// The parts every answer shares with the account: user info, facilities, jobs, ids, ticket, time, asset address.
		private void _fillShared(object aAnswer)
		{
			foreach (PropertyInfo property in aAnswer.GetType().GetProperties())
			{
				if (property.PropertyType == typeof(List<JobInfo>))
				{
					((List<JobInfo>)property.GetValue(aAnswer)).AddRange(m_jobs);
				}
				if (!property.CanWrite)
				{
					continue;
				}
				if (property.PropertyType == typeof(UserInfo))
				{
					property.SetValue(aAnswer, m_user);
				}
				else if (property.PropertyType == typeof(UserFacilities))
				{
					property.SetValue(aAnswer, m_facilities);
				}
				else if (property.Name == "user_id" && property.PropertyType == typeof(long) && m_user != null)
				{
					property.SetValue(aAnswer, m_user.user_id);
				}
				else if (property.Name == "auth_ticket")
				{
					property.SetValue(aAnswer, m_authTicket);
				}
				else if (property.Name == "server_unix_time")
				{
					property.SetValue(aAnswer, (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				}
				else if (property.Name == "url")
				{
					property.SetValue(aAnswer, m_assetUrl);
				}
			}
		}
	}
}
