/*
 * Declares the enums and small data holders shared across the meter tool. They cover meter models
 * and hardware kinds, data and log-record kinds, and connection and search states. There are also
 * serial settings, holiday rows, TCP client state, command flags and command-line keys. Several
 * enums contain alias members with the same numeric value, so both names compare equal.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;

namespace MeterTool
{
    /// <summary>
    /// Модели счётчиков. Имена Fenbevel* и M104, M107 обозначают те же модели, что и Milandr*.
    /// </summary>
    public enum MeterModel
    {
        /// <summary>
        /// Members without explicit values are numbered from 0 in order. Inserting one here
        /// therefore renumbers every later model, including M104S onward.
        /// </summary>
        Teridian104, Teridian105,
        Milandr104, Milandr105, Milandr107, Milandr107S,
        Milandr305_11, Milandr305_12, Milandr305_32,
        Milandr306_11, Milandr306_12, Milandr306_22,
        Milandr307_11, Milandr307_12, Milandr307_21, Milandr307_22, Milandr307_32, Milandr307_42, Milandr307_52, Milandr307_62,
        Milandr307_11_bidir, Milandr307_12_bidir, Milandr307_21_bidir, Milandr307_22_bidir, Milandr307_32_bidir, Milandr307_42_bidir, Milandr307_52_bidir,
        Milandr307S_11_bidir, Milandr307S_12_bidir, Milandr307S_52_bidir,
        M104S, M104FL3P, M104SC,
        M104 = Milandr104, M107 = Milandr107,

        /// <summary>
        /// Each alias equals its Milandr counterpart. Enum.ToString on such a value may return
        /// either name, and a switch cannot list both as separate cases.
        /// </summary>
        Fenbevel104 = Milandr104, Fenbevel105 = Milandr105, Fenbevel107 = Milandr107, Fenbevel107S = Milandr107S,
        Fenbevel305_11 = Milandr305_11, Fenbevel305_12 = Milandr305_12, Fenbevel305_32 = Milandr305_32,
        Fenbevel306_11 = Milandr306_11, Fenbevel306_12 = Milandr306_12, Fenbevel306_22 = Milandr306_22,
        Fenbevel307_11 = Milandr307_11, Fenbevel307_12 = Milandr307_12, Fenbevel307_21 = Milandr307_21, Fenbevel307_22 = Milandr307_22,
        Fenbevel307_32 = Milandr307_32, Fenbevel307_42 = Milandr307_42, Fenbevel307_52 = Milandr307_52, Fenbevel307_62 = Milandr307_62,
        Fenbevel307_11_bidir = Milandr307_11_bidir, Fenbevel307_12_bidir = Milandr307_12_bidir, Fenbevel307_21_bidir = Milandr307_21_bidir,
        Fenbevel307_22_bidir = Milandr307_22_bidir, Fenbevel307_32_bidir = Milandr307_32_bidir, Fenbevel307_42_bidir = Milandr307_42_bidir,
        Fenbevel307_52_bidir = Milandr307_52_bidir,
        Fenbevel307S_11_bidir = Milandr307S_11_bidir, Fenbevel307S_12_bidir = Milandr307S_12_bidir, Fenbevel307S_52_bidir = Milandr307S_52_bidir
    }

    /// <summary>
    /// OnePhase is another name for SinglePhase, value 0.
    /// </summary>
    public enum MeterType { SinglePhase, ThreePhase, OnePhase = SinglePhase }

    public enum MeterGeneration { M2009, M2018, M2019 }

    public enum CoverType { Unknown, S1, S1_3PhReactHole, S2, S2_4PhReactHole, SPLIT, Cover10m }

    public enum Controller { Teridian, Milandr_1986BE21, Milandr_1986BE23, Fenbevel_1986BE23 = Milandr_1986BE23 }

    /// <summary>
    /// Тип адресации: 1 байт или 4 байта (серийный номер). Значение умножается на 3 при расчёте смещений в кадре.
    /// </summary>
    public enum AddressType { OneByte = 0, Bytes4 = 1 }

    public enum MtrDataType { Int1, Int2, Int3, Int4, UInt1, UInt2, UInt3, UInt4, Bcd4, Clock, String, Other }

    /// <summary>
    /// Вид записи журнала обмена, в порядке LogRecordIndicator.
    /// </summary>
    public enum LogRecordType { TxOK, RxBad, RxOK }

    public enum gsm_command { AT, ATDIALMODE, CBST, ATD, ATH0 }

    public enum tcp_connection_state { disconnect, connect }

    /// <summary>
    /// The explicit values keep these codes fixed regardless of member order.
    /// </summary>
    public enum RequestTypeCode : byte { modelWrite = 1, windowWrite = 2, bootloaderCommand = 21 }

    public enum ProfileType { Hourly, P30min }

    /// <summary>
    /// The implicit values run from SEARCH_OK = 0 to SEARCH_ERROR = 7.
    /// </summary>
    public enum search_result_enum { SEARCH_OK, SEARCH_ACK, SEARCH_IN_PROGRESS, SEARCH_BEFORE_RANGE, SEARCH_AFTER_RANGE, SEARCH_OUT_RANGE, SEARCH_LIST_EMPTY, SEARCH_ERROR }

    /// <summary>
    /// Скорость, чётность и стоповые биты порта; строка показывается в списке настроек.
    /// </summary>
    public class SerialSettings
    {
        /// <summary>
        /// The setters are private, so a settings object cannot change after construction.
        /// </summary>
        public int BaudRate { get; private set; }
        public Parity Parity { get; private set; }
        public StopBits StopBits { get; private set; }

        public SerialSettings(int baudRate, Parity parity, StopBits stopBits)
        {
            BaudRate = baudRate;
            Parity = parity;
            StopBits = stopBits;
        }

        public override string ToString()
        {
            // 9600 with Parity.Even and StopBits.One gives 9600 E1. Only StopBits.Two prints 2, so
            // One, OnePointFive and None all show 1.
            return BaudRate + " " + (Parity == Parity.None ? "N" : Parity.ToString().Substring(0, 1)) + (StopBits == StopBits.Two ? "2" : "1");
        }
    }

    /// <summary>
    /// Строка таблицы праздничных дней.
    /// </summary>
    public class Holiday
    {
        public byte Index { get; set; }
        public byte Day { get; set; }
        public byte Month { get; set; }

        public Holiday(byte number, byte day, byte month)
        {
            // The constructor's number argument becomes Index.
            Index = number;
            Day = day;
            Month = month;
        }
    }

    /// <summary>
    /// Строка таблицы показаний: номер объекта счётчика.
    /// </summary>
    public class ReadingItems
    {
        public byte parameter_id;
    }

    /// <summary>
    /// Состояние соединения с TCP-сервером.
    /// </summary>
    public struct client_items_t
    {
        /// <summary>
        /// This is a struct, so a copy shares the same Socket and transmit_buffer array but has its
        /// own status and transmit_len. Changes to those two fields on a copy do not reach the
        /// original.
        /// </summary>
        public Socket server;
        public tcp_connection_state tcp_connection_status;
        public byte[] transmit_buffer;
        public int transmit_len;
    }

    /// <summary>
    /// Интервал посылки и флаги выполняемых управляющих процедур.
    /// </summary>
    public struct CommandInfo
    {
        /// <summary>
        /// A default CommandInfo has interval 0 and every flag false.
        /// </summary>
        public int currentInterval;
        public bool software_jumper_activate;
        public bool software_jumper_deactivate;
        public bool procedure_init;
        public bool session_not_close;
        public bool serial_number_change;
        public bool relay_activate;
        public bool relay_deactivate;
    }

    /// <summary>
    /// Ключи командной строки.
    /// </summary>
    public struct AppKeys
    {
        /// <summary>
        /// A default AppKeys has a null start level and every feature flag false.
        /// </summary>
        public string app_start_level;
        public bool update_enable;
        public bool monitoring_enable;
        public bool calibration_enable;
    }
}
