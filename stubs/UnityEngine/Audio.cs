// Stands in for Unity's UnityEngine.AudioSource, AudioListener, Animator, AnimatorStateInfo and
// StateMachineBehaviour. Headless: no sound is heard and no pose is drawn, but a source plays for its
// clip's length and an animator state runs for its length (1 s, Unity's length of a state without a
// clip, as placeholder controllers have none).
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        float started = -1, pausedAt = -1;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }
        public bool isPlaying =>
            started >= 0 && pausedAt < 0 && clip != null && (loop || Time.unscaledTime - started < clip.length);
        public void Play() { started = Time.unscaledTime; pausedAt = -1; }
        public void Stop() { started = -1; pausedAt = -1; }
        public void Pause() { if (isPlaying) pausedAt = Time.unscaledTime; }
    }

    public class AudioListener : Behaviour { }

    public struct AnimatorStateInfo
    {
        internal string name;
        public float normalizedTime { get; internal set; }
        public float length => 1;
        public bool IsName(string stateName) => name == stateName;
    }

    public class Animator : Behaviour
    {
        string state = "";
        float enteredAt;
        readonly System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
        public float speed { get; set; } = 1;
        public void Play(string stateName) { state = stateName; enteredAt = Time.time; }
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { name = state, normalizedTime = (Time.time - enteredAt) * speed };
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
}
