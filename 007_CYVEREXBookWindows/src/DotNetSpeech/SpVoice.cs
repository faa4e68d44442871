/*
 * Declares the COM dispatch interfaces used for speech output. One is a voice with status,
 * selected voice token, rate, volume, speak, pause, resume and voice listing; the other is a
 * countable, enumerable collection of tokens. The Guid and DispId values identify each interface
 * and member to COM, so they must stay as declared.
 */
namespace DotNetSpeech
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier]
    [DefaultMember("Item"), Guid("9285B776-2E7B-4BC0-B53E-580EB6FA967F")]
    public interface ISpeechObjectTokens : IEnumerable
    {
        /// <summary>
        /// Item is the default member at DispId 0, so the collection can be indexed, and Count
        /// gives the upper bound.
        /// </summary>
        int Count { [DispId(1)] get; }
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpObjectToken Item([In] int Index);
    }

    [ComImport, TypeIdentifier]
    [Guid("269316D8-57BD-11D2-9EEE-00C04F797396")]
    public interface ISpeechVoice
    {
        ISpeechVoiceStatus Status { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        SpObjectToken Voice { [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface), In] [DispId(2)] set; }
        int Rate { [DispId(5)] get; [param: In] [DispId(5)] set; }
        int Volume { [DispId(6)] get; [param: In] [DispId(6)] set; }
        [DispId(12)]
        int Speak([In, MarshalAs(UnmanagedType.BStr)] string Text, [In] SpeechVoiceSpeakFlags Flags = SpeechVoiceSpeakFlags.SVSFDefault);
        [DispId(14)]
        void Pause();
        [DispId(15)]
        void Resume();
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISpeechObjectTokens GetVoices([MarshalAs(UnmanagedType.BStr), In] string RequiredAttributes = "", [MarshalAs(UnmanagedType.BStr), In] string OptionalAttributes = "");
    }
}
