/*
 * Passes voiceConnection to a Photon-backed recorder's Init by downcasting the VoiceRecorder; any
 * other recorder type raises an InvalidCastException naming the required type.
 */
using System;
using UnityEngine;
using Photon.Voice.Unity;

namespace Bowser.Voice.Photon
{
    /// <summary>
    /// Initializes a recorder using Photon voice.
    /// </summary>
    public class BowserPhotonVoiceRecorderInitializer : VoiceRecorderInitializer
    {
        // The target connection
        public VoiceConnection voiceConnection;

        public override void Init(VoiceRecorder voiceRecorder)
        {
            // A null voiceRecorder passes the cast and then fails with NullReferenceException, not
            // InvalidCastException.
            try
            {
                ((BowserPhotonVoiceRecorder)voiceRecorder).Init(voiceConnection);
            }
            catch (InvalidCastException e)
            {
                // Keeps the original cast failure as the inner exception.
                throw new InvalidCastException(GetType().Name + " can only work on recorders of type " + nameof(BowserPhotonVoiceRecorder), e);
            }
        }
    }
}
