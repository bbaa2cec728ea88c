/*
 * Abstract recorder component whose methods start and stop recording, mute and unmute, toggle a
 * debug echo mode and enable it, and report its microphone name, whether it is initialized and
 * whether any microphone exists.
 */
namespace Bowser.Voice
{
    /// <summary>A voice recorder and its microphones.</summary>
    public abstract class VoiceRecorder : UnityEngine.MonoBehaviour
    {
        public abstract bool IsRecording();
        public abstract void StartRecording();
        public abstract void StopRecording();
        public abstract void Mute();
        public abstract void UnMute();
        public abstract void SetDebugEchoMode(bool debugEchoModeEnabled);
        public abstract void Enable();
        public abstract string GetMicrophoneDeviceName();
        public abstract bool IsInitialized();
        public abstract bool HasAtLeastOneMicrophone();
    }
}
