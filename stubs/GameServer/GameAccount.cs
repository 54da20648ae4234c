// Stands in for the game's server: the one account it keeps for a run, and the S2C answers built
// from it. A request changes the account (character, bag, warehouse, job, profile) and the next
// answers show the change; every other answer is the blank S2C body with the account's shared parts.
using System;
using System.Collections.Generic;
using System.Reflection;
using Protocol;

namespace StandIn
{
	public class GameAccount
	{
		private const ResultCode RESULT_SUCCESS = (ResultCode)0;
		private const ResultCode RESULT_NOT_EXIST_USER = (ResultCode)10;

		private static readonly Dictionary<PrpgMessageID, PropertyInfo> s_bodyProperty = new Dictionary<PrpgMessageID, PropertyInfo>();

		private readonly string m_assetUrl;
		private UserInfo m_user;
		private readonly List<ItemInfo> m_warehouse = new List<ItemInfo>();
		private readonly List<JobInfo> m_jobs = new List<JobInfo>();
		private string m_authTicket = string.Empty;
		private long m_lastUniqueItemId;

		static GameAccount()
		{
			foreach (PropertyInfo property in typeof(PrpgMessage).GetProperties())
			{
				int id;
				if (property.Name.StartsWith("msg_") && int.TryParse(property.Name.Substring(4), out id))
				{
					s_bodyProperty[(PrpgMessageID)id] = property;
				}
			}
		}

		public GameAccount(string aAssetUrl)
		{
			m_assetUrl = aAssetUrl;
		}

		/// S2C_X (id + 1) for a C2S_X (odd id); null for anything else.
		public PrpgMessage Answer(PrpgMessage aRequest)
		{
			PropertyInfo requestProperty;
			PropertyInfo answerProperty;
			if ((int)aRequest.msg_id % 2 == 0
				|| !s_bodyProperty.TryGetValue(aRequest.msg_id, out requestProperty)
				|| !s_bodyProperty.TryGetValue(aRequest.msg_id + 1, out answerProperty))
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

		/// What a request changes in the account.
		private ResultCode _apply(object aRequest, object aAnswer)
		{
			if (aRequest is C2S_Login)
			{
				m_authTicket = Guid.NewGuid().ToString("N");
				return m_user == null ? RESULT_NOT_EXIST_USER : RESULT_SUCCESS;
			}
			if (aRequest is C2S_CreateChara)
			{
				C2S_CreateChara create = (C2S_CreateChara)aRequest;
				m_user = new UserInfo();
				m_user.user_id = 1;
				m_user.name = create.user_name;
				m_user.level = 1;
				m_user.job_info = new JobInfo();
				m_user.job_info.gender_type = create.gender_type;
				m_user.job_info.level = 1;
				m_jobs.Add(m_user.job_info);
				return RESULT_SUCCESS;
			}
			if (m_user == null)
			{
				return RESULT_SUCCESS;
			}
			if (aRequest is C2S_BuyUserItem)
			{
				ItemInfo item = ((C2S_BuyUserItem)aRequest).item_info;
				item.unique_item_id = ++m_lastUniqueItemId;
				m_user.bag_item_list.Add(item);
				((S2C_BuyUserItem)aAnswer).item_info = item;
			}
			else if (aRequest is C2S_SaleUserItem)
			{
				_move(((C2S_SaleUserItem)aRequest).item_info, m_user.bag_item_list, null);
			}
			else if (aRequest is C2S_UpdateUserItem)
			{
				C2S_UpdateUserItem update = (C2S_UpdateUserItem)aRequest;
				foreach (ItemInfo item in update.add_item_info)
				{
					item.unique_item_id = ++m_lastUniqueItemId;
				}
				_move(update.add_item_info, null, m_user.bag_item_list);
				_move(update.del_item_info, m_user.bag_item_list, null);
			}
			else if (aRequest is C2S_ChangeUserItemBag)
			{
				C2S_ChangeUserItemBag change = (C2S_ChangeUserItemBag)aRequest;
				_move(change.add_item, m_warehouse, m_user.bag_item_list);
				_move(change.remove_item, m_user.bag_item_list, m_warehouse);
			}
			else if (aRequest is C2S_ChangeUserWarehouse)
			{
				C2S_ChangeUserWarehouse change = (C2S_ChangeUserWarehouse)aRequest;
				List<ItemInfo> items = new List<ItemInfo> { change.item_info };
				_move(items, change.is_get ? m_warehouse : m_user.bag_item_list, change.is_get ? m_user.bag_item_list : m_warehouse);
			}
			else if (aRequest is C2S_GetUserItemInfo)
			{
				((S2C_GetUserItemInfo)aAnswer).item_info.AddRange(((C2S_GetUserItemInfo)aRequest).in_bag ? m_user.bag_item_list : m_warehouse);
			}
			else if (aRequest is C2S_ChangeJob)
			{
				int jobId = ((C2S_ChangeJob)aRequest).job_id;
				JobInfo job = m_jobs.Find(j => j.job_id == jobId);
				if (job == null)
				{
					job = new JobInfo();
					job.job_id = jobId;
					job.gender_type = m_user.job_info.gender_type;
					job.level = 1;
					m_jobs.Add(job);
				}
				m_user.job_info = job;
			}
			else if (aRequest is C2S_ChangeUserProfile)
			{
				m_user.user_comment = ((C2S_ChangeUserProfile)aRequest).user_comment;
			}
			return RESULT_SUCCESS;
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

		/// The parts every answer shares with the account: its user info, jobs, ids, ticket, time, asset address.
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
