/*
 * Defines protobuf-net message contracts for friend features. Most are pairs of a client-to-server
 * (C2S_) request and a server-to-client (S2C_) reply, plus a reply carrying gold, gem and item
 * data at the top. Each class maps its properties to numbered protobuf fields through ProtoMember
 * attributes, and the contract name and field numbers are what the other side must match, not the
 * C# member names. Required fields are always written. Optional fields with a DefaultValue are
 * skipped while they hold that default, so a reader sees the default either way. Repeated fields
 * are get-only lists built at construction, so callers and the deserializer add entries to the
 * existing list instead of assigning one. Every class keeps an extension object so that fields it
 * does not declare survive a read-then-write round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Protocol
{

	/// <summary>
	/// 購入済みアイテムを売る
	/// </summary>
	[Serializable, ProtoContract(Name = @"S2C_SaleUserItem")]
	public class S2C_SaleUserItem : IExtensible
	{

		/// <summary>
		/// gold is required, so it is written even when it is zero, and a reader always gets an
		/// explicit value for tag 1.
		/// </summary>
		private int _gold;
		[ProtoMember(1, IsRequired = true, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		/// <summary>
		/// The list is readonly and created up front, so item_info is never null on a new instance.
		/// protobuf-net adds decoded ItemInfo entries into this same list, and an empty list puts
		/// nothing on the wire.
		/// </summary>
		private readonly List<global::Protocol.ItemInfo> _item_info = new List<global::Protocol.ItemInfo>();
		[ProtoMember(2, Name = @"item_info", DataFormat = DataFormat.Default)]
		public List<global::Protocol.ItemInfo> item_info
		{
			get { return _item_info; }
		}

		/// <summary>
		/// gem is optional with a default of 0, so a zero is left off the wire. A receiver cannot
		/// tell an explicit 0 from an absent field, because both read back as 0.
		/// </summary>
		private int _gem = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gem
		{
			get { return _gem; }
			set { _gem = value; }
		}

		/// <summary>
		/// gold_art uses tag 4 and follows the same rule as gem: it is omitted while it is 0.
		/// </summary>
		private int _gold_art = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gold_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gold_art
		{
			get { return _gold_art; }
			set { _gold_art = value; }
		}

		/// <summary>
		/// gem_art uses tag 5 and is omitted when it is 0, like the other optional counters in this
		/// message.
		/// </summary>
		private int _gem_art = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"gem_art", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gem_art
		{
			get { return _gem_art; }
			set { _gem_art = value; }
		}
		/// <summary>
		/// Holds any wire fields whose tags this class does not declare, so they can be written
		/// back out unchanged. Extensible.GetExtensionObject creates it lazily, and only when
		/// createIfMissing is true, so a message with no unknown fields never allocates one.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so protobuf-net reaches it through
		/// IExtensible and it is not a public member of the class itself.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// facebookのuserIDを設定
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_EntryFacebookId")]
	public class C2S_EntryFacebookId : IExtensible
	{

		/// <summary>
		/// user_id is a required long encoded as a plain varint. A negative value still
		/// round-trips, but it takes ten bytes on the wire.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		/// <summary>
		/// facebook_id is also required, so a zero id is sent explicitly rather than dropped.
		/// </summary>
		private long _facebook_id;
		[ProtoMember(2, IsRequired = true, Name = @"facebook_id", DataFormat = DataFormat.TwosComplement)]
		public long facebook_id
		{
			get { return _facebook_id; }
			set { _facebook_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This reply declares no fields. Its encoded body is empty unless unknown fields were captured
	/// in its extension object during an earlier read.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S2C_EntryFacebookId")]
	public class S2C_EntryFacebookId : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// facebookのuserIDを解除
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_RemoveFacebookId")]
	public class C2S_RemoveFacebookId : IExtensible
	{

		/// <summary>
		/// The request declares only user_id. No facebook id field is part of this contract.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Like S2C_EntryFacebookId, this reply declares no fields, so a decoded instance holds nothing
	/// beyond possible extension data.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S2C_RemoveFacebookId")]
	public class S2C_RemoveFacebookId : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// facebookから送られてきたフレンドIDを設定する
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_UpdateUserFacebookFriend")]
	public class C2S_UpdateUserFacebookFriend : IExtensible
	{

		/// <summary>
		/// user_id is required and is sent even when it is zero.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		/// <summary>
		/// A repeated int64 with no IsPacked setting, so each id is written as its own tagged
		/// varint. An empty list sends nothing, and decoding appends into this existing list.
		/// </summary>
		private readonly List<long> _facebook_id = new List<long>();
		[ProtoMember(2, Name = @"facebook_id", DataFormat = DataFormat.TwosComplement)]
		public List<long> facebook_id
		{
			get { return _facebook_id; }
		}

		/// <summary>
		/// list_no is optional with a default of 0. When it is 0 the field is omitted, and the
		/// receiver reads 0 in both cases.
		/// </summary>
		private int _list_no = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"list_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int list_no
		{
			get { return _list_no; }
			set { _list_no = value; }
		}

		/// <summary>
		/// is_last is optional with a default of false and is encoded as a 0/1 varint. A false
		/// value is not transmitted.
		/// </summary>
		private bool _is_last = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_last", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_last
		{
			get { return _is_last; }
			set { _is_last = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This reply declares no data fields. Only extension data can appear in a decoded instance.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S2C_UpdateUserFacebookFriend")]
	public class S2C_UpdateUserFacebookFriend : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// facebookの知り合いのIDを送ると、その中から未登録のユーザーを返す
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_GetUserFacebookNotFriend")]
	public class C2S_GetUserFacebookNotFriend : IExtensible
	{

		/// <summary>
		/// Here facebook_id is tag 1, while in C2S_UpdateUserFacebookFriend the same name is tag 2.
		/// Each contract's numbers are independent and must match that message's own peer
		/// definition.
		/// </summary>
		private readonly List<long> _facebook_id = new List<long>();
		[ProtoMember(1, Name = @"facebook_id", DataFormat = DataFormat.TwosComplement)]
		public List<long> facebook_id
		{
			get { return _facebook_id; }
		}

		/// <summary>
		/// all is required, so false is written explicitly instead of being omitted like the
		/// optional bools elsewhere in this file.
		/// </summary>
		private bool _all;
		[ProtoMember(2, IsRequired = true, Name = @"all", DataFormat = DataFormat.Default)]
		public bool all
		{
			get { return _all; }
			set { _all = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_GetUserFacebookNotFriend")]
	public class S2C_GetUserFacebookNotFriend : IExtensible
	{

		/// <summary>
		/// A repeated embedded message: each UserSimpleInfo is written length-prefixed under tag 1.
		/// The readonly list is never null and starts empty.
		/// </summary>
		private readonly List<UserSimpleInfo> _user_simple_info = new List<UserSimpleInfo>();
		[ProtoMember(1, Name = @"user_simple_info", DataFormat = DataFormat.Default)]
		public List<UserSimpleInfo> user_simple_info
		{
			get { return _user_simple_info; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// フレンド一覧情報を取得
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_GetUserFriendList")]
	public class C2S_GetUserFriendList : IExtensible
	{

		/// <summary>
		/// user_id is required and is the only field in this request.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_GetUserFriendList")]
	public class S2C_GetUserFriendList : IExtensible
	{

		/// <summary>
		/// A repeated LinkUserInfo under tag 1. Decoding adds entries to this list, so reusing an
		/// instance for a second read accumulates entries from both reads.
		/// </summary>
		private readonly List<LinkUserInfo> _user_info = new List<LinkUserInfo>();
		[ProtoMember(1, Name = @"user_info", DataFormat = DataFormat.Default)]
		public List<LinkUserInfo> user_info
		{
			get { return _user_info; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// フレンドを一覧から削除
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_RemoveUserFriendList")]
	public class C2S_RemoveUserFriendList : IExtensible
	{

		/// <summary>
		/// user_id is required, so it is always written under tag 1.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		/// <summary>
		/// target_user_id is required and sits at tag 2, beside user_id. Both are sent even when
		/// zero.
		/// </summary>
		private long _target_user_id;
		[ProtoMember(2, IsRequired = true, Name = @"target_user_id", DataFormat = DataFormat.TwosComplement)]
		public long target_user_id
		{
			get { return _target_user_id; }
			set { _target_user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_RemoveUserFriendList")]
	public class S2C_RemoveUserFriendList : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 手動でフレンド申請を送る
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_ApplyFriendManual")]
	public class C2S_ApplyFriendManual : IExtensible
	{

		/// <summary>
		/// user_id is required, like target_user_id and comment below, so all three fields in this
		/// request are always expected on the wire.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		private long _target_user_id;
		[ProtoMember(2, IsRequired = true, Name = @"target_user_id", DataFormat = DataFormat.TwosComplement)]
		public long target_user_id
		{
			get { return _target_user_id; }
			set { _target_user_id = value; }
		}

		/// <summary>
		/// comment is required but has no initializer, so it is null in a freshly constructed
		/// instance. Compare friend_code in C2S_SearchUserData, which starts from string.Empty.
		/// </summary>
		private string _comment;
		[ProtoMember(3, IsRequired = true, Name = @"comment", DataFormat = DataFormat.Default)]
		public string comment
		{
			get { return _comment; }
			set { _comment = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_ApplyFriendManual")]
	public class S2C_ApplyFriendManual : IExtensible
	{

		/// <summary>
		/// friend_count and apply_count are both required ints. This reply has the same shape and
		/// tags as S2C_AgreeFriendManual.
		/// </summary>
		private int _friend_count;
		[ProtoMember(1, IsRequired = true, Name = @"friend_count", DataFormat = DataFormat.TwosComplement)]
		public int friend_count
		{
			get { return _friend_count; }
			set { _friend_count = value; }
		}

		/// <summary>
		/// apply_count is required, so a zero count is still transmitted under tag 2.
		/// </summary>
		private int _apply_count;
		[ProtoMember(2, IsRequired = true, Name = @"apply_count", DataFormat = DataFormat.TwosComplement)]
		public int apply_count
		{
			get { return _apply_count; }
			set { _apply_count = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 申請中の人一覧を取得
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_GetFriendApplication")]
	public class C2S_GetFriendApplication : IExtensible
	{

		/// <summary>
		/// user_id is the only required field here. The remaining three are optional.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		/// <summary>
		/// is_recipient is optional with a default of false. A false value is not sent, and the
		/// receiver reads false either way.
		/// </summary>
		private bool _is_recipient = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_recipient", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_recipient
		{
			get { return _is_recipient; }
			set { _is_recipient = value; }
		}

		/// <summary>
		/// limit is optional with a default of 0, so a limit of 0 is not transmitted and reads back
		/// as 0.
		/// </summary>
		private int _limit = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int limit
		{
			get { return _limit; }
			set { _limit = value; }
		}

		/// <summary>
		/// offset is optional with a default of 0. For example, a first request with offset 0 and
		/// limit 20 puts only tags 1 and 3 on the wire.
		/// </summary>
		private int _offset = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int offset
		{
			get { return _offset; }
			set { _offset = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_GetFriendApplication")]
	public class S2C_GetFriendApplication : IExtensible
	{

		/// <summary>
		/// A repeated UserApplication under tag 1. The readonly list is filled in place on decode.
		/// </summary>
		private readonly List<UserApplication> _user_application = new List<UserApplication>();
		[ProtoMember(1, Name = @"user_application", DataFormat = DataFormat.Default)]
		public List<UserApplication> user_application
		{
			get { return _user_application; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// フレンド申請のOK/NGを送る
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_AgreeFriendManual")]
	public class C2S_AgreeFriendManual : IExtensible
	{

		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		private long _target_user_id;
		[ProtoMember(2, IsRequired = true, Name = @"target_user_id", DataFormat = DataFormat.TwosComplement)]
		public long target_user_id
		{
			get { return _target_user_id; }
			set { _target_user_id = value; }
		}

		/// <summary>
		/// is_agree is required, so a false answer is written explicitly rather than omitted.
		/// </summary>
		private bool _is_agree;
		[ProtoMember(3, IsRequired = true, Name = @"is_agree", DataFormat = DataFormat.Default)]
		public bool is_agree
		{
			get { return _is_agree; }
			set { _is_agree = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_AgreeFriendManual")]
	public class S2C_AgreeFriendManual : IExtensible
	{

		/// <summary>
		/// friend_count is a required int at tag 1, mirroring S2C_ApplyFriendManual.
		/// </summary>
		private int _friend_count;
		[ProtoMember(1, IsRequired = true, Name = @"friend_count", DataFormat = DataFormat.TwosComplement)]
		public int friend_count
		{
			get { return _friend_count; }
			set { _friend_count = value; }
		}

		private int _apply_count;
		[ProtoMember(2, IsRequired = true, Name = @"apply_count", DataFormat = DataFormat.TwosComplement)]
		public int apply_count
		{
			get { return _apply_count; }
			set { _apply_count = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// マップに同じステージの人一覧を取得
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_GetInterestsStageStatus")]
	public class C2S_GetInterestsStageStatus : IExtensible
	{

		/// <summary>
		/// user_id and map_id are the required fields of this request.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		/// <summary>
		/// map_id is a required int at tag 2 and is sent even when it is 0.
		/// </summary>
		private int _map_id;
		[ProtoMember(2, IsRequired = true, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
		public int map_id
		{
			get { return _map_id; }
			set { _map_id = value; }
		}

		/// <summary>
		/// limit uses tag 4, and no tag 3 is declared in this class. If a peer sends tag 3,
		/// protobuf-net keeps it in the extension object instead of mapping it to a property.
		/// </summary>
		private int _limit = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int limit
		{
			get { return _limit; }
			set { _limit = value; }
		}

		/// <summary>
		/// offset uses tag 5 and is omitted when it is 0, matching limit.
		/// </summary>
		private int _offset = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int offset
		{
			get { return _offset; }
			set { _offset = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_GetInterestsStageStatus")]
	public class S2C_GetInterestsStageStatus : IExtensible
	{

		/// <summary>
		/// A repeated UserSimpleInfo under tag 1. It starts empty and is never null.
		/// </summary>
		private readonly List<UserSimpleInfo> _user_simple_info = new List<UserSimpleInfo>();
		[ProtoMember(1, Name = @"user_simple_info", DataFormat = DataFormat.Default)]
		public List<UserSimpleInfo> user_simple_info
		{
			get { return _user_simple_info; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 新しくタッグを組める人一覧を取得
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_GetPartnershipCandidateList")]
	public class C2S_GetPartnershipCandidateList : IExtensible
	{

		/// <summary>
		/// user_id is required at tag 1.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		/// <summary>
		/// list_count is a required int, so a value of 0 is transmitted explicitly.
		/// </summary>
		private int _list_count;
		[ProtoMember(2, IsRequired = true, Name = @"list_count", DataFormat = DataFormat.TwosComplement)]
		public int list_count
		{
			get { return _list_count; }
			set { _list_count = value; }
		}

		/// <summary>
		/// The PartnerSelectType enum is encoded as a varint of its numeric value. Changing a
		/// member's number changes what goes on the wire and what an existing peer decodes.
		/// </summary>
		private PartnerSelectType _select_type;
		[ProtoMember(3, IsRequired = true, Name = @"select_type", DataFormat = DataFormat.TwosComplement)]
		public PartnerSelectType select_type
		{
			get { return _select_type; }
			set { _select_type = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_GetPartnershipCandidateList")]
	public class S2C_GetPartnershipCandidateList : IExtensible
	{

		/// <summary>
		/// A repeated UserSimpleInfo under tag 1, filled in place on decode.
		/// </summary>
		private readonly List<UserSimpleInfo> _user_simple_info = new List<UserSimpleInfo>();
		[ProtoMember(1, Name = @"user_simple_info", DataFormat = DataFormat.Default)]
		public List<UserSimpleInfo> user_simple_info
		{
			get { return _user_simple_info; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// フレンドを探す
	/// facebook_id、フレンドコード
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_SearchUserData")]
	public class C2S_SearchUserData : IExtensible
	{

		/// <summary>
		/// user_id and search_type are required. facebook_id and friend_code are optional alongside
		/// them.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		/// <summary>
		/// search_type is a required enum, written as the varint of its numeric value even when
		/// that value is 0.
		/// </summary>
		private UserSearchType _search_type;
		[ProtoMember(2, IsRequired = true, Name = @"search_type", DataFormat = DataFormat.TwosComplement)]
		public UserSearchType search_type
		{
			get { return _search_type; }
			set { _search_type = value; }
		}

		/// <summary>
		/// facebook_id is optional with a default of 0, so a 0 is omitted and reads back as 0.
		/// </summary>
		private long _facebook_id = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"facebook_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long facebook_id
		{
			get { return _facebook_id; }
			set { _facebook_id = value; }
		}

		/// <summary>
		/// Initialized to string.Empty to match its DefaultValue(""). An untouched instance
		/// therefore omits the field and reads back as an empty string rather than null.
		/// </summary>
		private string _friend_code = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"friend_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string friend_code
		{
			get { return _friend_code; }
			set { _friend_code = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_SearchUserData")]
	public class S2C_SearchUserData : IExtensible
	{

		/// <summary>
		/// A repeated UserSimpleInfo under tag 1, appended in place during decoding.
		/// </summary>
		private readonly List<UserSimpleInfo> _user_simple_info = new List<UserSimpleInfo>();
		[ProtoMember(1, Name = @"user_simple_info", DataFormat = DataFormat.Default)]
		public List<UserSimpleInfo> user_simple_info
		{
			get { return _user_simple_info; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// フレンドブロックリストを要求
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_GetUserBlockList")]
	public class C2S_GetUserBlockList : IExtensible
	{

		/// <summary>
		/// user_id is required and is the only declared field of this request.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S2C_GetUserBlockList")]
	public class S2C_GetUserBlockList : IExtensible
	{

		/// <summary>
		/// The property is named simple_user_info here, while the other replies use
		/// user_simple_info. Only tag 1 and the Name value affect the wire.
		/// </summary>
		private readonly List<UserSimpleInfo> _simple_user_info = new List<UserSimpleInfo>();
		[ProtoMember(1, Name = @"simple_user_info", DataFormat = DataFormat.Default)]
		public List<UserSimpleInfo> simple_user_info
		{
			get { return _simple_user_info; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// フレンドブロックリストを登録する
	/// </summary>
	[Serializable, ProtoContract(Name = @"C2S_CreateUserBlockList")]
	public class C2S_CreateUserBlockList : IExtensible
	{

		/// <summary>
		/// user_id is required at tag 1.
		/// </summary>
		private long _user_id;
		[ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		public long user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}

		/// <summary>
		/// target_user_id is required at tag 2, in the same layout as C2S_RemoveUserFriendList.
		/// </summary>
		private long _target_user_id;
		[ProtoMember(2, IsRequired = true, Name = @"target_user_id", DataFormat = DataFormat.TwosComplement)]
		public long target_user_id
		{
			get { return _target_user_id; }
			set { _target_user_id = value; }
		}
		/// <summary>
		/// The extension object keeps any undeclared fields so they are written back out if the
		/// message is re-serialized.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
