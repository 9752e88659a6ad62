/*
 * Tests of the events tab. Each one builds a Rig around a simulated meter and opens a session. It
 * then ticks journal checkboxes and calls form handlers by name, waiting for the meter's requests
 * to be answered. Finally it checks the form's "events" DataTable, the message boxes shown, or the
 * simulated meter's own journals and clock. Read and Rows are the shared steps that choose
 * journals, run the read, and flatten the resulting table.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class EventsTests
    {
        /// <summary>
        /// Flattens each row to column 0 (the record's number) and column 3 (its description)
        /// joined by a space, e.g. "W0 включение счетчика", so a whole journal can be compared as
        /// one string array.
        /// </summary>
        private static string[] Rows(Rig rig)
        {
            return rig.Get<DataTable>("events").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[3]).ToArray();
        }

        /// <summary>
        /// Ticks the checkbox named "chkEvtList" plus each journal name, then runs the read.
        /// </summary>
        private static void Read(Rig rig, params string[] journals)
        {
            foreach (string journal in journals)
                rig.Get<CheckBox>("chkEvtList" + journal).Checked = true;
            rig.Do("btnEventsRead_Click");
            // WaitIdle must return true, so a read that never finishes fails here instead of
            // leaving an old table to be checked.
            Assert.True(rig.WaitIdle());
        }

        [Fact]
        public void ChoosingJournalsDrivesTheButtonsAndClearingNeedsAdministrator()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(0, "111111");
                Button read = rig.Get<Button>("btnEventsRead"), init = rig.Get<Button>("btnEventsInit");
                // With no journal ticked the read button starts disabled.
                Assert.False(read.Enabled);
                rig.Get<CheckBox>("chkEvtListSelectAll").Checked = true;
                // A single-phase meter without S has errors, errors1, warnings and messages.
                Assert.Equal(new[] { "chkEvtListErrors", "chkEvtListErrors1", "chkEvtListWarnings", "chkEvtListMessages" },
                    rig.Get<CheckBox[]>("event_chkboxes").Where(c => c.Checked).Select(c => c.Name));
                // The corrections journal is not offered on this meter; the S-meter test below
                // reads it.
                Assert.False(rig.Get<CheckBox>("chkEvtListCorrections").Enabled);
                Assert.True(read.Enabled);
                // The init button stays disabled in a level 0 session even when journals are
                // chosen.
                Assert.False(init.Enabled);
                // Unticking "select all" clears every journal again, and the read button follows.
                rig.Get<CheckBox>("chkEvtListSelectAll").Checked = false;
                Assert.False(read.Enabled);
                rig.Get<CheckBox>("chkEvtListWarnings").Checked = true;
                Assert.True(read.Enabled);
                // Clearing at level 0 is refused with one message box.
                rig.Do("btnEventsClear_Click");
                Assert.Contains("Недостаточный уровень доступа", rig.Messages.Single());
                // Journal 60 still holds its single record, so the refusal sent no clearing to the
                // meter.
                Assert.Single(rig.Meter.Journals[60]);
            }
        }

        [Fact]
        public void ReadShowsTheMetersEventsNewestFirstWithTextsAndTimes()
        {
            // Taken before the Rig is built, so the power-on record's time must fall after it; the
            // second of slack below covers rounding.
            DateTime powerOn = DateTime.Now;
            using (Rig rig = new Rig())
            {
                rig.OpenSession(1, "222222");
                // Adds the W1 warning; the time set that follows adds the M0 message.
                rig.Meter.RaiseMagneticField();
                rig.Get<DateTimePicker>("dtTime").Value = new DateTime(2026, 3, 1, 12, 0, 0);
                rig.Do("btnTimeSet_Click");
                Assert.True(rig.WaitIdle());
                Read(rig, "Warnings", "Messages");
                // Newest first within a journal: W1 comes above W0, and the chosen journals follow
                // each other in the table.
                Assert.Equal(new[] { "W1 воздействие магнитным полем", "W0 включение счетчика", "M0 установка даты/времени в счётчике" }, Rows(rig));
                DataTable events = rig.Get<DataTable>("events");
                Assert.InRange((DateTime)events.Rows[1][1], powerOn.AddSeconds(-1), DateTime.Now);
                // The meter's clock runs on from the set value, so the record's time may be up to
                // 10 seconds past 12:00:00.
                Assert.InRange(((DateTime)events.Rows[2][1] - new DateTime(2026, 3, 1, 12, 0, 0)).TotalSeconds, 0, 10);
                // Column 2 holds the record's value as a 16-character string, compared as shown.
                Assert.Equal("0000000000000100", events.Rows[2][2]);
            }
        }

        [Fact]
        public void ClearingEmptiesTheChosenJournalsAndRecordsIt()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(1, "222222");
                // Level 1 allows clearing; only the warnings journal is chosen.
                rig.Get<CheckBox>("chkEvtListWarnings").Checked = true;
                rig.Do("btnEventsClear_Click");
                Assert.True(rig.WaitIdle());
                Read(rig, "Messages");
                // The messages journal now holds just the record the clearing wrote.
                Assert.Equal(new[] { "M0 инициализация списков событий" }, Rows(rig));
            }
        }

        [Fact]
        public void ExportWritesTheShownEventsToCsv()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(0, "111111");
                Read(rig, "Warnings");
                // A unique temporary name, so concurrent runs don't read each other's files; the
                // handler's save dialog answers with it.
                rig.FileToChoose = Path.Combine(Path.GetTempPath(), "events-" + Guid.NewGuid().ToString("N") + ".csv");
                rig.Do("btnEventsExport_Click");
                string[] lines = File.ReadAllLines(rig.FileToChoose, Encoding.Default);
                File.Delete(rig.FileToChoose);
                Assert.Equal("Список событий", lines[0]);
                Assert.Equal("№;Время;Значение;Описание", lines[4]);
                Assert.StartsWith("W0;", lines[5]);
                Assert.EndsWith(";0000000000010000;включение счетчика;", lines[5]);
                Assert.Equal(6, lines.Length);
            }
        }

        [Fact]
        public void FirstMagneticFieldDateIsReadAndCleared()
        {
            using (Rig rig = new Rig())
            {
                // The first exposure's time; the second exposure must not replace it.
                DateTime first = rig.Meter.Clock;
                rig.Meter.RaiseMagneticField();
                rig.Meter.RaiseMagneticField();
                rig.OpenSession(1, "222222");
                TextBox date = rig.Get<TextBox>("txtMagneticFieldsExposure");
                rig.Do("btnReadTimeMagneticField_Click");
                Assert.True(rig.WaitIdle());
                // The text box shows the date as dd.MM.yyyy HH:mm:ss, within one second of the
                // first exposure.
                Assert.InRange((DateTime.ParseExact(date.Text, "dd.MM.yyyy HH:mm:ss", null) - first).TotalSeconds, -1, 1);
                rig.Do("btnClearTimeMagneticField_Click");
                Assert.True(rig.WaitIdle());
                rig.Do("btnReadTimeMagneticField_Click");
                Assert.True(rig.WaitIdle());
                // After clearing, a new read leaves the box empty.
                Assert.Equal("", date.Text);
                // The clear does not change the session level.
                Assert.Equal(1, rig.Meter.SessionLevel);
            }
        }

        [Fact]
        public void OnAnSMeterTheReadShowsTheCorrectionCountersAndCorrections()
        {
            // An S model, on which the corrections and communications journals exist.
            using (Rig rig = new Rig("107S.22-R-1L-D", "8.23"))
            {
                rig.OpenSession(1, "222222");
                // Here the read button is already enabled right after the session opens.
                Assert.True(rig.Get<Button>("btnEventsRead").Enabled);
                rig.Get<DateTimePicker>("dtTime").Value = new DateTime(2026, 3, 1, 12, 0, 0);
                rig.Do("btnTimeSet_Click");
                Assert.True(rig.WaitIdle());
                Read(rig, "Corrections", "Communications");
                // The time set counts as one reconfiguration and no configuration reset.
                Assert.Equal("1", rig.Get<TextBox>("txtReconfigurationCounter").Text);
                Assert.Equal("0", rig.Get<TextBox>("txtResetConfigurationCounter").Text);
                // The session's connection shows as a communications record, and the time set
                // shows as two correction records: the set time above the previous time.
                Assert.Equal(new[] { "CM0 подкл 'Администратор' порт 0", "CR1 установленное время", "CR0 предыдущее время" }, Rows(rig));
            }
        }

        [Fact]
        public void ACountAboveTheJournalsLimitAbortsTheRead()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(0, "111111");
                // A damaged list: more records than a meter without S keeps in its errors journal.
                for (int i = 0; i < 201; i++)
                    rig.Meter.Journals[18].Add(new MeterSim.Meter.JournalRecord { Time = DateTime.Now, Flags = 0x8000 });
                Read(rig, "Errors");
                Assert.Contains("Список содержит некорректное число записей", rig.Messages.Single());
                // A count out of range aborts the whole read: one message and an empty table, not
                // a truncated list.
                Assert.Empty(Rows(rig));
            }
        }
    }
}
