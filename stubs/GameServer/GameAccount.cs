// Stands in for the game's server (not rebuilt): the accounts made on it, in memory; each request changes the
// logged-in one (or the one its session names) as the master data prices and limits it, and its S2C answer is
// built from it (the others are the users a search or a friend list finds). A request with no case below is
// answered with the blank S2C body and the account's shared parts.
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
		// every account made on this server (by account id), the others being the users a search or a friend list finds
		private readonly Dictionary<string, UserInfo> m_accounts = new Dictionary<string, UserInfo>();
		private readonly List<UserInfo> m_users = new List<UserInfo>();
		// {user, friend}: the user has made the friend their friend (the friend's follower)
		private readonly List<long[]> m_friends = new List<long[]>();
		// when stamina was last sent, from user to user
		private readonly Dictionary<(long, long), DateTime> m_staminaSent = new Dictionary<(long, long), DateTime>();
		private readonly string m_assetRoot;
		private string m_authTicket = string.Empty;
		private long m_lastUniqueItemId;
		private readonly Random m_random = new Random();
		// {user, event}: the user's best floor in the event
		private readonly Dictionary<(long, int), int> m_eventScores = new Dictionary<(long, int), int>();
		private long m_lastItemBoxId;
		// each account's language (the one its creation sent, then the options' choice), the serial codes it has entered,
		// the serial codes known to this server (code -> Reward master id: SerialCodes.txt beside it), the accounts (by
		// account id) whose login is refused, with the answer's code
		private readonly Dictionary<long, LanguageType> m_languages = new Dictionary<long, LanguageType>();
		private readonly HashSet<(long, string)> m_usedSerialCodes = new HashSet<(long, string)>();
		private readonly Dictionary<string, string> m_serialCodes = new Dictionary<string, string>();
		private readonly Dictionary<string, ResultCode> m_prohibited = new Dictionary<string, ResultCode>();

		// what each account holds of its own, by user id; the logged-in one's is m_own (a blank one before a login)
		private readonly Dictionary<long, AccountState> m_states = new Dictionary<long, AccountState>();
		private AccountState m_own = new AccountState();

		private class AccountState
		{
			public UserAbilityInfo Ability = new UserAbilityInfo();
			public readonly List<ItemInfo> Warehouse = new List<ItemInfo>();
			public readonly List<JobInfo> Jobs = new List<JobInfo>();
			public UserFacilities Facilities;
			public readonly List<SequenceData> Sequences = new List<SequenceData>();
			public readonly List<SequenceData> EndSequences = new List<SequenceData>();
			public readonly List<QuestData> Quests = new List<QuestData>();
			public readonly List<int> MessageFlags = new List<int>();
			public readonly List<StageData> Stages = new List<StageData>();
			public InterruptStageData StartedStage;
			public DateTime PotDay;
			public readonly List<ItemBoxInfo> ItemBox = new List<ItemBoxInfo>();
			public DateTime LoginRewardDate;
			public int WarehouseMax;
			public int WarehouseLevel;
			// the daily missions of the last seven days, and the counts that the running dungeon's results have reported so far
			public readonly List<DailyMissionInfo> DailyMissions = new List<DailyMissionInfo>();
			public readonly Dictionary<string, int> RunMissionCounts = new Dictionary<string, int>();
			// the items that the running dungeon's last result put in the bag (each result names the run's pick-ups so far)
			public List<ItemInfo> RunItems = new List<ItemInfo>();
			// the gold and job experience that the running dungeon's last result reported (each result names the run's totals so far)
			public int RunGold, RunExp;
			// the floors of the ended runs (each run's end names its count), the total a friend's info shows
			public int TotalFloors;
			// by stage id: the best floor reached (and whether it was cleared), and how that run ended
			public readonly Dictionary<int, StarData> Stars = new Dictionary<int, StarData>();
			public readonly Dictionary<int, FailedData> StageExits = new Dictionary<int, FailedData>();
		}

		private UserAbilityInfo m_ability { get { return m_own.Ability; } set { m_own.Ability = value; } }
		private List<ItemInfo> m_warehouse => m_own.Warehouse;
		private List<JobInfo> m_jobs => m_own.Jobs;
		private UserFacilities m_facilities { get { return m_own.Facilities; } set { m_own.Facilities = value; } }
		private List<SequenceData> m_sequences => m_own.Sequences;
		private List<SequenceData> m_endSequences => m_own.EndSequences;
		private List<QuestData> m_quests => m_own.Quests;
		private List<int> m_messageFlags => m_own.MessageFlags;
		private List<StageData> m_stages => m_own.Stages;
		private InterruptStageData m_startedStage { get { return m_own.StartedStage; } set { m_own.StartedStage = value; } }
		private DateTime m_potDay { get { return m_own.PotDay; } set { m_own.PotDay = value; } }
		private List<ItemBoxInfo> m_itemBox => m_own.ItemBox;
		private DateTime m_loginRewardDate { get { return m_own.LoginRewardDate; } set { m_own.LoginRewardDate = value; } }
		private int m_warehouseMax { get { return m_own.WarehouseMax; } set { m_own.WarehouseMax = value; } }
		private int m_warehouseLevel { get { return m_own.WarehouseLevel; } set { m_own.WarehouseLevel = value; } }
		private List<DailyMissionInfo> m_dailyMissions => m_own.DailyMissions;
		private Dictionary<string, int> m_runMissionCounts => m_own.RunMissionCounts;
		private List<ItemInfo> m_runItems { get { return m_own.RunItems; } set { m_own.RunItems = value; } }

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
			_readSerialCodes(Path.Combine(AppContext.BaseDirectory, "SerialCodes.txt"));
		}

		/// The serial codes' table: lines "code<tab>Reward master id"; a line starting with # is a comment.
		private void _readSerialCodes(string aFile)
		{
			foreach (string line in File.Exists(aFile) ? File.ReadAllLines(aFile) : new string[0])
			{
				string[] cells = line.Split('\t');
				if (cells.Length > 1 && !line.StartsWith("#"))
				{
					m_serialCodes[cells[0].Trim()] = cells[1].Trim();
				}
			}
		}

		/// An account (by its account id) whose login is refused: aOption "--banned" (RESULT_CODE_ERROR_PROHIBIT_USER) or
		/// "--suspended" (RESULT_CODE_ERROR_UNDER_INVESTIGATION); false for any other option.
		public bool Prohibit(string aOption, string aAccId)
		{
			if (aOption != "--banned" && aOption != "--suspended")
			{
				return false;
			}
			m_prohibited[aAccId] = aOption == "--banned" ? ResultCode.RESULT_CODE_ERROR_PROHIBIT_USER : ResultCode.RESULT_CODE_ERROR_UNDER_INVESTIGATION;
			return true;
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
			_session(aRequest.session_info);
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

		/// Two clients on one server: a request of a session (its user id) other than the last logged-in one is its own account's.
		private void _session(SessionInfo aSession)
		{
			UserInfo user = aSession == null ? null : m_users.Find(u => (ulong)u.user_id == aSession.user_id);
			if (user != null && user != m_user)
			{
				m_user = user;
				m_own = m_states[user.user_id];
			}
		}

		/// The logged-in account's language: the one last chosen in its options, else the one its creation sent.
		private LanguageType _language()
		{
			return m_languages[m_user.user_id];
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
				ResultCode prohibited;
				if (m_prohibited.TryGetValue(((C2S_Login)aRequest).acc_id ?? string.Empty, out prohibited))
				{
					m_user = null;
					m_own = new AccountState();
					return prohibited;
				}
				m_accounts.TryGetValue(((C2S_Login)aRequest).acc_id ?? string.Empty, out m_user);
				if (m_user == null)
				{
					m_own = new AccountState();
					return RESULT_NOT_EXIST_USER;
				}
				m_own = m_states[m_user.user_id];
				((S2C_Login)aAnswer).message_flg_id.AddRange(m_messageFlags);
				((S2C_Login)aAnswer).language_type = _language();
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
				m_users.Add(m_user);
				m_accounts[create.acc_id ?? string.Empty] = m_user;
				m_user.user_id = m_users.Count;
				m_user.name = create.user_name;
				m_user.level = 1;
				m_user.user_comment = new UserComment();
				m_user.job_info = new JobInfo();
				m_user.job_info.job_id = _allValue("HR_JOB_DEFAULT");
				m_user.job_info.gender_type = create.gender_type;
				// the client's language table (Resources' 8bit_Param_Language): JP is Japanese, any other code English
				m_languages[m_user.user_id] = create.country_code == "JP" ? LanguageType.LANGUAGE_TYPE_JAPANESE : LanguageType.LANGUAGE_TYPE_ENGLISH;
				m_user.job_info.level = 1;
				m_own = m_states[m_user.user_id] = new AccountState();
				m_jobs.Add(m_user.job_info);
				m_facilities = new UserFacilities();
				m_user.stamina = m_user.stamina_max = _allValue("STAMINA_MAX");
				m_facilities.pot_level = 1;
				m_user.gold = _allValue("INIT_GOLD");
				m_user.gem = _allValue("INIT_GEM");
				m_user.bag_level = 1;
				m_user.bag_max_size = _allValue(string.Format("HERO_BAG_ITEMS{0:D2}", m_user.bag_level));
				m_warehouseMax = _allValue("WAREHOUSE_DEFAULT");
				return RESULT_SUCCESS;
			}
			if (m_user == null)
			{
				return RESULT_SUCCESS;
			}
			switch (aRequest)
			{
				case C2S_BuyUserItem buy:
					// The shop sells at the Item master's SellPrice; a full bag sends it to the warehouse.
					string[] bought = _master("Item", buy.item_info.item_id);
					buy.item_info.in_bag_flg = m_user.bag_item_list.Count < m_user.bag_max_size;
					if (!buy.item_info.in_bag_flg && m_warehouse.Count >= m_warehouseMax)
					{
						return ResultCode.RESULT_CODE_ERROR_ITEMBAG_LIMIT;
					}
					if (bought == null || !_pay("gold", int.Parse(bought[18])))
					{
						return bought == null ? ResultCode.RESULT_CODE_ERROR_UNKNOWN : ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD;
					}
					buy.item_info.unique_item_id = ++m_lastUniqueItemId;
					(buy.item_info.in_bag_flg ? m_user.bag_item_list : m_warehouse).Add(buy.item_info);
					((S2C_BuyUserItem)aAnswer).item_info = buy.item_info;
					break;
				case C2S_BuyUserGold buyGold:
					if (!_exchange(buyGold.shop_key_name, "gold"))
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM;
					}
					break;
				case C2S_RecoverUserStamina recover:
					if (!_exchange(recover.shop_key_name, "stamina"))
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM;
					}
					break;
				case C2S_ExtendItemBag bag:
					// The next bag level for HERO_BAG_UPGRADE<level> gems: HERO_BAG_ITEMS<level + 1> items.
					int bagCost = _allValue(string.Format("HERO_BAG_UPGRADE{0:D2}", m_user.bag_level));
					if (bag.extension_level != m_user.bag_level + 1 || bagCost == 0)
					{
						return ResultCode.RESULT_CODE_ERROR_OVER_LEVEL;
					}
					if (!_pay("gem", bagCost))
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM;
					}
					m_user.bag_level = bag.extension_level;
					m_user.bag_max_size = _allValue(string.Format("HERO_BAG_ITEMS{0:D2}", m_user.bag_level));
					((S2C_ExtendItemBag)aAnswer).extension_level = m_user.bag_level;
					((S2C_ExtendItemBag)aAnswer).item_bag_max = m_user.bag_max_size;
					break;
				case C2S_ExtendWarehouse warehouse:
					// The next warehouse level (up to WAREHOUSE_EXTEND_LV_MAX) for WAREHOUSE_EXTEND_COST gems: WAREHOUSE_EXTEND_COUNT more items.
					if (warehouse.extension_level != m_warehouseLevel + 1 || warehouse.extension_level > _allValue("WAREHOUSE_EXTEND_LV_MAX"))
					{
						return ResultCode.RESULT_CODE_ERROR_OVER_LEVEL;
					}
					if (!_pay("gem", _allValue("WAREHOUSE_EXTEND_COST")))
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM;
					}
					m_warehouseLevel = warehouse.extension_level;
					m_warehouseMax += _allValue("WAREHOUSE_EXTEND_COUNT");
					((S2C_ExtendWarehouse)aAnswer).extension_level = m_warehouseLevel;
					((S2C_ExtendWarehouse)aAnswer).warehouse_max = m_warehouseMax;
					break;
				case C2S_SynthesisUserEquip synthesis:
					// The Blacksmith master's recipe (materials and counts from its 5th cell): the materials held in bag or
					// warehouse are used up; each one missing (sent as a stand-in or not at all) costs the material's Rarity in gems.
					string[] recipe = _master("Blacksmith", synthesis.create_item_info.item_id);
					if (recipe == null)
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_ITEM;
					}
					List<ItemInfo> held = synthesis.material_item_info.FindAll(i => i.unique_item_id != 0 && (i.in_bag_flg ? m_user.bag_item_list : m_warehouse).Exists(x => x.unique_item_id == i.unique_item_id));
					int synthesisGem = 0;
					for (int i = 4; i + 1 < recipe.Length; i += 2)
					{
						int missing = int.Parse(recipe[i + 1]) - held.FindAll(m => m.item_id.ToString() == recipe[i]).Count;
						synthesisGem += recipe[i] == "0" || missing <= 0 ? 0 : missing * int.Parse(_master("Item", recipe[i])[17]);
					}
					if (!_pay("gem", synthesisGem))
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM;
					}
					foreach (ItemInfo material in held)
					{
						(material.in_bag_flg ? m_user.bag_item_list : m_warehouse).RemoveAll(x => x.unique_item_id == material.unique_item_id);
					}
					synthesis.create_item_info.unique_item_id = ++m_lastUniqueItemId;
					synthesis.create_item_info.in_bag_flg = m_user.bag_item_list.Count < m_user.bag_max_size;
					(synthesis.create_item_info.in_bag_flg ? m_user.bag_item_list : m_warehouse).Add(synthesis.create_item_info);
					((S2C_SynthesisUserEquip)aAnswer).item_info = synthesis.create_item_info;
					break;
				case C2S_PlayJobGacha gacha:
					// The HeroJobGacha master's row: PriceType 1 free, 2 gold, 3 gems, at Price; one job of the HeroJob master
					// drawn, new at level 1 or one level up.
					string[] gachaRow = _master("HeroJobGacha", gacha.job_gacha_id);
					if (gachaRow == null || !(gachaRow[1] == "2" ? _pay("gold", int.Parse(gachaRow[2])) : _pay("gem", gachaRow[1] == "3" ? int.Parse(gachaRow[2]) : 0)))
					{
						return gachaRow == null ? ResultCode.RESULT_CODE_ERROR_UNKNOWN : gachaRow[1] == "2" ? ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD : ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM;
					}
					List<string[]> jobs = _master("HeroJob");
					int jobId = int.Parse(jobs[m_random.Next(jobs.Count)][0]);
					JobInfo drawn = m_jobs.Find(j => j.job_id == jobId);
					if (drawn == null)
					{
						drawn = new JobInfo { job_id = jobId, gender_type = m_jobs[0].gender_type };
						m_jobs.Add(drawn);
					}
					drawn.level++;
					_colourOpened(drawn);
					S2C_PlayJobGacha played = (S2C_PlayJobGacha)aAnswer;
					played.acquired_job_id = jobId;
					played.level = drawn.level;
					played.data_list.Add(new S2C_PlayJobGacha.GachaData { job_info = drawn });
					played.job_info_list.Add(drawn);
					break;
				case C2S_SaleUserItem sale:
					// The shop buys at the Item master's BuyPrice; gold stops at GOLD_MAX.
					if (!sale.item_info.TrueForAll(i => (i.in_bag_flg ? m_user.bag_item_list : m_warehouse).Exists(x => x.unique_item_id == i.unique_item_id)))
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_ITEM;
					}
					foreach (ItemInfo sold in sale.item_info)
					{
						(sold.in_bag_flg ? m_user.bag_item_list : m_warehouse).RemoveAll(x => x.unique_item_id == sold.unique_item_id);
						m_user.gold = Math.Min(m_user.gold + int.Parse(_master("Item", sold.item_id)[19]) * sold.count, _allValue("GOLD_MAX"));
					}
					break;
				case C2S_UpdateUserItem update:
					update.add_item_info.ForEach(i => i.unique_item_id = ++m_lastUniqueItemId);
					_move(update.add_item_info, null, m_user.bag_item_list);
					_move(update.del_item_info, m_user.bag_item_list, null);
					break;
				case C2S_ChangeUserEquip equip:
					// the bag's weapon and shield worn: those named, no other
					m_user.bag_item_list.ForEach(i => i.is_equip = new[] { equip.weapon_item_info, equip.shield_item_info }.Any(e => e != null && e.unique_item_id == i.unique_item_id));
					break;
				case C2S_ChangeUserItemBag bag:
					// add_item: from the warehouse into the bag; remove_item: from the bag into the warehouse.
					if (m_user.bag_item_list.Count - bag.remove_item.Count + bag.add_item.Count > m_user.bag_max_size)
					{
						return ResultCode.RESULT_CODE_ERROR_ITEMBAG_LIMIT;
					}
					if (m_warehouse.Count - bag.add_item.Count + bag.remove_item.Count > m_warehouseMax)
					{
						return ResultCode.RESULT_CODE_ERROR_WAREHOUSE_LIMIT;
					}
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
					// only a job the account has (from the job gacha)
					if (m_jobs.Find(j => j.job_id == job.job_id) == null)
					{
						return ResultCode.NOT_UPDATE_DATA;
					}
					m_user.job_info = m_jobs.Find(j => j.job_id == job.job_id);
					((S2C_ChangeJob)aAnswer).job_info = m_user.job_info;
					break;
				case C2S_ChangeJobColor color:
					// a colour opens at its job level (All: HR_COLOR_OPENn)
					foreach (JobInfo change in color.job_info)
					{
						JobInfo owned = m_jobs.Find(j => j.job_id == change.job_id);
						if (owned == null || (change.color_no > 0 && owned.level < _allValue("HR_COLOR_OPEN" + change.color_no)))
						{
							return ResultCode.NOT_UPDATE_DATA;
						}
					}
					color.job_info.ForEach(c => m_jobs.Find(j => j.job_id == c.job_id).color_no = c.color_no);
					break;
				case C2S_UseSatori satori:
					// a book (All: EX_BOOK_000_ID) from the bag or the warehouse: the job one level up, up to HR_JOB_LV_MAX
					JobInfo learner = m_jobs.Find(j => j.job_id == satori.job_id);
					List<ItemInfo> store = satori.in_bag ? m_user.bag_item_list : m_warehouse;
					ItemInfo book = store.Find(i => i.unique_item_id == satori.unique_item_id && i.item_id == _allValue("EX_BOOK_000_ID"));
					if (learner == null || book == null)
					{
						return ResultCode.NOT_UPDATE_DATA;
					}
					if (learner.level >= _allValue("HR_JOB_LV_MAX"))
					{
						return ResultCode.RESULT_CODE_ERROR_JOB_LEVEL_LIMIT;
					}
					store.Remove(book);
					learner.level++;
					_colourOpened(learner);
					S2C_UseSatori learnt = (S2C_UseSatori)aAnswer;
					learnt.job_id = learner.job_id;
					learnt.level = learner.level;
					learnt.exp = learner.exp;
					break;
				case C2S_ChangeGender gender:
					m_jobs.ForEach(j => j.gender_type = gender.gender_type);
					((S2C_ChangeGender)aAnswer).job_info = m_user.job_info;
					break;
				case C2S_PlayAbilityGacha _:
					// for ADD_ABILITY_GEM gems (free ones first): one of the account's jobs at its level, taken at once
					// when none is held, else offered until C2S_SetUserAbility
					if (!_pay("gem", _allValue("ADD_ABILITY_GEM")))
					{
						return ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM;
					}
					JobInfo abilityJob = m_jobs[m_random.Next(m_jobs.Count)];
					if (m_ability.job_id == 0)
					{
						m_ability.job_id = abilityJob.job_id;
						m_ability.ability_id = abilityJob.job_id;
						m_ability.ability_level = abilityJob.level;
						m_ability.remaining = 1;
					}
					else
					{
						m_ability.tmp_job_id = abilityJob.job_id;
						m_ability.tmp_ability_id = abilityJob.job_id;
						m_ability.tmp_ability_level = abilityJob.level;
					}
					break;
				case C2S_SetUserAbility keep:
					if (m_ability.tmp_job_id == 0)
					{
						return ResultCode.NOT_UPDATE_DATA;
					}
					if (keep.overwrite)
					{
						m_ability.job_id = m_ability.tmp_job_id;
						m_ability.ability_id = m_ability.tmp_ability_id;
						m_ability.ability_level = m_ability.tmp_ability_level;
						m_ability.remaining = 1;
					}
					m_ability.tmp_job_id = m_ability.tmp_ability_id = m_ability.tmp_ability_level = 0;
					break;
				case C2S_GetUserFriendCode _:
					((S2C_GetUserFriendCode)aAnswer).friend_code = _friendCode(m_user);
					break;
				case C2S_SearchUserData search:
					UserInfo found = m_users.Find(u => _friendCode(u) == search.friend_code && u != m_user);
					if (found == null)
					{
						return RESULT_NOT_EXIST_USER;
					}
					if (_isFriend(m_user.user_id, found.user_id))
					{
						return ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND;
					}
					((S2C_SearchUserData)aAnswer).user_simple_info.Add(_simpleInfo(found));
					break;
				case C2S_AddFriend add:
					UserInfo friend = m_users.Find(u => u != m_user && (add.user_search_type == UserSearchType.USER_SEARCH_TYPE_FRIEND_CODE ? _friendCode(u) == add.friend_code : u.user_id == add.add_user_id));
					if (friend == null)
					{
						return RESULT_NOT_EXIST_USER;
					}
					((S2C_AddFriend)aAnswer).info = _simpleInfo(friend);
					if (_isFriend(m_user.user_id, friend.user_id))
					{
						return ResultCode.RESULT_CODE_ERROR_ALREADY_FRIEND;
					}
					if (m_friends.FindAll(f => f[0] == m_user.user_id).Count >= _allValue("NET_FRIEND_MAX"))
					{
						return ResultCode.RESULT_CODE_ERROR_TOO_MANY_FRIEND;
					}
					m_friends.Add(new long[] { m_user.user_id, friend.user_id });
					break;
				case C2S_RemoveUserFriendList remove:
					if (m_friends.RemoveAll(f => f[0] == m_user.user_id && f[1] == remove.target_user_id) == 0)
					{
						return RESULT_NOT_EXIST_USER;
					}
					break;
				case C2S_GetUserFriendList _:
					foreach (UserInfo linked in m_users.FindAll(u => _isFriend(m_user.user_id, u.user_id)))
					{
						((S2C_GetUserFriendList)aAnswer).user_info.Add(new LinkUserInfo { user_simple_info = _simpleInfo(linked), user_receive_stamina_status = _staminaStatus(linked.user_id) });
					}
					break;
				case C2S_GetCoopMissionList _:
					foreach (UserInfo linked in m_users.FindAll(u => _isFriend(m_user.user_id, u.user_id)))
					{
						((S2C_GetCoopMissionList)aAnswer).coop_user_info.Add(new CoopUserInfo { user_simple_info = _simpleInfo(linked), user_receive_stamina_status = _staminaStatus(linked.user_id) });
					}
					break;
				case C2S_CheckFollower _:
					((S2C_CheckFollower)aAnswer).follower_num = m_friends.FindAll(f => f[1] == m_user.user_id).Count;
					((S2C_CheckFollower)aAnswer).friend_num_max = _allValue("NET_FRIEND_MAX");
					break;
				case C2S_GetUserFollowerList _:
					// the users who made this account their friend and are not yet its friends
					List<UserInfo> followers = m_users.FindAll(u => _isFriend(u.user_id, m_user.user_id) && !_isFriend(m_user.user_id, u.user_id));
					followers.ForEach(u => ((S2C_GetUserFollowerList)aAnswer).info_list.Add(_simpleInfo(u)));
					((S2C_GetUserFollowerList)aAnswer).count = followers.Count;
					break;
				case C2S_GetAcquaintanceList _:
					// the users this account may meet on the Map: the other accounts, not yet its friends
					m_users.FindAll(u => u != m_user && !_isFriend(m_user.user_id, u.user_id)).ForEach(u => ((S2C_GetAcquaintanceList)aAnswer).info_list.Add(_simpleInfo(u)));
					break;
				case C2S_SendUserStamina send:
					// one stamina to each friend named (all: every friend) whose wait (All: NET_SEND_STAMINA_INTERVAL hours) is over
					S2C_SendUserStamina sent = (S2C_SendUserStamina)aAnswer;
					foreach (UserInfo linked in m_users.FindAll(u => _isFriend(m_user.user_id, u.user_id) && (send.friend_all || send.user_ids.Contains(u.user_id))))
					{
						if (_staminaStatus(linked.user_id).stamina_wait_sec <= 0)
						{
							m_staminaSent[(m_user.user_id, linked.user_id)] = DateTime.UtcNow;
							linked.stamina++;
							sent.received_users_stamina_status.Add(_staminaStatus(linked.user_id));
						}
					}
					sent.stamina = m_user.stamina;
					sent.recover_stamina_sec = m_user.recover_stamina_sec;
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
						string[] questRow = _master("Quest", quest.quest_data.quest_id);
						_sendReward(questRow == null ? null : questRow[8]);
					}
					m_quests.RemoveAll(q => q.quest_id == quest.quest_data.quest_id);
					m_quests.Add(quest.quest_data);
					break;
				case C2S_GetUserQuestList _:
					((S2C_GetUserQuestList)aAnswer).quest_data.AddRange(m_quests);
					break;
				case C2S_GetUserSimpleData simple:
					UserInfo user = m_users.Find(u => u.user_id == simple.user_id);
					if (user == null)
					{
						return RESULT_NOT_EXIST_USER;
					}
					((S2C_GetUserSimpleData)aAnswer).user_simple_info = _simpleInfo(user);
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
					// (a stage's first floor before its floor select opens, a full step not yet cleared, is free: AcMapManager.StateSelectLevel's cost 0)
					StarData startStar;
					m_own.Stars.TryGetValue(startCheck.stage_id, out startStar);
					string[] startStage = _master("Stage", startCheck.stage_id);
					bool freeStart = startCheck.event_dungeon_id == 0 && startStage != null
						&& (startStar == null ? 0 : startStar.best_floor - (startStar.best_floor_cleared ? 0 : 1)) < int.Parse(startStage[3]);
					int staminaCost = freeStart ? 0 : _floorStamina(startCheck.dungeon_id, startCheck.start_floor_id);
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
					break;
				case C2S_StartStage start:
					if (start.enter_flg) { m_runMissionCounts.Clear(); m_runItems = new List<ItemInfo>(); m_own.RunGold = m_own.RunExp = 0; }
					m_startedStage = new InterruptStageData { stage_id = start.stage_id, floor_id = start.floor_id, floor_start_date = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
					((S2C_StartStage)aAnswer).floor_start_date = m_startedStage.floor_start_date;
					break;
				case C2S_SetStageResult result:
					m_startedStage = null;
					// イベントの成績: 着いた階の最高
					if (result.event_dungeon_id != 0)
					{
						int best;
						m_eventScores.TryGetValue((m_user.user_id, result.event_dungeon_id), out best);
						m_eventScores[(m_user.user_id, result.event_dungeon_id)] = Math.Max(best, result.floor_id);
					}
					_recordStageResult(result);
					m_user.gold += result.gold - m_own.RunGold;
					m_user.job_info.exp += result.job_exp - m_own.RunExp;
					m_own.RunGold = result.gold;
					m_own.RunExp = result.job_exp;
					m_own.TotalFloors += result.clear_floor_count;
					result.get_item_info.ForEach(i => i.unique_item_id = ++m_lastUniqueItemId);
					_move(m_runItems, m_user.bag_item_list, null);
					_move(m_runItems = result.get_item_info, null, m_user.bag_item_list);
					_move(result.use_item_info, m_user.bag_item_list, null);
					_move(result.trash_item_info, m_user.bag_item_list, null);
					_move(result.lost_item_info, m_user.bag_item_list, null);
					S2C_SetStageResult resultAnswer = (S2C_SetStageResult)aAnswer;
					resultAnswer.item_bag_data.AddRange(m_user.bag_item_list);
					resultAnswer.stamina = m_user.stamina;
					resultAnswer.stamina_max = m_user.stamina_max;
					break;
				case C2S_GetUserStarList starList:
					// マップのステージごと: 遊んだステージは最高の階, 遊んでいないステージは着いた階なし
					((S2C_GetUserStarList)aAnswer).star_data.AddRange(_stagesOf(starList.map_id).Select(d => m_own.Stars.TryGetValue(d.stage_id, out StarData star) ? star : new StarData { stage_id = d.stage_id }));
					break;
				case C2S_GetUserRanking stageRanking:
					// このアカウントとその友達のうちステージを遊んだ人, 最高の階の順に offset から limit 人
					List<StageRanking> stageRanked = m_users.Where(u => (u == m_user || _isFriend(m_user.user_id, u.user_id)) && m_states[u.user_id].Stars.ContainsKey(stageRanking.stage_id))
						.Select(u => _stageRanking(u, stageRanking.stage_id)).OrderByDescending(r => r.value).ToList();
					stageRanked.ForEach(r => r.rank = stageRanked.Count(x => x.value > r.value) + 1);
					((S2C_GetUserRanking)aAnswer).map_id = stageRanking.map_id;
					((S2C_GetUserRanking)aAnswer).stage_id = stageRanking.stage_id;
					((S2C_GetUserRanking)aAnswer).stageRanking.AddRange(stageRanked.Skip(Math.Max(0, stageRanking.offset)).Take(Math.Max(0, stageRanking.limit)));
					break;
				case C2S_GetEventRanking eventRanking:
					((S2C_GetEventRanking)aAnswer).ranking_info = _eventRanking(eventRanking.event_dungeon_id, m_user);
					break;
				case C2S_GetEventRankingList rankingList:
					// 世界: 成績のあるアカウント全員, 友達: このアカウントとその友達; 成績の順に offset から limit 人
					List<RankingInfo> ranked = m_users.Select(u => _eventRanking(rankingList.event_dungeon_id, u))
						.Where(r => r.rank > 0 && (rankingList.all || r.user_info.user_id == m_user.user_id || r.is_friend)).OrderBy(r => r.rank).ToList();
					((S2C_GetEventRankingList)aAnswer).ranking_info_count = ranked.Count;
					((S2C_GetEventRankingList)aAnswer).ranking_info_list.AddRange(ranked.Skip(Math.Max(0, rankingList.offset)).Take(Math.Max(0, rankingList.limit)));
					break;
				case C2S_GetDailyMissionList _:
					_todayMissions();
					((S2C_GetDailyMissionList)aAnswer).daily_mission_info.AddRange(m_dailyMissions);
					break;
				case C2S_GetDestroyPotCount _:
					((S2C_GetDestroyPotCount)aAnswer).today_destroy_count = _todayPots();
					break;
				case C2S_DestroyPot _:
					// 壺のレベルの TownPot (Level, GoldMin, GoldMax, GemMin, GemMax, StaminaMin, StaminaMax, Count): 一日 Count 個まで, ゴールド・ジェム・スタミナのどれか
					string[] pot = _master("TownPot", m_facilities.pot_level);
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
				case C2S_CheckUserLoginReward _:
					// The day's first check puts the login reward (the All master's LOGIN_REWARD_ID, a Reward master row) in the item box.
					if (m_loginRewardDate != DateTime.UtcNow.Date)
					{
						m_loginRewardDate = DateTime.UtcNow.Date;
						_sendReward(_allValue("LOGIN_REWARD_ID").ToString());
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
							box.item_info.in_bag_flg = m_user.bag_item_list.Count < m_user.bag_max_size;
							(box.item_info.in_bag_flg ? m_user.bag_item_list : m_warehouse).Add(box.item_info);
							opened.item_info.Add(box.item_info);
						}
						m_itemBox.Remove(box);
						opened.opend_item_box_id_list.Add(box.id);
					}
					opened.stamina = m_user.stamina;
					opened.stamina_max = m_user.stamina_max;
					break;
				case C2S_EntrySerialCode serial:
					// a code of the server's table, once an account: its reward to the item box
					string serialReward;
					if (!m_serialCodes.TryGetValue(serial.serial_code ?? string.Empty, out serialReward))
					{
						return ResultCode.RESULT_CODE_ERROR_SERIAL_INVALID;
					}
					if (!m_usedSerialCodes.Add((m_user.user_id, serial.serial_code)))
					{
						return ResultCode.RESULT_CODE_ERROR_SERIAL_USED;
					}
					_sendReward(serialReward);
					break;
				case C2S_ChangeUserOption option:
					if (option.change_language)
					{
						m_languages[m_user.user_id] = option.language_type;
					}
					((S2C_ChangeUserOption)aAnswer).language_type = _language();
					break;
				case C2S_DeliverItems deliver:
					_move(deliver.bag_item_info, m_user.bag_item_list, null);
					_move(deliver.warehouse_item_info, m_warehouse, null);
					break;
				case C2S_ChangeUserMessageFlg flag:
					m_messageFlags.RemoveAll(f => flag.remove_message_flg_ids.Contains(f));
					m_messageFlags.AddRange(flag.message_flg_ids);
					break;
			}
			_countDailyMissions(aRequest, aAnswer);
			_fillMoney(aAnswer);
			return RESULT_SUCCESS;
		}

		/// aPrice of aMoney ("gold" or "gem") taken from the free balance first, then from the bought one (aMoney_art);
		/// false (nothing taken) when both together fall short.
		private bool _pay(string aMoney, int aPrice)
		{
			PropertyInfo free = typeof(UserInfo).GetProperty(aMoney);
			PropertyInfo bought = typeof(UserInfo).GetProperty(aMoney + "_art");
			int freeValue = (int)free.GetValue(m_user);
			int boughtValue = (int)bought.GetValue(m_user);
			if (freeValue + boughtValue < aPrice)
			{
				return false;
			}
			free.SetValue(m_user, Math.Max(freeValue - aPrice, 0));
			bought.SetValue(m_user, boughtValue - Math.Max(aPrice - freeValue, 0));
			return true;
		}

		/// The Shop master's row named aKey: its Price in gems for Num + FreeNum of the account's aField (gold, stamina);
		/// false (nothing taken) when the gems fall short.
		private bool _exchange(string aKey, string aField)
		{
			string[] row = _master("Shop", aKey, 3);
			if (!_pay("gem", int.Parse(row[7])))
			{
				return false;
			}
			PropertyInfo field = typeof(UserInfo).GetProperty(aField);
			field.SetValue(m_user, (int)field.GetValue(m_user) + int.Parse(row[5]) + int.Parse(row[6]));
			return true;
		}

		/// The answer's gold and gems (where it has them): the account's balances after the request.
		private void _fillMoney(object aAnswer)
		{
			foreach (string name in new[] { "gold", "gold_art", "gem", "gem_art" })
			{
				PropertyInfo property = aAnswer.GetType().GetProperty(name);
				if (property != null && property.PropertyType == typeof(int))
				{
					property.SetValue(aAnswer, typeof(UserInfo).GetProperty(name).GetValue(m_user));
				}
			}
		}

		/// The master table's row (its cells) whose cell aColumn (the id: 0) is aKey; null if none.
		private string[] _master(string aName, object aKey, int aColumn = 0)
		{
			return _master(aName).Find(r => r.Length > aColumn && r[aColumn] == aKey.ToString());
		}

		/// The account's stages of a map: the stage master's rows (id, map id, ...) the first time, the map's first stage open.
		private List<StageData> _stagesOf(int aMapId)
		{
			if (!m_stages.Exists(d => d.map_id == aMapId))
			{
				foreach (string[] row in _master("Stage"))
				{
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

		/// A stage result kept as the stage's best floor when it reached a higher floor (or cleared the best one); a run
		/// back alive (not an event's) opens the map's next stage in the Stage master.
		private void _recordStageResult(C2S_SetStageResult aResult)
		{
			StarData best;
			if (!m_own.Stars.TryGetValue(aResult.stage_id, out best) || aResult.floor_id > best.best_floor || (aResult.floor_id == best.best_floor && aResult.clear_flg && !best.best_floor_cleared))
			{
				m_own.Stars[aResult.stage_id] = new StarData { stage_id = aResult.stage_id, value = aResult.floor_id, best_floor = aResult.floor_id, best_floor_cleared = aResult.clear_flg };
				m_own.StageExits[aResult.stage_id] = aResult.faild_data;
			}
			string[] stage = _master("Stage", aResult.stage_id);
			if (aResult.clear_flg && aResult.event_dungeon_id == 0 && stage != null)
			{
				List<StageData> stages = _stagesOf(int.Parse(stage[1]));
				stages.SkipWhile(d => d.stage_id != aResult.stage_id).Skip(1).Take(1).ToList().ForEach(d => d.StageUnlock());
			}
		}

		/// A user's row in a stage's ranking: the best floor, the job, how the run ended.
		private StageRanking _stageRanking(UserInfo aUser, int aStageId)
		{
			FailedData exit = m_states[aUser.user_id].StageExits[aStageId];
			StageRanking row = new StageRanking { user_id = aUser.user_id, name = aUser.name, value = m_states[aUser.user_id].Stars[aStageId].best_floor, job_info = aUser.job_info };
			if (exit != null)
			{
				row.result_dungeon = exit.result_dungeon;
				row.result_dungeon_param = exit.result_dungeon_param;
				row.result_dungeon_situation = exit.result_dungeon_situation;
				row.result_dungeon_situation_param = exit.result_dungeon_situation_param;
			}
			return row;
		}

		/// A user's place in an event's ranking: one after the accounts with a better best floor, none (rank 0) before it played.
		private RankingInfo _eventRanking(int aEventId, UserInfo aUser)
		{
			int score;
			m_eventScores.TryGetValue((aUser.user_id, aEventId), out score);
			int better = m_eventScores.Count(e => e.Key.Item2 == aEventId && e.Value > score);
			return new RankingInfo { user_info = _simpleInfo(aUser), rank = score > 0 ? better + 1 : 0, score = score, is_friend = _isFriend(m_user.user_id, aUser.user_id) };
		}

		/// The pots broken today (the count starts again each day at All's TW_POD_RESET_TIME, an hour of the client's server time, UTC+9).
		private int _todayPots()
		{
			DateTime day = DateTime.UtcNow.AddHours(9 - _allValue("TW_POD_RESET_TIME")).Date;
			if (m_potDay != day)
			{
				m_potDay = day;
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

		/// A job's level up to a colour's opening level (All: HR_COLOR_OPENn) takes that colour, as the client shows
		/// it after a satori or a gacha draw (it sends no colour change for it).
		private void _colourOpened(JobInfo aJob)
		{
			for (int n = 1; n <= 3; n++)
			{
				if (aJob.level == _allValue("HR_COLOR_OPEN" + n))
				{
					aJob.color_no = n;
				}
			}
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

		private UserSimpleInfo _simpleInfo(UserInfo aUser)
		{
			UserSimpleInfo info = new UserSimpleInfo();
			info.user_id = aUser.user_id;
			info.name = aUser.name;
			info.comment = aUser.comment ?? string.Empty;
			info.last_login_date = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			info.job_info = aUser.job_info;
			info.stamina = aUser.stamina;
			info.total_floor_count = m_states[aUser.user_id].TotalFloors;
			return info;
		}

		/// A user's friend code: the user id written out.
		private static string _friendCode(UserInfo aUser)
		{
			return aUser.user_id.ToString();
		}

		private bool _isFriend(long aUserId, long aFriendId)
		{
			return m_friends.Exists(f => f[0] == aUserId && f[1] == aFriendId);
		}

		/// Stamina to a friend: the seconds until the account may send again (NET_SEND_STAMINA_INTERVAL hours after a send); ready when none.
		private UserReceiveStaminaStatus _staminaStatus(long aFriendId)
		{
			DateTime sent;
			UserReceiveStaminaStatus status = new UserReceiveStaminaStatus { user_id = aFriendId };
			if (m_staminaSent.TryGetValue((m_user.user_id, aFriendId), out sent))
			{
				status.stamina_wait_sec = Math.Max(0, (int)(sent.AddHours(_allValue("NET_SEND_STAMINA_INTERVAL")) - DateTime.UtcNow).TotalSeconds);
			}
			status.stamina_ready = status.stamina_wait_sec == 0;
			return status;
		}

		/// A Reward master row (by its id) put in the item box as a message from the game.
		private void _sendReward(string aRewardId)
		{
			string[] reward = _master("Reward", aRewardId);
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

		/// The day's missions (the day of the server's time, JST, as the client reads it): the DailyMission master's rows
		/// (Index, MissionType, TextKey, Param0, Param1, Param2, ClearValue, Counter, RewardId), made at the day's first request.
		private List<DailyMissionInfo> _todayMissions()
		{
			const int DAY = 24 * 60 * 60;
			int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			int today = now - (now + 9 * 60 * 60) % DAY;
			if (!m_dailyMissions.Exists(m => m.mission_date == today))
			{
				m_dailyMissions.RemoveAll(m => m.mission_date <= today - 7 * DAY);
				foreach (string[] row in _master("DailyMission"))
				{
					m_dailyMissions.Add(new DailyMissionInfo { mission_date = today, mission_daily_index = int.Parse(row[0]), mission_type = int.Parse(row[1]), text_key = row[2],
						param0 = int.Parse(row[3]), param1 = int.Parse(row[4]), param2 = int.Parse(row[5]), clear_value = int.Parse(row[6]), mission_reward = _missionReward(row[8]) });
				}
			}
			return m_dailyMissions.FindAll(m => m.mission_date == today);
		}

		/// The day's missions that a request counts (the master's Counter: the request's name, one a request, or a count of a
		/// stage result's daily mission record, by how much it rose since the run's last result), up to their clear value, in the
		/// answer's update_daily_mission; a mission cleared sends its reward (the master's RewardId) to the item box, once.
		private void _countDailyMissions(object aRequest, object aAnswer)
		{
			PropertyInfo update = aAnswer.GetType().GetProperty("update_daily_mission");
			if (update == null)
			{
				return;
			}
			Dictionary<string, int> counts = new Dictionary<string, int> { { aRequest.GetType().Name.Substring("C2S_".Length), 1 } };
			DungeonDailyMissionRecord record = aRequest is C2S_SetStageResult ? ((C2S_SetStageResult)aRequest).daily_mission_record : null;
			foreach (PropertyInfo property in record == null ? new PropertyInfo[0] : typeof(DungeonDailyMissionRecord).GetProperties())
			{
				object value = property.GetValue(record);
				int total = value is List<int> ? ((List<int>)value).Sum() : (int)value;
				int before;
				m_runMissionCounts.TryGetValue(property.Name, out before);
				m_runMissionCounts[property.Name] = total;
				counts[property.Name] = total - before;
			}
			foreach (DailyMissionInfo mission in _todayMissions())
			{
				string[] row = _master("DailyMission", mission.mission_daily_index);
				int add;
				if (row == null || !counts.TryGetValue(row[7], out add) || add <= 0 || mission.after_value >= mission.clear_value)
				{
					continue;
				}
				mission.add_value = Math.Min(add, mission.clear_value - mission.after_value);
				mission.after_value += mission.add_value;
				((List<DailyMissionInfo>)update.GetValue(aAnswer)).Add(mission);
				if (mission.after_value >= mission.clear_value)
				{
					_sendReward(row[8]);
				}
			}
		}

		/// A Reward master row (Id, TypeId: 1 item, 2 gold, 3 gem, 4 stamina, ItemId, ItemCount, GoldCount, GemCount, StaminaCount) as a mission's reward.
		private MissionReward _missionReward(string aRewardId)
		{
			string[] reward = _master("Reward", aRewardId);
			if (reward == null)
			{
				return new MissionReward();
			}
			int[] value = Array.ConvertAll(reward, int.Parse);
			InventoryType[] types = { InventoryType.INVENTORY_TYPE_NONE, InventoryType.INVENTORY_TYPE_ITEM, InventoryType.INVENTORY_TYPE_GOLD, InventoryType.INVENTORY_TYPE_GEM, InventoryType.INVENTORY_TYPE_STAMINA };
			MissionReward mission = new MissionReward { inventory_type = types[value[1]], gold = value[4], gem = value[5], stamina = value[6] };
			if (value[2] != 0)
			{
				mission.item_info = new ItemInfo { item_id = value[2], item_level = 1, count = value[3] };
			}
			return mission;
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
				if (property.PropertyType == typeof(List<JobInfo>) && ((List<JobInfo>)property.GetValue(aAnswer)).Count == 0)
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
				else if (property.PropertyType == typeof(UserAbilityInfo))
				{
					property.SetValue(aAnswer, m_ability);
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
