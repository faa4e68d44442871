// Stand-in for the SpVoice coclass of the SAPI COM library (DotNetSpeech interop; 007's
// src/DotNetSpeech/SpVoice.cs holds only its COM interfaces). Mono has no COM and these machines have
// no sound device, so Speak hands the text to espeak-ng, which writes the speech into a .wav file under
// the temp folder. Pause and Resume stop and continue that espeak-ng process.
namespace DotNetSpeech
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;

    public class SpVoice : ISpeechVoice, ISpeechVoiceStatus
    {
        private static readonly SpObjectTokens Voices = new SpObjectTokens(
            new SpObjectToken("Chinese (Mandarin)", "cmn"),
            new SpObjectToken("English", "en"));

        private SpObjectToken _voice = Voices.Item(0);
        private int _rate = 0;
        private int _volume = 100;
        private Process _speaker = null;
        private bool _isPaused = false;
        private string _waveFileName = Path.Combine(Path.GetTempPath(), "yfbook-speech-" + Guid.NewGuid().ToString("N") + ".wav");

        public ISpeechVoiceStatus Status
        {
            get { return this; }
        }

        public bool IsSpeaking
        {
            get { return _speaker != null && !_speaker.HasExited; }
        }

        public bool IsPaused
        {
            get { return IsSpeaking && _isPaused; }
        }

        public SpObjectToken Voice
        {
            get { return _voice; }
            set { _voice = value; }
        }

        /// <summary>
        /// -10 (slowest) to 10 (fastest), 0 is normal speed.
        /// </summary>
        public int Rate
        {
            get { return _rate; }
            set { _rate = Math.Max(-10, Math.Min(10, value)); }
        }

        /// <summary>
        /// 0 to 100.
        /// </summary>
        public int Volume
        {
            get { return _volume; }
            set { _volume = Math.Max(0, Math.Min(100, value)); }
        }

        public int Speak(string Text, SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault)
        {
            if ((Flags & SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak) != 0)
                Purge();
            if (string.IsNullOrEmpty(Text))
                return 0;
            // A new text waits for the one still being spoken, as queued speech does.
            if (IsSpeaking)
            {
                Resume();
                _speaker.WaitForExit();
            }
            ProcessStartInfo info = new ProcessStartInfo("espeak-ng");
            // espeak-ng speaks 80 to 450 words a minute, 175 by default; amplitude 100 is its default.
            info.Arguments = "-v " + _voice.EspeakVoice + " -s " + (175 + _rate * 9) + " -a " + _volume
                + " -w \"" + _waveFileName + "\" --stdin";
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.CreateNoWindow = true;
            _isPaused = false;
            _speaker = Process.Start(info);
            byte[] text = Encoding.UTF8.GetBytes(Text);
            _speaker.StandardInput.BaseStream.Write(text, 0, text.Length);
            _speaker.StandardInput.Close();
            if ((Flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) == 0)
                _speaker.WaitForExit();
            return 1;
        }

        public void Pause()
        {
            if (IsSpeaking && !_isPaused)
            {
                Signal("STOP");
                _isPaused = true;
            }
        }

        public void Resume()
        {
            if (IsSpeaking && _isPaused)
            {
                Signal("CONT");
                _isPaused = false;
            }
        }

        public ISpeechObjectTokens GetVoices(string RequiredAttributes = "", string OptionalAttributes = "")
        {
            return Voices;
        }

        /// <summary>
        /// 停止正在朗读的内容
        /// </summary>
        private void Purge()
        {
            if (IsSpeaking)
            {
                Resume();
                try
                {
                    _speaker.Kill();
                    _speaker.WaitForExit();
                }
                catch (InvalidOperationException)
                {
                    // it ended on its own meanwhile
                }
            }
        }

        private void Signal(string signal)
        {
            Process.Start(new ProcessStartInfo("kill", "-" + signal + " " + _speaker.Id) { UseShellExecute = false }).WaitForExit();
        }
    }
}
