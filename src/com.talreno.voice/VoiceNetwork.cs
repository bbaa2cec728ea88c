/*
 * Abstract voice network component: set app version and region, then connect and join a room,
 * query its state and room name, or stop.
 */
namespace Bowser.Voice
{
    /// <summary>A voice network that joins a room.</summary>
    public abstract class VoiceNetwork : UnityEngine.MonoBehaviour
    {
        public abstract string GetStateInfo();
        public abstract string GetCurrentRoomName();
        public abstract void ConnectAndJoinRoom();
        public abstract void Configure(string appVersion, string regionString);
        public abstract void Stop();
    }
}
