// Stands in for the game's server: the one account it keeps for a run, and the S2C answers built
// from it. A request changes the account (character, bag, warehouse, job, profile, facilities,
// story sequences, quests, message flags, a stage started and not yet given its result, the item box:
// the day's login reward and a cleared quest's reward in, opened into the bag) and the next
// answers show the change (the user's simple data is the account's own; another user id is not found;
// a login while a started stage has no result reports it interrupted); every other answer
// is the blank S2C body with the account's shared parts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
		private readonly List<ItemBoxInfo> m_itemBox = new List<ItemBoxInfo>();
		private long m_lastItemBoxId;
		private DateTime m_loginRewardDate;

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
					m_user.comment = profile.user_comment.greeting;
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
					// A quest's first clear sends its reward (the Quest master's RewardId) to the item box.
					if (quest.quest_data.quest_status_type == QuestStatusType.QUEST_STATUS_TYPE_END && !m_quests.Exists(q => q.quest_id == quest.quest_data.quest_id && q.quest_status_type == QuestStatusType.QUEST_STATUS_TYPE_END))
					{
						string[] questRow = _masterRows("md_quest", "8bit_Param_Quest.txt").Find(r => r[0] == quest.quest_data.quest_id.ToString());
						_sendReward(questRow == null ? null : questRow[8]);
					}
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
				case C2S_CheckStartStage _:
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
				case C2S_SetStageResult _:
					m_startedStage = null;
					break;
				case C2S_CheckUserLoginReward _:
					// The day's first check puts the login reward (the All master's LOGIN_REWARD_ID, a Reward master row) in the item box.
					if (m_loginRewardDate != DateTime.UtcNow.Date)
					{
						m_loginRewardDate = DateTime.UtcNow.Date;
						string[] rewardRow = _masterRows("md_all", "8bit_Param_All.txt").Find(r => r[0] == "LOGIN_REWARD_ID");
						_sendReward(rewardRow == null ? null : rewardRow[1]);
					}
					((S2C_CheckUserLoginReward)aAnswer).new_mail_count = m_itemBox.Count;
					break;
				case C2S_CheckNewArrivals _:
					((S2C_CheckNewArrivals)aAnswer).item_box_count = m_itemBox.Count;
					break;
				case C2S_GetUserItemBox getBox:
					((S2C_GetUserItemBox)aAnswer).item_box_count = m_itemBox.Count;
					((S2C_GetUserItemBox)aAnswer).info_list.AddRange(m_itemBox.Skip(getBox.offset).Take(getBox.limit));
					break;
				case C2S_OpenUserItemBox openBox:
					S2C_OpenUserItemBox opened = (S2C_OpenUserItemBox)aAnswer;
					foreach (ItemBoxInfo box in m_itemBox.FindAll(b => openBox.item_box_id_list.Contains(b.id)))
					{
						m_user.gem += box.gem;
						m_user.gold += box.gold;
						m_user.stamina += box.stamina;
						if (box.item_info != null)
						{
							box.item_info.unique_item_id = ++m_lastUniqueItemId;
							box.item_info.in_bag_flg = true;
							m_user.bag_item_list.Add(box.item_info);
							opened.item_info.Add(box.item_info);
						}
						m_itemBox.Remove(box);
						opened.opend_item_box_id_list.Add(box.id);
					}
					opened.gem = m_user.gem;
					opened.gem_art = m_user.gem_art;
					opened.gold = m_user.gold;
					opened.gold_art = m_user.gold_art;
					opened.stamina = m_user.stamina;
					opened.stamina_max = m_user.stamina_max;
					break;
				case C2S_EntrySerialCode _:
					// No serial code is known to this server.
					return ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID;
				case C2S_DeliverItems deliver:
					_move(deliver.bag_item_info, m_user.bag_item_list, null);
					_move(deliver.warehouse_item_info, m_warehouse, null);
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

		/// A Reward master row (by its id) put in the item box as a message from the game.
		private void _sendReward(string aRewardId)
		{
			string[] reward = _masterRows("md_reward", "8bit_Param_Reward.txt").Find(r => r[0] == aRewardId);
			if (reward == null)
			{
				return;
			}
			// Id, TypeId, ItemId, ItemCount, GoldCount, GemCount, StaminaCount
			int[] value = Array.ConvertAll(reward, int.Parse);
			ItemBoxInfo box = new ItemBoxInfo { id = ++m_lastItemBoxId, type = ItemBoxType.ITEM_BOX_TYPE_GAME, send_time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), sender_name = string.Empty, is_new = true };
			box.gold = value[4];
			box.gem = value[5];
			box.stamina = value[6];
			if (value[2] != 0)
			{
				box.item_info = new ItemInfo { item_id = value[2], item_level = 1, count = value[3] };
			}
			m_itemBox.Add(box);
		}

		/// The tab-separated rows of a master file of the served bundles.
		private List<string[]> _masterRows(string aBundle, string aFile)
		{
			string master = Path.Combine(m_assetRoot, m_assetInfo.master_version.ToString(), aBundle, aFile);
			return File.Exists(master) ? new List<string>(File.ReadAllLines(master)).ConvertAll(l => l.Split('\t')) : new List<string[]>();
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
