// Stand-in for SpObjectToken (a SAPI voice token) and the voice list that GetVoices returns, from the SAPI
// COM library (DotNetSpeech interop). A token names an espeak-ng voice; see SpVoice.cs in this folder.
namespace DotNetSpeech
{
    using System.Collections;
    using System.Collections.Generic;

    public class SpObjectToken
    {
        private string _name;
        private string _espeakVoice;

        public SpObjectToken(string name, string espeakVoice)
        {
            _name = name;
            _espeakVoice = espeakVoice;
        }

        /// <summary>
        /// espeak-ng 的声音名称（-v 参数）
        /// </summary>
        internal string EspeakVoice
        {
            get { return _espeakVoice; }
        }

        /// <summary>
        /// "Name" gives the voice's display name; other attributes are empty.
        /// </summary>
        public string GetAttribute(string attributeName)
        {
            return attributeName == "Name" ? _name : "";
        }

        /// <summary>
        /// The voice's description, which is its display name; the locale is not used.
        /// </summary>
        public string GetDescription(int Locale = 0)
        {
            return _name;
        }
    }

    /// <summary>
    /// 声音列表
    /// </summary>
    internal class SpObjectTokens : ISpeechObjectTokens
    {
        private List<SpObjectToken> _tokens = new List<SpObjectToken>();

        public SpObjectTokens(params SpObjectToken[] tokens)
        {
            _tokens.AddRange(tokens);
        }

        public int Count
        {
            get { return _tokens.Count; }
        }

        public SpObjectToken Item(int Index)
        {
            return _tokens[Index];
        }

        public IEnumerator GetEnumerator()
        {
            return _tokens.GetEnumerator();
        }
    }
}
