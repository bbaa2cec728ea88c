/*
 * Abstract component that initializes a given VoiceRecorder through Init.
 */
namespace Bowser.Voice
{
    /// <summary>Initializes a voice recorder.</summary>
    public abstract class VoiceRecorderInitializer : UnityEngine.MonoBehaviour
    {
        public abstract void Init(VoiceRecorder voiceRecorder);
    }
}
