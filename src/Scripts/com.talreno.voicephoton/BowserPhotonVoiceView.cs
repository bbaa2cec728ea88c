using Bowser.Voice;
using Photon.Voice.PUN;
using Photon.Voice.Unity;

/// <summary>
/// Provides a central point for controlling the view operations and properties of a voice view implementation using Photon.
/// </summary>
namespace Bowser.Voice.Photon
{
    /// <summary>
    /// Controls the view operations and properties of a voice view implementation using Photon.
    /// </summary>
    public class BowserPhotonVoiceView : VoiceView
    {
        // The target view
        public PhotonVoiceView photonVoiceView;

        /// <summary>
        /// Reads the Photon view's current speaking flag on each call, so photonVoiceView must be
        /// assigned first.
        /// </summary>
        public override bool IsSpeaking()
        {
            return photonVoiceView.IsSpeaking;
        }
    }
}
