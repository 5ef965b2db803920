/*
 * A text element that, when drawn, reads its text aloud with a speech synthesizer and adds a
 * ChitText showing the same text to the text layer.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Speech.Synthesis;

namespace Geometries
{
    public class Infotext : IElement
    {
        public Infotext(string text, Canvas textLayer, ElementAppearance behaviour, bool pressToClose = false)
        {
            this.textLayer = textLayer;
            this.chitText = new ChitText(text, textLayer, pressToClose);
            this.textBlock.Text = text;
        }

        private ChitText chitText;
        private Canvas textLayer;

        private TextBlock textBlock = new TextBlock();

        public void Draw()
        {
            // A new synthesizer is made on each Draw. Speaking is asynchronous, and the
            // synthesizer disposes itself when speech completes.
            SpeechSynthesizer synth = new SpeechSynthesizer();
            synth.SelectVoiceByHints(VoiceGender.Female, VoiceAge.Adult);
            synth.SpeakCompleted += (sender, e) => synth.Dispose();
            synth.SpeakAsync(textBlock.Text);
            textLayer.Children.Add(chitText);
        }

        public List<Punto> IntersectsWith(IElement geometry)
        {
            return new List<Punto>();
        }

    }

}
