using Bowser.Voice;
using Photon.Pun;

/// <summary>
/// Provides a central point for controlling the networking operations and properties of a voice networking implementation using Photon.
/// </summary>
namespace Bowser.Voice.Photon
{
    /// <summary>
    /// Controls the networking operations and properties of a voice networking implementation using Photon.
    /// </summary>
    public class BowserPhotonVoiceNetwork : VoiceNetwork
    {
        // The target connection
        public global::Photon.Voice.PUN.PhotonVoiceNetwork photonVoiceNetwork;

        public override string GetStateInfo()
        {
            return photonVoiceNetwork.ClientState.ToString();
        }

        /// <summary>
        /// Always returns a displayable string, never null.
        /// </summary>
        public override string GetCurrentRoomName()
        {
            if (photonVoiceNetwork.Client.CurrentRoom != null)
            {
                return photonVoiceNetwork.Client.CurrentRoom.Name;
            }
            else
            {
                // The literal "None" stands for not being in a room.
                return "None";
            }
        }

        public override void ConnectAndJoinRoom()
        {
            photonVoiceNetwork.ConnectAndJoinRoom();
        }

        public override void Configure(string appVersion, string regionString)
        {
            // Starts from the PUN server settings, then overrides the app version and fixed region
            // before handing them to the voice network.
            var appSettings = PhotonNetwork.PhotonServerSettings.AppSettings;
            appSettings.AppVersion = appVersion;
            appSettings.FixedRegion = regionString;
            photonVoiceNetwork.Settings = appSettings;
        }

        public override void Stop()
        {
            // The disconnect is skipped in PUN offline mode or when the client is not connected,
            // and happens before the object is destroyed.
            if (!PhotonNetwork.OfflineMode && photonVoiceNetwork.Client.IsConnected)
            {
                photonVoiceNetwork.Disconnect();
            }
            if (photonVoiceNetwork != null)
            {
                // Destroying the whole game object removes the voice network component along with
                // it.
                UnityEngine.Object.Destroy(photonVoiceNetwork.gameObject);
            }
        }
    }
}
