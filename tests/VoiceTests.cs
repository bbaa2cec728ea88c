/*
 * Drives the Photon-backed voice wrappers against the stubs and checks the Photon fields they
 * change. xUnit builds a new instance for each test, so each test gets its own scene with the
 * network bound to a PhotonVoiceNetwork and the recorder bound to a Photon Recorder. The tests
 * expect that joining copies the configured version and region, and that Stop disconnects unless
 * offline and destroys the connection. They also expect that only Photon recorders can be
 * initialized, and that microphones are found through either a Devices property or a plain
 * enumerable.
 */
using Bowser.Voice;
using Bowser.Voice.Photon;
using NSubstitute;
using Photon.Pun;
using Photon.Voice;
using Photon.Voice.PUN;
using Photon.Voice.Unity;
using UnityEngine;
using Xunit;

public class VoiceTests
{
    readonly GameObject scene = new();
    readonly PhotonVoiceNetwork connection;
    readonly BowserPhotonVoiceNetwork network;
    readonly BowserPhotonVoiceRecorder recorder;
    readonly Recorder photon;

    public VoiceTests()
    {
        network = scene.AddComponent<BowserPhotonVoiceNetwork>();
        network.photonVoiceNetwork = connection = scene.AddComponent<PhotonVoiceNetwork>();
        recorder = scene.AddComponent<BowserPhotonVoiceRecorder>();
        recorder.photonRecorder = photon = scene.AddComponent<Recorder>();
    }

    [Fact]
    public void JoinsTheConfiguredRoom()
    {
        connection.RoomName = "lobby";
        network.Configure("1.0", "eu");
        // Before any join, the expected room name is the text None, not null or empty.
        Assert.Equal("None", network.GetCurrentRoomName());
        network.ConnectAndJoinRoom();
        // One joined string checks all four values at once, so a failure shows them side by side;
        // Joined is the stub's ClientState name.
        Assert.Equal("1.0 eu Joined lobby", $"{connection.Settings.AppVersion} {connection.Settings.FixedRegion} {network.GetStateInfo()} {network.GetCurrentRoomName()}");
    }

    [Theory, InlineData(false), InlineData(true)]
    public void StopDisconnectsUnlessOfflineAndDestroys(bool offline)
    {
        network.ConnectAndJoinRoom();
        PhotonNetwork.OfflineMode = offline;
        network.Stop();
        // OfflineMode is static and shared by every test, so it is reset before the assertion can
        // fail and leave it set.
        PhotonNetwork.OfflineMode = false;
        // The connection's gameObject compares equal to null once destroyed, through the stub's ==
        // operator; the client stays connected only in offline mode.
        Assert.True(connection.Client.IsConnected == offline && connection.gameObject == null);
    }

    [Fact]
    public void InitialisesOnlyPhotonRecorders()
    {
        var initializer = scene.AddComponent<BowserPhotonVoiceRecorderInitializer>();
        initializer.voiceConnection = connection;
        initializer.Init(recorder);
        Assert.True(recorder.IsInitialized());
        // A substitute is a VoiceRecorder but not a BowserPhotonVoiceRecorder, so Init is expected
        // to throw, naming the type it needs.
        Assert.Contains(nameof(BowserPhotonVoiceRecorder), Assert.Throws<InvalidCastException>(() => initializer.Init(Substitute.For<VoiceRecorder>())).Message);
    }

    [Fact]
    public void RecordsMutesAndEchoes()
    {
        recorder.Enable();
        recorder.StartRecording();
        recorder.Mute();
        recorder.SetDebugEchoMode(true);
        Assert.True(photon.enabled && recorder.IsRecording() && !photon.TransmitEnabled && photon.DebugEchoMode);
        recorder.StopRecording();
        recorder.UnMute();
        Assert.False(recorder.IsRecording() || !photon.TransmitEnabled);
    }

    /// <summary>
    /// An empty list that still carries a Devices property, so a microphone can be found only
    /// through Devices, not by enumerating.
    /// </summary>
    class DeviceEnumerator : List<object>
    {
        public DeviceInfo[] Devices { get; set; }
    }

    [Fact]
    public void FindsMicrophones()
    {
        var microphones = new[] { new DeviceInfo("USB Mic") };
        // MicrophonesEnumerator is still null here, and the expected answer is no microphone.
        Assert.False(recorder.HasAtLeastOneMicrophone());
        photon.MicrophonesEnumerator = new DeviceEnumerator { Devices = microphones };
        Assert.True(recorder.HasAtLeastOneMicrophone());
        // A plain array has no Devices property, so this case checks the enumerable path.
        photon.MicrophonesEnumerator = microphones;
        photon.MicrophoneDevice = microphones[0];
        Assert.True(recorder.HasAtLeastOneMicrophone() && recorder.GetMicrophoneDeviceName() == "USB Mic");
    }

    [Fact]
    public void ViewFollowsPhotonVoiceView()
    {
        var view = scene.AddComponent<BowserPhotonVoiceView>();
        view.photonVoiceView = scene.AddComponent<PhotonVoiceView>();
        Assert.False(view.IsSpeaking());
        view.photonVoiceView.IsSpeaking = true;
        Assert.True(view.IsSpeaking());
    }
}
