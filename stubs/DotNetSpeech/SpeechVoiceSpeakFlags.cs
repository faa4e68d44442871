// Stand-in for the SpeechVoiceSpeakFlags enum of the SAPI COM library (DotNetSpeech interop), which Mono
// has no COM for. Only the values 007 uses; see SpVoice.cs in this folder.
namespace DotNetSpeech
{
    using System;

    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        // 等待朗读结束后返回
        SVSFDefault = 0,
        // 异步朗读，立刻返回
        SVSFlagsAsync = 1,
        // 先停止正在朗读的内容
        SVSFPurgeBeforeSpeak = 2
    }
}
