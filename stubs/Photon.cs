// Stand-in for Photon PUN and Voice: no cloud server, no microphone; it keeps what it is told.
using System.Collections;
using UnityEngine;

namespace Photon.Pun
{
    public class AppSettings
    {
        public string AppVersion, FixedRegion;
    }

    public class ServerSettings
    {
        public AppSettings AppSettings = new();
    }

    public static class PhotonNetwork
    {
        public static ServerSettings PhotonServerSettings = new();
        public static bool OfflineMode;
    }
}

namespace Photon.Voice
{
    public record DeviceInfo(string Name)
    {
        public override string ToString()
        {
            return Name;
        }
    }
}

namespace Photon.Voice.Unity
{
    public enum ClientState
    {
        Disconnected, Joined
    }

    public class Room
    {
        public string Name;
    }

    public class LoadBalancingClient
    {
        public Room CurrentRoom;
        public bool IsConnected;
    }

    public class VoiceConnection : MonoBehaviour
    {
        public string RoomName;
        public Pun.AppSettings Settings;
        public ClientState ClientState;
        public LoadBalancingClient Client = new();

        /// <summary>
        /// Joins at once without a server; in Photon Voice, joining completes later over the
        /// network.
        /// </summary>
        public void ConnectAndJoinRoom()
        {
            Client.IsConnected = true;
            Client.CurrentRoom = new Room { Name = RoomName };
            ClientState = ClientState.Joined;
        }

        public void Disconnect()
        {
            Client.IsConnected = false;
            Client.CurrentRoom = null;
            ClientState = ClientState.Disconnected;
        }
    }

    public class Recorder : MonoBehaviour
    {
        public bool IsRecording, TransmitEnabled, DebugEchoMode, IsInitialized;
        public DeviceInfo MicrophoneDevice;
        public IEnumerable MicrophonesEnumerator;

        /// <summary>
        /// Ignores the connection and only sets the flag, unlike Photon Voice, which sets up
        /// transmission through it.
        /// </summary>
        public void Init(VoiceConnection connection)
        {
            IsInitialized = true;
        }
    }
}

namespace Photon.Voice.PUN
{
    public class PhotonVoiceNetwork : Unity.VoiceConnection
    {
    }

    public class PhotonVoiceView : MonoBehaviour
    {
        public bool IsSpeaking;
    }
}
