/*
 * Builds and shows a dialog for sending a message by email or posting it to a Telegram chat,
 * either with caller-supplied text and attachments or with a ranking table that it composes
 * itself. The ranking constructor records the playoff flag, playoff and ranking type, then Init
 * sizes the window, sets the subject and fills the rich text box through LoadRanking, which uses
 * CalculateGGARanking and GetTitle to write one section per ranking. The player-limit and notes
 * controls rebuild the whole text when changed, while the font and colour controls only restyle
 * the current selection. OK hands the subject, box and attachments to MailManager. The Telegram
 * button sends the box's plain text as one escaped query parameter of an HTTP request.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Net;
using System.Text;

namespace Galviren
{
   public class fMail : Form
   {
      private Settings          mcSettings;
      private Players           mcPlayers;
      private GGA               mcGGA;
      private Playoff           mcPlayoff;
      private MailManager       mcMail;
      /// <summary>
      /// Set while the font combo boxes are changed from code, so that their change events do not
      /// call SetSelectionFont and restyle the selection.
      /// </summary>
      private bool              mLock;
      /// <summary>
      /// Read from the TelegramUrl app setting when present; the format string must keep three
      /// placeholders, filled as {0} bot token, {1} chat and {2} escaped message text.
      /// </summary>
      private string            msTelegramUrl = System.Configuration.ConfigurationManager.AppSettings["TelegramUrl"] ?? "https://api.telegram.org/bot{0}/sendMessage?chat_id={1}&text={2}";
      private string            msTelegramApiToken = "YOUR_TELEGRAM_BOT_TOKEN";
      private string            msTelegramChannel = "@ExampleChannel";
      /// <summary>
      /// Holds only paths whose file existed when the dialog was built; passed unchanged to
      /// MailManager on OK.
      /// </summary>
      private ArrayList         malAttachment = new ArrayList();
      private RankingType       mrtRankingType = RankingType.GGA;
      /// <summary>
      /// Last section heading written by LoadRanking(RankingType); overwritten on every section.
      /// </summary>
      private string            msTitle = string.Empty;
      private string            msMailTo = string.Empty;
      /// <summary>
      /// When true, every subject, heading and row uses the playoff wording and the total score
      /// instead of branch or GGA scores.
      /// </summary>
      private bool              mbPlayoff = false;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button bOk;
      private System.Windows.Forms.Button bCancel;
      private System.Windows.Forms.TextBox tbSubject;
      private System.Windows.Forms.Label lSubject;
      private System.Windows.Forms.ComboBox cbFont;
      private System.Windows.Forms.GroupBox gbMessage;
      private System.Windows.Forms.Button bClear;
      private System.Windows.Forms.Button bBackColor;
      private System.Windows.Forms.Button bTextColor;
      private System.Windows.Forms.RichTextBox rtbMessage;
      private System.Windows.Forms.ComboBox cbFontSize;
      private System.Windows.Forms.CheckBox cbBold;
      private System.Windows.Forms.CheckBox cbUnderline;
      private System.Windows.Forms.CheckBox cbItalic;
      private System.Windows.Forms.Label lPlayers;
      private System.Windows.Forms.NumericUpDown nudPlayers;
      private System.Windows.Forms.CheckBox cbNotes;
      private System.Windows.Forms.Button bTelegram;

      /// <summary>
      /// Generic mail dialog: the caller supplies recipient, subject and attachments, and the
      /// ranking-only controls are hidden because no ranking data is loaded.
      /// </summary>
      public fMail(Settings cSettings, string sTo, string sSubject, bool bEmailEnabled, int iWidth, int iHeight, ArrayList alAttachment = null)
      {
         BeginInit(cSettings);

         msMailTo = sTo;

         if (alAttachment != null)
         {
            for (int i = 0; i < alAttachment.Count; i++)
            {
               // Missing files are dropped silently, so the list sent later can be shorter than
               // the one passed in.
               if (File.Exists(alAttachment[i].ToString()) == true)
               {
                  malAttachment.Add(alAttachment[i].ToString());
               }
            }
         }
         tbSubject.Text = sSubject;
         lPlayers.Visible = false;
         nudPlayers.Visible = false;
         cbNotes.Visible = false;
         // OK is enabled only when generic mail is on in settings, the caller allows email and an
         // SMTP recipient address is configured.
         bOk.Enabled = mcSettings.bShowGenericMail & bEmailEnabled && !String.IsNullOrEmpty(mcSettings.sMailToSMTPAddress);
         // Checked once when the dialog opens; bTelegram_Click checks the connection again before
         // sending.
         bTelegram.Visible = Internet.IsConnectedToInternet();

         EndInit();
      }

      public fMail(Settings cSettings, Players cPlayers, GGA cGGA, Playoff cPlayoff, RankingType rtRankingType, bool bEmailEnabled, int iWidth, int iHeight, bool bPlayoff = false)
      {
         BeginInit(cSettings);
         // These three fields must be set before Init, because Init calls GetSubject and
         // LoadRanking, which read them.
         mbPlayoff = bPlayoff;
         mcPlayoff = cPlayoff;
         mrtRankingType = rtRankingType;
         Init(cSettings, cPlayers, cGGA, iWidth, iHeight);
         bOk.Enabled = mcSettings.bShowGenericMail & bEmailEnabled && !string.IsNullOrEmpty(mcSettings.sMailToSMTPAddress);
         EndInit();
      }

      private void BeginInit(Settings cSettings)
      {
         // Must run first: it creates every control that the later steps write to.
         InitializeComponent();
         mcSettings = cSettings;
      }

      // Open window for GGA or Branch ranking
      public void Init(Settings cSettings, Players cPlayers, GGA cGGA, int iWidth, int iHeight)
      {
         // The window takes the caller's size less a border from fMain.GetBorder when that size
         // exceeds a threshold, otherwise a size taken from GetBorder alone.
         if (iWidth > fMain.GetBorder(6d))
         {
            Width = iWidth - fMain.GetBorder(4d);
         }
         else
         {
            Width = fMain.GetBorder(2d);
         }
         if (iHeight > fMain.GetBorder(3d))
         {
            Height = iHeight - fMain.GetBorder(2d);
         }
         else
         {
            Height = fMain.GetBorder(1d);
         }
         mcPlayers = cPlayers;
         mcGGA = cGGA;
         // Font, size, style and colour tools are usable only when mail is sent as HTML; plain
         // mail loses that formatting.
         cbFont.Enabled = mcSettings.bMailHTML;
         cbFontSize.Enabled = mcSettings.bMailHTML;
         cbBold.Enabled = mcSettings.bMailHTML;
         cbItalic.Enabled = mcSettings.bMailHTML;
         cbUnderline.Enabled = mcSettings.bMailHTML;
         bTextColor.Enabled = mcSettings.bMailHTML;
         bBackColor.Enabled = mcSettings.bMailHTML;
         tbSubject.Text = GetSubject(mrtRankingType);
         LoadRanking();
         // Replaces any recipient with the configured SMTP recipient address.
         msMailTo = mcSettings.sMailToSMTPAddress;
      }

      private void EndInit()
      {
         // Runs after Init, so the font list and the Courier New size 8 default are set under
         // mLock and do not restyle the text that LoadRanking wrote.
         LoadFonts();
         mcMail = new MailManager(mcSettings);
      }

      // Load ranking for GGA or branches
      private void LoadRanking()
      {
         // The box is emptied first because the player-limit and notes handlers call this again to
         // rebuild the whole text.
         Cursor = Cursors.WaitCursor;
         rtbMessage.Text = string.Empty;

         // All writes five sections in a fixed order, GGA then the four kings, separated by blank
         // lines; any other type writes one section.
         if (mrtRankingType == RankingType.All)
         {
            LoadRanking(RankingType.GGA);
            rtbMessage.Text += "\r\n\r\n";
            LoadRanking(RankingType.KingOfHearts);
            rtbMessage.Text += "\r\n\r\n";
            LoadRanking(RankingType.KingOfDiamonds);
            rtbMessage.Text += "\r\n\r\n";
            LoadRanking(RankingType.KingOfClubs);
            rtbMessage.Text += "\r\n\r\n";
            LoadRanking(RankingType.KingOfSpades);
         }
         else
         {
            LoadRanking(mrtRankingType);
         }

         // The signature from settings, when present, is appended once after every section.
         if (string.IsNullOrEmpty(mcSettings.sMailSignature) == false)
         {
            rtbMessage.Text += "\r\n" + mcSettings.sMailSignature;
         }
         Cursor = Cursors.Default;
      }

      private string GetSubject(RankingType rtRankingType)
      {
         string sSubject = string.Empty;
         // Playoff wording takes priority over the ranking type; the type still picks the suffix
         // added by the switch below.
         if (mbPlayoff == true)
         {
            sSubject = Properties.Resources.RankingPlayoffOf;
         }
         else
         {
            if (rtRankingType == RankingType.All)
            {
               sSubject = Properties.Resources.AllRankings;
            }
            else if (rtRankingType == RankingType.GGA)
            {
               // The GGA counts as ended when its status equals the StatusEnded resource text;
               // branches ask IsBranchEnded instead.
               sSubject = Ranking.GetRanking(mcGGA.sStatus == Properties.Resources.StatusEnded);
            }
            else
            {
               sSubject = Ranking.GetRanking(mcGGA.IsBranchEnded(rtRankingType));
            }
         }
         // The season label is the start year, or iYear minus 1 when no start year is set, then
         // iYear, each padded to four digits; for example iYear 15 and iStartYear 0 give
         // "0014-0015".
         string sYear = (mcGGA.iYear - 1).ToString("0000");
         if (mcGGA.iStartYear != 0)
         {
            sYear = mcGGA.iStartYear.ToString("0000");
         }
         string sGGAYear = sYear + "-" + mcGGA.iYear.ToString("0000");

         switch (rtRankingType)
         {
            case RankingType.KingOfHearts:
               return sSubject + " " + Properties.Resources.KingOfHearts + " " + sGGAYear;

            case RankingType.KingOfDiamonds:
               return sSubject + " " + Properties.Resources.KingOfDiamonds + " " + sGGAYear;

            case RankingType.KingOfClubs:
               return sSubject + " " + Properties.Resources.KingOfClubs + " " + sGGAYear;

            case RankingType.KingOfSpades:
               return sSubject + " " + Properties.Resources.KingOfSpades + " " + sGGAYear;

            // RankingType.All and GGA both reach this branch and get the short GGA label.
            default:
               return sSubject + " " + Properties.Resources.GGAShort + " " + sGGAYear;
         }
      }

      private string GetTitle(RankingType rtRankingType)
      {
         string sTitle = string.Empty;
         if (mbPlayoff == true)
         {
            sTitle = Properties.Resources.RankingPlayoffOf;
         }
         else
         {
            if (rtRankingType == RankingType.GGA)
            {
               sTitle = Ranking.GetRanking(mcGGA.sStatus == Properties.Resources.StatusEnded);
            }
            else
            {
               sTitle = Ranking.GetRanking(mcGGA.IsBranchEnded(rtRankingType));
            }
         }

         // Same season label as in GetSubject.
         string sYear = (mcGGA.iYear - 1).ToString("0000");
         if (mcGGA.iStartYear != 0)
         {
            sYear = mcGGA.iStartYear.ToString("0000");
         }
         string sGGAYear = sYear + "-" + mcGGA.iYear.ToString("0000");

         switch (rtRankingType)
         {
            case RankingType.KingOfHearts:
               if (mcSettings.bMailHTML == true)
               {
                  // In HTML mode the heading is padded to 34 characters and the score label
                  // right-aligned in 7, matching the row layout of a two-digit rank, ") ", a space
                  // and a 30-character name.
                  return String.Format("{0,-34} {1,7}\r\n\r\n", sTitle + " " + Properties.Resources.KingOfHearts + " " + sGGAYear, Properties.Resources.Score);
               }
               else
               {
                  return sTitle + " " + Properties.Resources.KingOfHearts + " " + sGGAYear + "\r\n\r\n";
               }

            case RankingType.KingOfDiamonds:
               if (mcSettings.bMailHTML == true)
               {
                  return String.Format("{0,-34} {1,7}\r\n\r\n", sTitle + " " + Properties.Resources.KingOfDiamonds + " " + sGGAYear, Properties.Resources.Score);
               }
               else
               {
                  return sTitle + " " + Properties.Resources.KingOfDiamonds + " " + sGGAYear + "\r\n\r\n";
               }

            case RankingType.KingOfClubs:
               if (mcSettings.bMailHTML == true)
               {
                  return String.Format("{0,-34} {1,7}\r\n\r\n", sTitle + " " + Properties.Resources.KingOfClubs + " " + sGGAYear, Properties.Resources.Score);
               }
               else
               {
                  return sTitle + " " + Properties.Resources.KingOfClubs + " " + sGGAYear + "\r\n\r\n";
               }

            case RankingType.KingOfSpades:
               if (mcSettings.bMailHTML == true)
               {
                  return String.Format("{0,-34} {1,7}\r\n\r\n", sTitle + " " + Properties.Resources.KingOfSpades + " " + sGGAYear, Properties.Resources.Score);
               }
               else
               {
                  return sTitle + " " + Properties.Resources.KingOfSpades + " " + sGGAYear + "\r\n\r\n";
               }

            default:
               if (mcSettings.bMailHTML == true)
               {
                  if (mbPlayoff == true)
                  {
                     // Playoff rows use a 40-character name, so the heading pads to 44 (4 + 40) to
                     // keep the score column aligned.
                     return String.Format("{0,-44} {1,7}\r\n\r\n", sTitle + " " + Properties.Resources.GGAShort + " " + sGGAYear, Properties.Resources.TotalScore);
                  }
                  else
                  {
                     // The non-playoff GGA heading has a second column for the total score, which
                     // rows fill in parentheses only when it differs from the GGA score.
                     return String.Format("{0,-34} {1,7} {2,7}\r\n\r\n", sTitle + " " + Properties.Resources.GGAShort + " " + sGGAYear, Properties.Resources.GGAShort, "(" + Properties.Resources.TotalScore + ")");
                  }
               }
               else
               {
                  return sTitle + " " + Properties.Resources.GGAShort + " " + sGGAYear + "\r\n\r\n";
               }
         }
      }

      // Load ranking for kings or branches
      private void LoadRanking(RankingType rtRankingType)
      {
         msTitle = GetTitle(rtRankingType);

         CalculateGGARanking cCalculateGGARanking = null;
         if (mbPlayoff == true)
         {
            // Playoff rankings are calculated with the stored playoff object; other rankings
            // without it.
            cCalculateGGARanking = new CalculateGGARanking(mcSettings, mcPlayers, mcGGA, mcPlayoff, rtRankingType, false);
         }
         else
         {
            cCalculateGGARanking = new CalculateGGARanking(mcSettings, mcPlayers, mcGGA, rtRankingType, false);
         }
         List<GGARankingPlayer> lScores = cCalculateGGARanking.GetScores(rtRankingType, mcPlayoff);
         rtbMessage.Text += msTitle;
         string sNote = "\r\n";
         // A player limit of 0 means no limit; otherwise at most that many rows are written,
         // bounded by GetScoreCount.
         for (int i = 0; i < cCalculateGGARanking.GetScoreCount() && (nudPlayers.Value == 0 || i < nudPlayers.Value); i++)
         {
            // Every row ends with a line break; when notes are included, HTML mode always puts the
            // note text before it, while plain mode adds " - " and the note only when the note is
            // not empty.
            sNote = "\r\n";
            if (cbNotes.Checked == true)
            {
               if (mcSettings.bMailHTML == true)
               {
                  sNote = lScores[i].sNotes + "\r\n";
               }
               else
               {
                  if (!string.IsNullOrEmpty(lScores[i].sNotes))
                  {
                     sNote = " - " + lScores[i].sNotes + "\r\n";
                  }
               }
            }
            if (mbPlayoff == true)
            {
               if (mcSettings.bMailHTML == true)
               {
                  rtbMessage.Text += String.Format("{0,2}) {1,-40} {2,7} {3,-0}", lScores[i].iRanking, lScores[i].sLastName + " " + lScores[i].sName, lScores[i].dTotalScore, sNote);
               }
               else
               {
                  rtbMessage.Text += lScores[i].iRanking + ") " + lScores[i].sLastName + " " + lScores[i].sName + " P. " + lScores[i].dTotalScore + sNote;
               }
            }
            else
            {
               if (mcSettings.bMailHTML == true)
               {
                  if (rtRankingType == RankingType.GGA)
                  {
                     // When the GGA score and total differ, the total follows in parentheses, for
                     // example 12 and (15).
                     if (lScores[i].dGGAScore != lScores[i].dTotalScore)
                     {
                        rtbMessage.Text += String.Format("{0,2}) {1,-30} {2,7} {3,7} {4,-0}", lScores[i].iRanking, lScores[i].sLastName + " " + lScores[i].sName, lScores[i].dGGAScore, "(" + lScores[i].dTotalScore + ")", sNote);
                     }
                     else
                     {
                        rtbMessage.Text += String.Format("{0,2}) {1,-30} {2,7} {3,-0}", lScores[i].iRanking, lScores[i].sLastName + " " + lScores[i].sName, lScores[i].dGGAScore, sNote);
                     }
                  }
                  else
                  {
                     // King rankings show the branch score instead of the GGA score.
                     rtbMessage.Text += String.Format("{0,2}) {1,-30} {2,7} {3,-0}", lScores[i].iRanking, lScores[i].sLastName + " " + lScores[i].sName, lScores[i].dBranchScore, sNote);
                  }
               }
               else
               {
                  if (rtRankingType == RankingType.GGA)
                  {
                     if (lScores[i].dGGAScore != lScores[i].dTotalScore)
                     {
                        rtbMessage.Text += lScores[i].iRanking + ") " + lScores[i].sLastName + " " + lScores[i].sName + " P. " + lScores[i].dGGAScore + " (" + lScores[i].dTotalScore + ")" + sNote;
                     }
                     else
                     {
                        rtbMessage.Text += lScores[i].iRanking + ") " + lScores[i].sLastName + " " + lScores[i].sName + " P. " + lScores[i].dGGAScore + sNote;
                     }
                  }
                  else
                  {
                     rtbMessage.Text += lScores[i].iRanking + ") " + lScores[i].sLastName + " " + lScores[i].sName + " P. " + lScores[i].dBranchScore + sNote;
                  }
               }
            }
         }
         // Counts the cut rows; for example, 12 scores with a limit of 5 write 5 rows and then a
         // line citing 7 more players.
         if (nudPlayers.Value > 0 && cCalculateGGARanking.GetScoreCount() > nudPlayers.Value)
         {
            rtbMessage.Text += "\r\n" + Properties.Resources.PlayersFollowing + " " + (cCalculateGGARanking.GetScoreCount() - nudPlayers.Value).ToString("##") + " " + Properties.Resources.PlayersMail + "\r\n";
         }
      }

      // Send mail
      private void bOk_Click(object sender, EventArgs e)
      {
         // The message goes from the configured sender address to msMailTo, which Init replaced
         // with the configured recipient in ranking mode.
         mcMail.Send(mcSettings.sMailFromSMTPAddress, msMailTo, tbSubject.Text, false, rtbMessage, malAttachment);
         // Setting DialogResult closes the dialog when it is shown modally and tells the caller
         // that mail was sent.
         DialogResult = DialogResult.OK;
      }

      // Cancel command
      private void bCancel_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
      }

      private void cbFont_SelectedIndexChanged(object sender, EventArgs e)
      {
         SetSelectionFont();
      }

      private void cbFontSize_SelectedIndexChanged(object sender, EventArgs e)
      {
         SetSelectionFont();
      }

      private void bTextColor_Click(object sender, EventArgs e)
      {
         // The chosen colour applies to the current selection and is echoed in the button's text
         // colour.
         ColorDialog cd = new ColorDialog();
         if (cd.ShowDialog(this) == DialogResult.OK)
         {
            rtbMessage.SelectionColor = cd.Color;
            bTextColor.ForeColor = cd.Color;
         }
      }

      private void bBackColor_Click(object sender, EventArgs e)
      {
         ColorDialog cd = new ColorDialog();
         if (cd.ShowDialog(this) == DialogResult.OK)
         {
            rtbMessage.SelectionBackColor = cd.Color;
            bBackColor.ForeColor = cd.Color;
         }
      }

      private void bClear_Click(object sender, EventArgs e)
      {
         rtbMessage.Text = string.Empty;
      }

      private void rtbMessage_SelectionChanged(object sender, EventArgs e)
      {
         // RichTextBox returns no SelectionFont when the selection mixes fonts, so the combo boxes
         // then keep their previous values.
         if (rtbMessage.SelectionFont == null)
         {
            return;
         }
         // The lock stops the combo changes below from triggering SetSelectionFont and reapplying
         // the font to the selection.
         mLock = true;
         cbFont.Text = rtbMessage.SelectionFont.Name;
         cbFontSize.Text = rtbMessage.SelectionFont.Size.ToString();
         mLock = false;
      }

      private void SetSelectionFont()
      {
         if (mLock)
         {
            return;
         }
         // Use a FontStyle to hold the style settings.
         FontStyle fsStyle = FontStyle.Regular;
         // Bold, italic and underline flags combine, so any mix of the three toggles is applied
         // together.
         if (cbBold.Checked == true)
         {
            fsStyle |= FontStyle.Bold;
         }
         if (cbItalic.Checked == true)
         {
            fsStyle |= FontStyle.Italic;
         }
         if (cbUnderline.Checked == true)
         {
            fsStyle |= FontStyle.Underline;
         }

         // If a font cannot be built from the chosen name and size, the exception is swallowed and
         // the selection keeps its font.
         try
         {
            // Set the SelectionFont property to the FontStyle.
            rtbMessage.SelectionFont = new Font(cbFont.Text, Convert.ToSingle(cbFontSize.Text), fsStyle);
         }
         catch (Exception)
         {
         }
         // Returns focus to the message so the user can go on typing after picking a style.
         rtbMessage.Focus();
      }

      private void LoadFonts()
      {
         mLock = true;

         InstalledFontCollection col = new InstalledFontCollection();
         // Get fonts
         FontFamily[] fontFamilies = col.Families;

         foreach (FontFamily tmpFont in fontFamilies)
         {
            cbFont.Items.Add(tmpFont.Name);
         }
         // Applied under mLock so this default does not restyle text; cbFont is a drop-down list,
         // so the name must match an installed family to be selected.
         cbFont.Text = "Courier New";
         cbFontSize.Text = "8";
         mLock = false;
      }

      private void cbBold_CheckedChanged(object sender, EventArgs e)
      {
         SetSelectionFont();
      }

      private void cbItalic_CheckedChanged(object sender, EventArgs e)
      {
         SetSelectionFont();
      }

      private void cbUnderline_CheckedChanged(object sender, EventArgs e)
      {
         SetSelectionFont();
      }

      private void nudPlayers_ValueChanged(object sender, EventArgs e)
      {
         LoadRanking();
      }

      private void cbNotes_CheckedChanged(object sender, EventArgs e)
      {
         LoadRanking();
      }

      private void bTelegram_Click(object sender, EventArgs e)
      {
         // Repeats the connectivity check because the connection can drop after the dialog opened.
         if (Internet.IsConnectedToInternet() == false)
         {
            return;
         }

         // The second button is the default, so pressing Enter does not post the message.
         DialogResult dr = MessageBox.Show(Properties.Resources.Telegram, Properties.Resources.MsgInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
         if (dr != DialogResult.Yes)
         {
            return;
         }

         // The message text is escaped because it becomes a query-string value and can contain
         // line breaks, spaces and symbols.
         string sTelegramUrl = string.Format(msTelegramUrl, msTelegramApiToken, msTelegramChannel, Uri.EscapeDataString(rtbMessage.Text));

         #region Fix SSL/TLS Secure Channel

         ServicePointManager.Expect100Continue = true;
         // Forces TLS 1.2 for all later requests in the process, not only this one.
         ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

         #endregion

         using StreamReader oRead = new StreamReader(WebRequest.Create(sTelegramUrl).GetResponse().GetResponseStream());
         string someText = string.Empty;
         StringBuilder oSb = new StringBuilder();
         // Reads the response line by line until ReadLine returns null at end of stream and joins
         // the lines without separators.
         while (someText != null)
         {
            someText = oRead.ReadLine();
            if (someText != null)
            {
               oSb.Append(someText);
            }
         }
         string htmlResult = oSb.ToString();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer-built layout: notes start checked, the player limit runs from 0 to 1000 with 0
      /// meaning all, and the size list offers fixed point sizes from 8 to 72.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMail));
         this.bOk = new System.Windows.Forms.Button();
         this.bCancel = new System.Windows.Forms.Button();
         this.tbSubject = new System.Windows.Forms.TextBox();
         this.lSubject = new System.Windows.Forms.Label();
         this.cbFont = new System.Windows.Forms.ComboBox();
         this.gbMessage = new System.Windows.Forms.GroupBox();
         this.cbNotes = new System.Windows.Forms.CheckBox();
         this.lPlayers = new System.Windows.Forms.Label();
         this.nudPlayers = new System.Windows.Forms.NumericUpDown();
         this.cbUnderline = new System.Windows.Forms.CheckBox();
         this.cbItalic = new System.Windows.Forms.CheckBox();
         this.cbBold = new System.Windows.Forms.CheckBox();
         this.bClear = new System.Windows.Forms.Button();
         this.bBackColor = new System.Windows.Forms.Button();
         this.bTextColor = new System.Windows.Forms.Button();
         this.rtbMessage = new System.Windows.Forms.RichTextBox();
         this.cbFontSize = new System.Windows.Forms.ComboBox();
         this.bTelegram = new System.Windows.Forms.Button();
         this.gbMessage.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudPlayers)).BeginInit();
         this.SuspendLayout();
         // 
         // bOk
         // 
         this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.bOk.Location = new System.Drawing.Point(750, 12);
         this.bOk.Name = "bOk";
         this.bOk.Size = new System.Drawing.Size(75, 23);
         this.bOk.TabIndex = 14;
         this.bOk.Text = "Ok";
         this.bOk.UseVisualStyleBackColor = true;
         this.bOk.Click += new System.EventHandler(this.bOk_Click);
         // 
         // bCancel
         // 
         this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.bCancel.Location = new System.Drawing.Point(750, 41);
         this.bCancel.Name = "bCancel";
         this.bCancel.Size = new System.Drawing.Size(75, 23);
         this.bCancel.TabIndex = 15;
         this.bCancel.Text = "Annulla";
         this.bCancel.UseVisualStyleBackColor = true;
         this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
         // 
         // tbSubject
         // 
         this.tbSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbSubject.Location = new System.Drawing.Point(6, 22);
         this.tbSubject.Name = "tbSubject";
         this.tbSubject.Size = new System.Drawing.Size(731, 22);
         this.tbSubject.TabIndex = 1;
         // 
         // lSubject
         // 
         this.lSubject.AutoSize = true;
         this.lSubject.Location = new System.Drawing.Point(6, 6);
         this.lSubject.Name = "lSubject";
         this.lSubject.Size = new System.Drawing.Size(55, 13);
         this.lSubject.TabIndex = 0;
         this.lSubject.Text = "Soggetto";
         // 
         // cbFont
         // 
         this.cbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbFont.FormattingEnabled = true;
         this.cbFont.Location = new System.Drawing.Point(6, 22);
         this.cbFont.Name = "cbFont";
         this.cbFont.Size = new System.Drawing.Size(442, 21);
         this.cbFont.TabIndex = 3;
         this.cbFont.SelectedIndexChanged += new System.EventHandler(this.cbFont_SelectedIndexChanged);
         // 
         // gbMessage
         // 
         this.gbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.gbMessage.Controls.Add(this.cbNotes);
         this.gbMessage.Controls.Add(this.lPlayers);
         this.gbMessage.Controls.Add(this.nudPlayers);
         this.gbMessage.Controls.Add(this.cbUnderline);
         this.gbMessage.Controls.Add(this.cbItalic);
         this.gbMessage.Controls.Add(this.cbBold);
         this.gbMessage.Controls.Add(this.bClear);
         this.gbMessage.Controls.Add(this.bBackColor);
         this.gbMessage.Controls.Add(this.bTextColor);
         this.gbMessage.Controls.Add(this.rtbMessage);
         this.gbMessage.Controls.Add(this.cbFontSize);
         this.gbMessage.Controls.Add(this.cbFont);
         this.gbMessage.Location = new System.Drawing.Point(6, 50);
         this.gbMessage.Name = "gbMessage";
         this.gbMessage.Size = new System.Drawing.Size(731, 305);
         this.gbMessage.TabIndex = 2;
         this.gbMessage.TabStop = false;
         this.gbMessage.Text = "Messaggio";
         this.gbMessage.UseCompatibleTextRendering = true;
         // 
         // cbNotes
         // 
         this.cbNotes.AutoSize = true;
         this.cbNotes.Checked = true;
         this.cbNotes.CheckState = System.Windows.Forms.CheckState.Checked;
         this.cbNotes.Location = new System.Drawing.Point(638, 55);
         this.cbNotes.Name = "cbNotes";
         this.cbNotes.Size = new System.Drawing.Size(88, 17);
         this.cbNotes.TabIndex = 13;
         this.cbNotes.Text = "Includi note";
         this.cbNotes.UseVisualStyleBackColor = true;
         this.cbNotes.CheckedChanged += new System.EventHandler(this.cbNotes_CheckedChanged);
         // 
         // lPlayers
         // 
         this.lPlayers.AutoSize = true;
         this.lPlayers.Location = new System.Drawing.Point(579, 33);
         this.lPlayers.Name = "lPlayers";
         this.lPlayers.Size = new System.Drawing.Size(54, 13);
         this.lPlayers.TabIndex = 11;
         this.lPlayers.Text = "Giocatori";
         // 
         // nudPlayers
         // 
         this.nudPlayers.Location = new System.Drawing.Point(582, 49);
         this.nudPlayers.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
         this.nudPlayers.Name = "nudPlayers";
         this.nudPlayers.Size = new System.Drawing.Size(50, 22);
         this.nudPlayers.TabIndex = 12;
         this.nudPlayers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.nudPlayers.ValueChanged += new System.EventHandler(this.nudPlayers_ValueChanged);
         // 
         // cbUnderline
         // 
         this.cbUnderline.Appearance = System.Windows.Forms.Appearance.Button;
         this.cbUnderline.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline);
         this.cbUnderline.Location = new System.Drawing.Point(198, 49);
         this.cbUnderline.Name = "cbUnderline";
         this.cbUnderline.Size = new System.Drawing.Size(90, 23);
         this.cbUnderline.TabIndex = 7;
         this.cbUnderline.Text = "Sottolineato";
         this.cbUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.cbUnderline.UseVisualStyleBackColor = true;
         this.cbUnderline.CheckedChanged += new System.EventHandler(this.cbUnderline_CheckedChanged);
         // 
         // cbItalic
         // 
         this.cbItalic.Appearance = System.Windows.Forms.Appearance.Button;
         this.cbItalic.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.cbItalic.Location = new System.Drawing.Point(102, 49);
         this.cbItalic.Name = "cbItalic";
         this.cbItalic.Size = new System.Drawing.Size(90, 23);
         this.cbItalic.TabIndex = 6;
         this.cbItalic.Text = "Italico";
         this.cbItalic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.cbItalic.UseVisualStyleBackColor = true;
         this.cbItalic.CheckedChanged += new System.EventHandler(this.cbItalic_CheckedChanged);
         // 
         // cbBold
         // 
         this.cbBold.Appearance = System.Windows.Forms.Appearance.Button;
         this.cbBold.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.cbBold.Location = new System.Drawing.Point(6, 49);
         this.cbBold.Name = "cbBold";
         this.cbBold.Size = new System.Drawing.Size(90, 23);
         this.cbBold.TabIndex = 5;
         this.cbBold.Text = "Grassetto";
         this.cbBold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.cbBold.UseVisualStyleBackColor = true;
         this.cbBold.CheckedChanged += new System.EventHandler(this.cbBold_CheckedChanged);
         // 
         // bClear
         // 
         this.bClear.Location = new System.Drawing.Point(486, 49);
         this.bClear.Name = "bClear";
         this.bClear.Size = new System.Drawing.Size(90, 23);
         this.bClear.TabIndex = 10;
         this.bClear.Text = "Pulisci";
         this.bClear.UseVisualStyleBackColor = true;
         this.bClear.Click += new System.EventHandler(this.bClear_Click);
         // 
         // bBackColor
         // 
         this.bBackColor.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.bBackColor.Location = new System.Drawing.Point(390, 49);
         this.bBackColor.Name = "bBackColor";
         this.bBackColor.Size = new System.Drawing.Size(90, 23);
         this.bBackColor.TabIndex = 9;
         this.bBackColor.Text = "Colore sfondo";
         this.bBackColor.UseVisualStyleBackColor = true;
         this.bBackColor.Click += new System.EventHandler(this.bBackColor_Click);
         // 
         // bTextColor
         // 
         this.bTextColor.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.bTextColor.Location = new System.Drawing.Point(294, 49);
         this.bTextColor.Name = "bTextColor";
         this.bTextColor.Size = new System.Drawing.Size(90, 23);
         this.bTextColor.TabIndex = 8;
         this.bTextColor.Text = "Colore testo";
         this.bTextColor.UseVisualStyleBackColor = true;
         this.bTextColor.Click += new System.EventHandler(this.bTextColor_Click);
         // 
         // rtbMessage
         // 
         this.rtbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.rtbMessage.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.rtbMessage.Location = new System.Drawing.Point(6, 78);
         this.rtbMessage.Name = "rtbMessage";
         this.rtbMessage.Size = new System.Drawing.Size(719, 221);
         this.rtbMessage.TabIndex = 13;
         this.rtbMessage.Text = "";
         this.rtbMessage.SelectionChanged += new System.EventHandler(this.rtbMessage_SelectionChanged);
         // 
         // cbFontSize
         // 
         this.cbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbFontSize.FormattingEnabled = true;
         this.cbFontSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
         this.cbFontSize.Location = new System.Drawing.Point(455, 22);
         this.cbFontSize.Name = "cbFontSize";
         this.cbFontSize.Size = new System.Drawing.Size(121, 21);
         this.cbFontSize.TabIndex = 4;
         this.cbFontSize.SelectedIndexChanged += new System.EventHandler(this.cbFontSize_SelectedIndexChanged);
         // 
         // bTelegram
         // 
         this.bTelegram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.bTelegram.Image = ((System.Drawing.Image)(resources.GetObject("bTelegram.Image")));
         this.bTelegram.Location = new System.Drawing.Point(750, 286);
         this.bTelegram.Name = "bTelegram";
         this.bTelegram.Size = new System.Drawing.Size(75, 69);
         this.bTelegram.TabIndex = 17;
         this.bTelegram.Text = "Invia su Telegram";
         this.bTelegram.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
         this.bTelegram.UseVisualStyleBackColor = true;
         this.bTelegram.Click += new System.EventHandler(this.bTelegram_Click);
         // 
         // fMail
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(837, 361);
         this.Controls.Add(this.bTelegram);
         this.Controls.Add(this.gbMessage);
         this.Controls.Add(this.lSubject);
         this.Controls.Add(this.tbSubject);
         this.Controls.Add(this.bCancel);
         this.Controls.Add(this.bOk);
         this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "fMail";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Mail";
         this.gbMessage.ResumeLayout(false);
         this.gbMessage.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudPlayers)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
