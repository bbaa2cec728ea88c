namespace Bowser.Voice
{
    /// <summary>Tells whether someone speaks.</summary>
    public abstract class VoiceView : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Reports the current state only; there is no change notification.
        /// </summary>
        public abstract bool IsSpeaking();
    }
}
