/*
 * Shows the web API's survey for this program version, one choice per question, and sends the
 * answers with this machine's id through the survey-answer save call (status 2: completed).
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Api.Dto;
using HizliSatis.Core.Api.Request;
using HizliSatis.Core.Helper;
using HizliSatis.Service;

namespace HizliSatis.UI {
    public class frmAnket : XtraForm {
        /// <summary>The answer request: the survey-answer request with the survey, the status and the choices.</summary>
        public class AnketCevapRequest : CustomerSurveyAnswerRequest {
            public int SurveyId { get; set; }
            public int Status { get; set; }
            public List<AnketCevap> Answers { get; set; } = new List<AnketCevap>();
        }

        public class AnketCevap {
            public int QuestionId { get; set; }
            public string Question { get; set; }
            public string Answer { get; set; }
        }

        readonly FlowLayoutPanel sorular = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(12) };
        /// <summary>
        /// Maps each question to its panel of radio buttons; Gonder walks this map to collect the
        /// answers.
        /// </summary>
        readonly Dictionary<SurveyQuestionDto, FlowLayoutPanel> secenekler = new Dictionary<SurveyQuestionDto, FlowLayoutPanel>();

        public frmAnket() {
            FormAraclari.Hazirla(this, "Anket", 640, 480);
            Controls.Add(sorular);
            Controls.Add(FormAraclari.ButonSatiri(FormAraclari.Buton("Gönder", tiklama: (s, e) => Gonder()), FormAraclari.Buton("Kapat", DialogResult.Cancel)));
            // The questions are built on Load, so Survey must be set before the form is shown.
            Load += (s, e) => Doldur();
        }

        public SurveyDto Survey { get; set; }
        /// <summary>The program's file version the survey belongs to.</summary>
        public string VersionNo { get; set; }

        void Doldur() {
            if (Survey == null) return;
            Text = Survey.Title ?? Text;
            foreach (var soru in Survey.Questions ?? new List<SurveyQuestionDto>()) {
                sorular.Controls.Add(new Label { Text = soru.Text, AutoSize = true, MaximumSize = new Size(580, 0), Font = new Font(Font, FontStyle.Bold), Margin = new Padding(0, 12, 0, 4) });
                // Each question's options share their own panel, and radio buttons in one
                // container exclude each other, giving one choice per question.
                var cevaplar = new FlowLayoutPanel { AutoSize = true, MaximumSize = new Size(580, 0) };
                foreach (var secenek in soru.Options ?? new List<string>())
                    cevaplar.Controls.Add(new RadioButton { Text = secenek, AutoSize = true });
                secenekler[soru] = cevaplar;
                sorular.Controls.Add(cevaplar);
            }
        }

        void Gonder() {
            // SurveyId falls back to 0 when no survey was set.
            var cevap = new AnketCevapRequest { MachineId = LogonHelper.MachineId, VersionNo = VersionNo, SurveyId = Survey?.Id ?? 0, Status = 2 };
            foreach (var p in secenekler) {
                var secilen = p.Value.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
                // A question with no options has an empty panel, so it passes this check and is
                // sent with a null Answer; only questions that have options must be answered.
                if (secilen == null && p.Value.Controls.Count > 0) {
                    XtraMessageBox.Show("Lütfen her soruyu cevaplayınız.", "Anket");
                    return;
                }
                cevap.Answers.Add(new AnketCevap { QuestionId = p.Key.Id, Question = p.Key.Text, Answer = secilen?.Text });
            }
            // If the save call throws, DialogResult is never set and the form stays open.
            new HizliSatisApiService().SaveCustomerSurveyAnswer(cevap);
            DialogResult = DialogResult.OK;
        }
    }
}
