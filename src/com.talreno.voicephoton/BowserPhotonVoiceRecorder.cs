using System.Linq;
using Photon.Voice.Unity;

namespace Bowser.Voice.Photon
{
    public class BowserPhotonVoiceRecorder : VoiceRecorder
    {
        public Recorder photonRecorder;

        public override bool IsRecording()
        {
            return photonRecorder.IsRecording;
        }

        public override void StartRecording()
        {
            photonRecorder.IsRecording = true;
        }

        public override void StopRecording()
        {
            photonRecorder.IsRecording = false;
        }

        public override void Mute()
        {
            // Muting only clears TransmitEnabled and leaves IsRecording untouched, so UnMute
            // resumes sending without restarting capture.
            photonRecorder.TransmitEnabled = false;
        }

        public override void UnMute()
        {
            photonRecorder.TransmitEnabled = true;
        }

        public override void SetDebugEchoMode(bool debugEchoModeEnabled)
        {
            photonRecorder.DebugEchoMode = debugEchoModeEnabled;
        }

        public override void Enable()
        {
            photonRecorder.enabled = true;
        }

        public override string GetMicrophoneDeviceName()
        {
            return photonRecorder.MicrophoneDevice.ToString();
        }

        public override bool IsInitialized()
        {
            return photonRecorder.IsInitialized;
        }

        public override bool HasAtLeastOneMicrophone()
        {
            // A missing enumerator counts as having no microphone.
            if (photonRecorder.MicrophonesEnumerator == null)
            {
                return false;
            }
            try
            {
                // Any stops at the first device, so the list is not fully enumerated.
                return ((System.Collections.Generic.IEnumerable<global::Photon.Voice.DeviceInfo>)photonRecorder.MicrophonesEnumerator).Any();
            }
            catch (System.InvalidCastException)
            {
                // Workaround for a bug in Photon's code in Recorder, where if MicrophonesEnumerator returns the enumerator
                // for a device array, we get an InvalidCastException (DeviceInfo[] cannot be cast to System.Collections.Generic.IEnumerable<Photon.Voice.DeviceInfo>)
                // To overcome this, we will extract the underlying value as a device info collection and call 'Any' on it.
                var devices = (System.Collections.Generic.IEnumerable<global::Photon.Voice.DeviceInfo>)photonRecorder.MicrophonesEnumerator.GetType().GetProperty("Devices")?.GetValue(photonRecorder.MicrophonesEnumerator);
                // The result is false when the enumerator has no Devices property or that property
                // holds null.
                return devices != null && devices.Any();
            }
        }

        public void Init(VoiceConnection connection)
        {
            // Binds the Photon recorder to the given connection;
            // BowserPhotonVoiceRecorderInitializer calls this.
            photonRecorder.Init(connection);
        }
    }
}
