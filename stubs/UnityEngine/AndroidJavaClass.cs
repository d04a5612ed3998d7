// Stand-in for Unity's AndroidJavaClass: a Java class, loaded by the JDK on this machine
// (AndroidJavaObject.cs says how); a class that is not there throws AndroidJavaException.
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            handle = Send("class", className, "");
        }
    }
}
