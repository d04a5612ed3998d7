// Unity namespaces that the code names in `using` lines without using anything from them
// (UnityEngine.Assertions, Serialization, SocialPlatforms, Scripting.APIUpdating). A namespace exists
// only through a type in it, so each holds one of Unity's own, unused here.
namespace UnityEngine.Assertions { public static class Assert { } }
namespace UnityEngine.Serialization { public class FormerlySerializedAsAttribute : System.Attribute { public FormerlySerializedAsAttribute(string oldName) { } } }
namespace UnityEngine.SocialPlatforms { public interface ISocialPlatform { } }
namespace UnityEngine.Scripting.APIUpdating { public class MovedFromAttribute : System.Attribute { public MovedFromAttribute(string sourceNamespace) { } } }
