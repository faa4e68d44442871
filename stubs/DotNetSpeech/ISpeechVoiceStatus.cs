// Stand-in for the ISpeechVoiceStatus interface of the SAPI COM library (DotNetSpeech interop): the state
// of an SpVoice (see SpVoice.cs in this folder).
namespace DotNetSpeech
{
    public interface ISpeechVoiceStatus
    {
        /// <summary>
        /// espeak-ng is still writing the speech of the last Speak (also while paused).
        /// </summary>
        bool IsSpeaking { get; }

        /// <summary>
        /// Pause was called and Resume not yet.
        /// </summary>
        bool IsPaused { get; }
    }
}
