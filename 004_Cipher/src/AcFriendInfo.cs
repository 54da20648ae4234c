/*
 * Fills a friend or user profile panel from a server UserSimpleInfo record. It sets the avatar,
 * name, social network name, job, last-login text, floor count and equipped weapon. Job details
 * come from the hero job master data. The social name is resolved asynchronously through
 * AcFacebookManager, and the weapon is handed to an AcFriendInfoItemInfo as an AcItemOwn.
 */
using UnityEngine;

/// <summary>
/// ユーザー情報・フレンド情報UI.
/// </summary>
public class AcFriendInfo : MonoBehaviour
{
    /// <summary>
    /// Avatar icon component; it is optional, since it is only used when assigned.
    /// </summary>
    [SerializeField]
    private AcUserAvatarIcon m_avatarIcon;

    /// <summary>ユーザーアイコン.</summary>
    [SerializeField]
    private UISprite m_spriteAvatar = null;

    /// <summary>ユーザー名.</summary>
    [SerializeField]
    private UILabel m_labelName = null;

    /// <summary>FBのユーザー名.</summary>
    [SerializeField]
    private UILabel m_labelSnsName = null;

    /// <summary>ジョブ名.</summary>
    [SerializeField]
    private UILabel m_labelJob = null;

    [SerializeField]
    private UISprite m_spriteJobRare = null;

    /// <summary>
    /// Shows the coarse time since the user's last login.
    /// </summary>
    [SerializeField]
    private UILabel m_labelLastLoginTime = null;

    /// <summary>最高到達階層.</summary>
    [SerializeField]
    private UILabel m_labelTotalFloorParam = null;

    /// <summary>装備武器情報.</summary>
    [SerializeField]
    private AcFriendInfoItemInfo m_weaponInfo = null;

    /// <summary>
    /// ユーザー情報をセットする.
    /// </summary>
    public void SetInfo(Protocol.UserSimpleInfo aInfo)
    {
        // A null info leaves every widget showing whatever it held before.
        if(aInfo == null)
        {
            return;
        }

        // 職アイコン設定
        if(m_avatarIcon != null && aInfo.job_info != null)
        {
            // Skipped when the avatar icon or job_info is missing, so the icon keeps its previous
            // look.
            m_avatarIcon.SetInfo((uint)aInfo.job_info.job_id, aInfo.job_info.gender_type, aInfo.job_info.color_no, aInfo.facebook_id);
        }

        // プレイヤー名設定.
        m_labelName.text = aInfo.name;

        // FBユーザー解決.
        if (aInfo.facebook_id != 0L)
        {
            // ちらつき防止のため強制OFF.
            m_labelSnsName.gameObject.SetActive(false);

            // The name arrives in a callback; if it is null or empty, the label stays hidden from
            // the line above.
            SingletonDontDestroyGameObject<AcFacebookManager>.Instance.RequestSNSName(aInfo.facebook_id, (id, name) =>
            {
                if (!string.IsNullOrEmpty(name))
                {
                    m_labelSnsName.gameObject.SetActive(true);
                    m_labelSnsName.text = name;
                }
            });
        }
        else
        {
            // FBと紐付いていない.
            m_labelSnsName.gameObject.SetActive(true);
            // With no linked social account, the label shows a fixed localized text instead of a
            // name.
            m_labelSnsName.text = AcGameUtility.ConvertText("TX_FRIEND_NO_FACEBOOK");
        }

        // マスターデータの取得.
        if (aInfo.job_info != null)
        {
            // If the job id has no master record, the job sprite and job label keep their earlier
            // values.
            AcMasterDataHeroJobRecord jobRecord = AcMasterDataHeroJob.GetRecord((uint)aInfo.job_info.job_id);
            if(jobRecord != null)
            {
                // Job Icon
                m_spriteAvatar.spriteName = jobRecord.GetIconName(aInfo.job_info.gender_type, aInfo.job_info.color_no);

                // Job Name.
                string jobName = AcGameUtility.ConvertText(jobRecord.NameKey);
                // Fills the job format with the localized job name and the level as a string.
                m_labelJob.text = AcGameUtility.ConvertText("TX_FRIEND_JOB", "job", jobName, "level", aInfo.job_info.level.ToString());
            }
        }

        // 最終ログイン日時.
        System.DateTime loginTime = AcGameUtility.ConvertServerTime(aInfo.last_login_date);
        // Elapsed time since the last login, measured against UTC now.
        System.TimeSpan diffSpan = System.DateTime.UtcNow - loginTime;

        string loginSpanText = string.Empty;
        // The first matching bucket wins. For example, 95 days gives "3" months, 45 days gives "1"
        // month, exactly 30 days gives "1" week, 3 days gives "3" days, 0 days and 15 hours gives
        // "12" hours, 0 days and 5 hours gives "5" hours, and under one hour gives the now text.
        if (diffSpan.Days >= 90)
        {
            // 3ヶ月以上.
            loginSpanText = AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_MON", "time", "3");
        }
        else if (diffSpan.Days > 30)
        {
            // 1ヶ月以上.
            loginSpanText = AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_MON", "time", "1");
        }
        else if (diffSpan.Days > 6)
        {
            // 1週間以上.
            loginSpanText = AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_WEEK", "time", "1");
        }
        else if (diffSpan.Days > 0)
        {
            // 日数表示.
            loginSpanText = AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_DAY", "time", diffSpan.Days.ToString());
        }
        else if (diffSpan.Hours > 12)
        {
            // 12H以上.
            loginSpanText = AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_HOUR", "time", "12");
        }
        else if (diffSpan.Hours > 0)
        {
            // 時間表示.
            loginSpanText = AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_HOUR", "time", diffSpan.Hours.ToString());
        }
        else
        {
            // ログイン中
            loginSpanText = AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN_NOW");
        }
        // Wraps the bucket text in the outer last-login format.
        m_labelLastLoginTime.text = AcGameUtility.ConvertText("TX_FRIEND_LASTLOGIN", "time", loginSpanText);

        // 踏破階数.
        int maxValue = Singleton<AcMasterDataAll>.Instance.GetValue("MP_TOTAL_CLEAR_MAX");
        // Keeps the shown count between 0 and the master-data cap. For example, with a cap of 500
        // a count of 650 shows 500 and a count of -3 shows 0.
        int totalFloorCount = Mathf.Clamp(aInfo.total_floor_count, 0, maxValue);
        m_labelTotalFloorParam.text = AcGameUtility.ConvertText("TX_FRIEND_TOTAL_CLEAR", "score", totalFloorCount.ToString());

        // プレイヤー武器情報.
        Protocol.ItemInfo server_weapon = aInfo.weapon_info;
        if (server_weapon != null)
        {
            // Converts the wire item into an AcItemOwn so the item view can read its master record
            // and level.
            AcItemOwn treasure = AcGameUtility.ConvertItemInfoToItemOwn(server_weapon);
            m_weaponInfo.SetInfo(treasure);
        }
        else
        {
            // Passing null makes the item view show its empty state.
            m_weaponInfo.SetInfo(null);
        }
    }
}
