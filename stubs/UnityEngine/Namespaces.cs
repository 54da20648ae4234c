// Stand-in for the Unity engine: the namespaces UnityEngine.Events and UnityEngine.SocialPlatforms, which files name
// in a using directive; one small type each so that the namespace exists.
namespace UnityEngine.Events {
	public delegate void UnityAction();
}
namespace UnityEngine.SocialPlatforms {
	public enum UserScope { Global, FriendsOnly }
}
