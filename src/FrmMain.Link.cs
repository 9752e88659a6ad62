/*
 * Under Mono, two missing events are stood in for: a 20 ms timer polls the serial port and calls
 * port_DataReceived when bytes wait or monoTcpReceived is set, and the grids' CellParsing handlers
 * are raised by reflection while a cell is validated or fails to commit, with the parsed value
 * written into the cell. The session password is turned into ASCII bytes here too. Outside Mono,
 * both start methods return at once.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace MeterTool
{
    // Последовательный порт под Mono и пароль сеанса.
    public partial class FrmMain
    {
        /// <summary>
        /// Mono не вызывает SerialPort.DataReceived в Linux: открытый порт опрашивается по таймеру.
        /// </summary>
        private readonly System.Windows.Forms.Timer monoPortPoll = new System.Windows.Forms.Timer { Interval = 20 };

        /// <summary>
        /// Под Mono пришедшие данные TCP сервера ждут разбора таймером опроса порта.
        /// </summary>
        private bool monoTcpReceived;

        private void StartMonoPortPolling()
        {
            // The Mono.Runtime type exists only under Mono.
            if (Type.GetType("Mono.Runtime") == null)
                return;
            monoPortPoll.Tick += (sender, e) =>
            {
                if ((port.IsOpen && port.BytesToRead > 0) || monoTcpReceived)
                {
                    // The flag is cleared before parsing, so a flag set while port_DataReceived
                    // runs is kept for the next tick.
                    monoTcpReceived = false;
                    port_DataReceived(port, null);
                }
            };
            monoPortPoll.Start();
        }

        /// <summary>
        /// Mono не вызывает CellParsing таблиц: введённое значение разбирается их обработчиками при
        /// проверке ячейки (или когда Mono сам не смог преобразовать текст), и разобранное значение
        /// записывается в ячейку.
        /// </summary>
        private void StartMonoGridParsing()
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            // OnCellParsing is protected, so it is reached by reflection; calling it raises
            // CellParsing and runs the form's handlers.
            MethodInfo raiseParsing = typeof(DataGridView).GetMethod("OnCellParsing", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (DataGridView grid in new DataGridView[] { gridLimits_Standard, gridSerial, gridIndication, gridAdjustments, gridReleConfig, gridLimits, gridHolidays, gridTariffs })
            {
                // Each grid has its own captured result, which carries a parse from CellValidating
                // to CellEndEdit of the same cell.
                DataGridViewCellParsingEventArgs parsed = null;
                Func<int, int, object, DataGridViewCellParsingEventArgs> parse = (row, column, text) =>
                {
                    DataGridViewCell cell = grid[column, row];
                    DataGridViewCellParsingEventArgs args = new DataGridViewCellParsingEventArgs(row, column, text, cell.ValueType, cell.InheritedStyle);
                    raiseParsing.Invoke(grid, new object[] { args });
                    // Null when no handler set ParsingApplied, so the cell keeps Mono's own
                    // conversion.
                    return args.ParsingApplied ? args : null;
                };
                grid.CellValidating += (sender, e) =>
                {
                    parsed = grid.IsCurrentCellInEditMode ? parse(e.RowIndex, e.ColumnIndex, e.FormattedValue) : null;
                };
                grid.CellEndEdit += (sender, e) =>
                {
                    // The row and column check keeps a result parsed for one cell from being
                    // written into another.
                    if (parsed != null && parsed.RowIndex == e.RowIndex && parsed.ColumnIndex == e.ColumnIndex)
                        grid[e.ColumnIndex, e.RowIndex].Value = parsed.Value;
                    parsed = null;
                };
                grid.DataError += (sender, e) =>
                {
                    // Only commit errors of a cell being edited are handled; any other error keeps
                    // the grid's default handling.
                    if ((e.Context & DataGridViewDataErrorContexts.Commit) == 0 || !grid.IsCurrentCellInEditMode)
                        return;
                    DataGridViewCellParsingEventArgs args = parse(e.RowIndex, e.ColumnIndex, grid.EditingControl.Text);
                    if (args == null)
                        return;
                    e.ThrowException = false;
                    // The edit is cancelled and the value set after DataError returns. For
                    // example, a "-" typed into gridLimits column 2 becomes "".
                    BeginInvoke((Action)(() =>
                    {
                        grid.CancelEdit();
                        grid.EndEdit();
                        grid[args.ColumnIndex, args.RowIndex].Value = args.Value;
                    }));
                };
            }
        }

        /// <summary>
        /// Пароль передаётся в счётчик символами ASCII; другой символ - ошибка ввода.
        /// </summary>
        private byte[] GetBytesFromString(string s)
        {
            // Encoding.ASCII would silently turn such characters into '?', so they are refused
            // instead.
            foreach (char c in s)
                if (c > 127)
                    throw new ArgumentException(english_language ? "The password may contain only Latin letters, digits and signs" : "Пароль может содержать только латинские буквы, цифры и знаки");
            return Encoding.ASCII.GetBytes(s);
        }
    }
}
