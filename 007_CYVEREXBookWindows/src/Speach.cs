/*
 * Exposes one shared speech voice object: it fills a DotNetBar combo box with installed voice
 * descriptions and passes volume and rate straight through to that voice.
 */
using DevComponents.DotNetBar;

namespace CYVEREX.Book.Windows
{
    public class Speach
    {
        public void BindVoiceType(ComboBoxItem cbo)
        {
            DotNetSpeech.ISpeechObjectTokens objectTokens;
            // Empty attribute filters match every installed voice.
            objectTokens = Voice.GetVoices(string.Empty, string.Empty);
            for (int i = 0; i <= objectTokens.Count - 1; i++)
            {
                // Items are appended without clearing, so repeated calls add duplicates.
                cbo.Items.Add(objectTokens.Item(i).GetDescription(0));
            }
        }

        public int Volume
        {
            set
            {
                this.Voice.Volume = value;
            }
            get
            {
                return this.Voice.Volume;
            }
        }

        public int Rate
        {
            set
            {
                this.Voice.Rate = value;
            }
            get
            {
                return this.Voice.Rate;
            }
        }

        public DotNetSpeech.SpVoice Voice = new DotNetSpeech.SpVoice();
    }

}
