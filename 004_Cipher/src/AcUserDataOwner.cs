#region Class

#region Namespace


#endregion

/// <summary>
/// ユーザーデータオーナー.
/// </summary>
public class AcUserDataOwner : SingletonDontDestroyGameObject<AcUserDataOwner>
{
	#region Member

	#endregion

	#region Public method

	#endregion

	#region Private & Protected method

	#endregion
}
#endregion
