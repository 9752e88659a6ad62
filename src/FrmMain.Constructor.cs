/*
 * Builds the main form's full starting state in one constructor. First come field values that need
 * no controls: command byte sequences, per-model lists of object ids, the MtrObjects table indexed
 * by object id, the bilingual event text tables, the script command patterns, the TCP server texts
 * and the street light buffers. Then it sets the UI culture, calls InitializeComponent, fills and
 * selects combo boxes, and sets dialog file names. Next it attaches Change handlers to many
 * MtrObjects entries, so a new object value updates its control, and runs the remaining init
 * routines. Last, it reads command-line keys into appKeys before calling appKeys_Init.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace MeterTool
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Runs once when the form is created. args must not be null, because the foreach over it
        /// near the end would throw before appKeys_Init is reached. The order is fixed: plain
        /// fields first, then InitializeComponent, then control setup, handler wiring and init
        /// calls, and key parsing last.
        /// </summary>
        public FrmMain(string[] args)
        {
            // The helper object is built before anything else. The rest of this constructor body
            // never reads lib directly.
            lib = new Lib();
            // Entries are looked up by position, so the order must match the meter's bit or code
            // order for this output.
            InitiativeOutText = new string[] { "Cобытие в журнале самодиагностики", "Перерыв питания", "Событие в журнале параметров качества сети", "Воздействие магнитного поля", "Вскрытие клеммной крышки", "Вскрытие корпуса счетчика", "Превышение лимита мощности", "Сработка реле по максимальному току", "Сработка реле по магнитному полю", "Сработка реле по максимальному напряжению", "Сработка реле по небалансу токов", "Сработка реле по превышению температуры", "Изменение состояние дискретных входов" };
            // The first three entries are empty strings, so positions 0–2 produce no text in the
            // standard variant.
            InitiativeOutTextStandard = new string[] { "", "", "", "Воздействие магнитного поля", "Вскрытие клеммной крышки или вскрытие корпуса счетчика" };
            // A double constant stored once. Nothing else in the constructor reads or changes it,
            // and no command-line key below affects it.
            IDMThresholdMaxValue = 225.0;
            // The u suffix makes this and the two version values below uint literals, so any
            // comparison made against them is unsigned.
            projectVersionAvailable107 = 618u;
            // Kept in its own field, apart from projectVersionAvailable307bi on the next line, so
            // changing one value does not change the other.
            projectVersionAvailable307 = 31700u;
            // Larger than the 307 value above by exactly 10000. Both are fixed literals and
            // neither is derived from the other.
            projectVersionAvailable307bi = 41700u;
            // 65535 is the largest ushort value.
            LastRecordIndex307 = 65535;
            // Held as a string rather than a number, so any code that uses it as a timeout has to
            // parse it first.
            default_tcp_ping_timeout = "3";
            // Fixed at 3. Nothing later in the constructor changes it, and no command-line key
            // below touches it.
            maxRetrans = 3;

            // Команды
            cmd_GetAddresses = new byte[] { 255, 255, 255, 255, 15, 49, 196 };
            // Like cmd_GetAddresses above, this is a fixed byte sequence created once. Every
            // command array is its own instance, so editing one in place affects no other field.
            cmd_getAddressesDLMS = new byte[] { 250, 165, 95, 220, 48, 129 };
            // Ends with byte 13, as cmd_ATE0, cmd_ATH0 and cmd_ATDIALMODE below also do.
            cmd_AT = new byte[] { 65, 84, 13 };
            // Two bytes longer than cmd_AT, with the same first two bytes and the same last byte.
            cmd_ATE0 = new byte[] { 65, 84, 69, 48, 13 };
            // Unlike cmd_AT, this sequence does not end with byte 13. Its last byte is 61.
            cmd_CBST = new byte[] { 65, 84, 43, 67, 66, 83, 84, 61 };
            // Three bytes: the same first two as cmd_AT, with no closing 13.
            cmd_ATD = new byte[] { 65, 84, 68 };
            // Three equal bytes. It shares no leading bytes with the arrays that start with 65 and
            // 84.
            cmd_PPP = new byte[] { 43, 43, 43 };
            // Same length and shape as cmd_ATE0. The two arrays differ only in their third byte.
            cmd_ATH0 = new byte[] { 65, 84, 72, 48, 13 };
            // At 14 bytes, the longest array in the 65/84 group. Like cmd_AT, it starts with bytes
            // 65 and 84 and ends with 13.
            cmd_ATDIALMODE = new byte[] { 65, 84, 35, 68, 73, 65, 76, 77, 79, 68, 69, 61, 50, 13 };
            // Nine bytes that begin with the same four 255 bytes as cmd_GetAddresses. The
            // remaining five bytes are fixed.
            cmd_serial_request = new byte[] { 255, 255, 255, 255, 193, 3, 1, 180, 204 };
            // Also begins with four 255 bytes. At 26 bytes it is the longest fixed array in this
            // section, and every byte of it is a literal.
            answer_request_serial_msg = new byte[] { 255, 255, 255, 255, 128, 1, 3, 1, 15, 77, 105, 108, 117, 114, 77, 101, 116, 101, 114, 84, 111, 111, 108, 0, 9, 137 };

            // These interface names are indexed by the code the meter reports. Inserting or
            // reordering entries shifts every name after that point.
            str_interfaces_105_305 = new string[] { "нет", "Упрощенный", "RS-485", "PLC", "ZigBee", "универсальный драйвер", "Bluetooth", "CAN", "RF", "GSM", "WiFi" };
            // Five names, so valid codes for this list are 0..4. Index 0 holds "нет", as in the
            // other two interface lists.
            str_interfaces_107 = new string[] { "нет", "PLC", "G3-PLC/RF (автовыбор)", "RS-485", "ZigBee" };
            // Eleven names, covering codes 0..10. Entries 6..10 each name two interfaces joined by
            // a comma, all starting with RS-485.
            str_interfaces_307 = new string[] { "нет", "GSM", "PLC", "RS-485", "ZigBee", "G3-PLC/RF (автовыбор)", "RS-485, GSM", "RS-485, PLC", "RS-485, RS-485", "RS-485, ZigBee", "RS-485, G3-PLC/RF (автовыбор)" };
            // These temperature range names are indexed the same way as the interface lists above.
            str_cover_temp_105_305 = new string[] { "стандартный, -40...+70 °С", "расширенный, -50...+70 °С" };
            // Three entries, so codes 0..2 are valid. The 105/305 list above has only two entries,
            // codes 0..1, so the same code can be out of range for one model and valid for
            // another.
            str_cover_temp_107 = new string[] { "7мTH35 -40...+70 °С", "9мTH35 -40...+70 °С", "SPLIT" };
            // Also three entries, and both lists end with "SPLIT". The first entry here equals the
            // second entry of the 107 list, so the same name sits at a different code in each
            // model.
            str_cover_temp_307 = new string[] { "9мTH35 -40...+70 °С", "10м -40...+70 °С", "SPLIT" };
            // Starts as a non-null string.
            answer = "";
            // Created before InitializeComponent. FirmwareUpdateInit further down runs only after
            // the designer controls exist.
            fwUpdateObj = new FirmwareUpdate();

            // Наборы объектов по моделям
            M104_MObj = new byte[] { 1, 2, 3, 9 };
            // Per the MtrObjects table, ids 4..8 are total active energy and rates 1..4. Each is a
            // four-byte Bcd4 value with a factor of 0.01.
            M104_EObj = new byte[] { 4, 5, 6, 7, 8 };
            // Per the MtrObjects table, these are current rate, battery voltage, model, firmware
            // version, metrological version, firmware ID, meter serial and PCB serial, in this
            // order.
            M104_InfoObj = new byte[] { 10, 57, 32, 33, 83, 62, 68, 71 };
            // A single list that holds measurement ids (1, 2, 3, 77, 78, 9, 80) followed by the
            // same eight info ids as M105_InfoObj, in the same order.
            M105_MObj = new byte[] { 1, 2, 3, 77, 78, 9, 80, 10, 57, 32, 33, 83, 62, 68, 71 };
            // The 2019 variant differs from the list above only by an extra 0 entry before 83. The
            // position of every later row shifts by one.
            M105_MObj2019 = new byte[] { 1, 2, 3, 77, 78, 9, 80, 10, 57, 32, 33, 0, 83, 62, 68, 71 };
            // The first five ids match M104_EObj. Ids 72..76 add total reactive energy and its
            // four rates, also Bcd4 with a factor of 0.01.
            M105_EObj = new byte[] { 4, 5, 6, 7, 8, 72, 73, 74, 75, 76 };
            // Same content and order as M104_InfoObj. The arrays are separate instances, so
            // editing one leaves the other unchanged.
            M105_InfoObj = new byte[] { 10, 57, 32, 33, 83, 62, 68, 71 };
            // Id 96 appears twice in a row and 93 repeats four times in the 107ST list. The lists
            // are used as ordered row sequences, so duplicates produce repeated rows.
            M107S_MObj = new byte[] { 1, 2, 3, 77, 78, 9, 92, 80, 91, 10, 96, 96, 57, 32, 33, 0, 83, 62, 97, 68, 71 };
            // Same ids and order as M105_EObj.
            M107S_EObj = new byte[] { 4, 5, 6, 7, 8, 72, 73, 74, 75, 76 };
            // Compared with M105_InfoObj, this list adds frequency (id 9) at the front and
            // temperature (id 96) twice after the rate id.
            M107S_InfoObj = new byte[] { 9, 10, 96, 96, 57, 32, 33, 83, 62, 68, 71 };
            // Apart from the four 93 entries after id 2, this list equals M107S_MObj entry for
            // entry.
            M107ST_MObj = new byte[] { 1, 2, 93, 93, 93, 93, 3, 77, 78, 9, 92, 80, 91, 10, 96, 96, 57, 32, 33, 0, 83, 62, 97, 68, 71 };
            // Same ids and order as M107S_EObj.
            M107ST_EObj = new byte[] { 4, 5, 6, 7, 8, 72, 73, 74, 75, 76 };
            // Same as M107S_InfoObj. Unlike the measurement list above, it has no 0 entry and no
            // id 97.
            M107ST_InfoObj = new byte[] { 9, 10, 96, 96, 57, 32, 33, 83, 62, 68, 71 };
            // Ids 100..117 in ascending order: voltages, currents, then active, reactive and
            // apparent power for phases A, B and C. Each power group ends with its total, while
            // voltages and currents have none.
            M307_MObj = new byte[] { 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117 };
            // Ids 118..135 form two nine-id blocks, import active energy total plus rates 1..8,
            // then import reactive energy total plus rates 1..8. Each block matches the nine names
            // of M307E_Params. These objects use a factor of 0.001.
            M307_EObj = new byte[] { 118, 119, 120, 121, 122, 123, 124, 125, 126, 127, 128, 129, 130, 131, 132, 133, 134, 135 };
            // Equals M105_InfoObj with frequency (id 9) placed in front.
            M307_InfoObj = new byte[] { 9, 10, 57, 32, 33, 83, 62, 68, 71 };
            // Equals the list above with id 0, the project version entry in MtrObjects, inserted
            // before 83. M105_MObj2019 makes the same insertion.
            M307_InfoObj2019 = new byte[] { 9, 10, 57, 32, 33, 0, 83, 62, 68, 71 };
            // Same ids and order as M307_MObj. For this variant only the energy list differs from
            // the 307 lists.
            M307Bi_MObj = new byte[] { 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117 };
            // Unlike the 307 list above, this one inserts ids 149..157 after the import active
            // block and 158..166 after the import reactive block. Its order is the display order.
            M307Bi_EObj = new byte[] { 118, 119, 120, 121, 122, 123, 124, 125, 126, 149, 150, 151, 152, 153, 154, 155, 156, 157, 127, 128, 129, 130, 131, 132, 133, 134, 135, 158, 159, 160, 161, 162, 163, 164, 165, 166 };
            // Adds sine, cosine and tangent of the phase angle (ids 172, 173, 171, in that order)
            // to the 307 measurement list. This matches the last three names of M307S_Params. Each
            // of those objects is 16 bytes of type Other, not one scaled number.
            M307S_MObj = new byte[] { 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 172, 173, 171 };
            // Same ids and order as M307Bi_EObj, export blocks included.
            M307S_EObj = new byte[] { 118, 119, 120, 121, 122, 123, 124, 125, 126, 149, 150, 151, 152, 153, 154, 155, 156, 157, 127, 128, 129, 130, 131, 132, 133, 134, 135, 158, 159, 160, 161, 162, 163, 164, 165, 166 };
            // Starts with the three line voltages in the order A–B, B–C, A–C (ids 174, 176, 175).
            // Then come frequency, rate, temperature twice, and the info ids, including 0 and the
            // IDM version, 97.
            M307S_InfoObj = new byte[] { 174, 176, 175, 9, 10, 96, 96, 57, 32, 33, 0, 83, 62, 97, 68, 71 };

            // Created empty, and nothing in this constructor body adds to it directly.
            list_measure_obj_names = new List<string>();
            // A separate list of MtrObject references, created empty alongside the name list
            // above.
            list_measure_objects = new List<MtrObject>();
            // Energy names are split into one-phase and three-phase lists, but list_energy_objects
            // below is a single list used for both.
            list_energy_obj_names_1Phase = new List<string>();
            // Created empty, like its one-phase counterpart.
            list_energy_obj_names_3Phase = new List<string>();
            // One object list for both energy name lists above.
            list_energy_objects = new List<MtrObject>();
            // Like the measurement and energy groups, info rows have one name list and one object
            // list.
            list_info_obj_names = new List<string>();
            // These seven lists are new instances each time a form is built, so separate forms
            // never share them.
            list_info_objects = new List<MtrObject>();

            // Описание объектов счётчика
            MtrObjects = new MtrObject[]
            {
                new MtrObject((byte)0, english_language ? "Project version" : "Версия проекта", (byte)4, MtrDataType.Other),
                new MtrObject((byte)1, english_language ? "Voltage, V" : "Напряжение, В", (byte)3, MtrDataType.UInt3, 0.001),
                new MtrObject((byte)2, english_language ? "Current, A" : "Ток, А", (byte)3, MtrDataType.Int3, 0.001),
                new MtrObject((byte)3, english_language ? "Active power, W" : "Мощность активная, Вт", (byte)4, MtrDataType.Int4, 0.001),
                new MtrObject((byte)4, english_language ? "Total active energy, kW*h" : "Энергия активная суммарная, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)5, english_language ? "Active energy, Rate 1, kW*h" : "Энергия активная по тарифу 1, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)6, english_language ? "Active energy, Rate 2, kW*h" : "Энергия активная по тарифу 2, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)7, english_language ? "Active energy, Rate 3, kW*h" : "Энергия активная по тарифу 3, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)8, english_language ? "Active energy, Rate 4, kW*h" : "Энергия активная по тарифу 4, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)9, english_language ? "Frequency, Hz" : "Частота сети, Гц", (byte)2, MtrDataType.UInt2, 0.001),
                new MtrObject((byte)10, english_language ? "Current Rate" : "Текущий тариф", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)11, english_language ? "LCD parameters" : "Параметры индикации", (byte)4, MtrDataType.Other),
                new MtrObject((byte)12, english_language ? "hour power profile" : "Часовые срезы мощности", (byte)23, MtrDataType.Other),
                new MtrObject((byte)13, english_language ? "Control procedure" : "Управляющая процедура (НЕ параметр)", (byte)0, MtrDataType.Other),
                new MtrObject((byte)14, english_language ? "RTC" : "Часы реального времени", (byte)7, MtrDataType.Clock),
                new MtrObject((byte)15, english_language ? "Holiday schedule" : "Список праздничных дней", (byte)40, MtrDataType.Other),
                new MtrObject((byte)16, english_language ? "Power profile" : "Срезы мощности", (byte)0, MtrDataType.Other),
                new MtrObject((byte)17, english_language ? "Energy increase per month" : "Приращение энергии за месяц", (byte)0, MtrDataType.Other),
                new MtrObject((byte)18, english_language ? "Event list errors" : "Список событий errors", (byte)0, MtrDataType.Other),
                new MtrObject((byte)19, english_language ? "Max rate number" : "Максимальное число тарифов", (byte)1, MtrDataType.UInt1, 1.0, -1.0),
                new MtrObject((byte)20, english_language ? "Rate schedule, month1" : "Тарифное расписание на январь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)21, english_language ? "Rate schedule, month2" : "Тарифное расписание на февраль", (byte)64, MtrDataType.Other),
                new MtrObject((byte)22, english_language ? "Rate schedule, month3" : "Тарифное расписание на март", (byte)64, MtrDataType.Other),
                new MtrObject((byte)23, english_language ? "Rate schedule, month4" : "Тарифное расписание на апрель", (byte)64, MtrDataType.Other),
                new MtrObject((byte)24, english_language ? "Rate schedule, month5" : "Тарифное расписание на май", (byte)64, MtrDataType.Other),
                new MtrObject((byte)25, english_language ? "Rate schedule, month6" : "Тарифное расписание на июнь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)26, english_language ? "Rate schedule, month7" : "Тарифное расписание на июль", (byte)64, MtrDataType.Other),
                new MtrObject((byte)27, english_language ? "Rate schedule, month8" : "Тарифное расписание на август", (byte)64, MtrDataType.Other),
                new MtrObject((byte)28, english_language ? "Rate schedule, month9" : "Тарифное расписание на сентябрь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)29, english_language ? "Rate schedule, month10" : "Тарифное расписание на октябрь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)30, english_language ? "Rate schedule, month11" : "Тарифное расписание на ноябрь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)31, english_language ? "Rate schedule, month12" : "Тарифное расписание на декабрь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)32, english_language ? "Meter model" : "Модель счётчика Милур", (byte)20, MtrDataType.String),
                new MtrObject((byte)33, english_language ? "Firmware version" : "Версия встроенного программного обеспечения", (byte)4, MtrDataType.String),
                new MtrObject((byte)34, english_language ? "RTC Calibrate factor" : "Калибровка часов реального времени", (byte)2, MtrDataType.Other),
                new MtrObject((byte)35, english_language ? "Winter/Summer time auto switch" : "Управление автоматическим переходом на летнее/зимнее время", (byte)1, MtrDataType.Other),
                new MtrObject((byte)36, english_language ? "Power limited" : "Параметры ограничителя по мощности, Вт", (byte)10, MtrDataType.Other),
                new MtrObject((byte)37, english_language ? "Current limited" : "Параметры ограничителя по току, А", (byte)10, MtrDataType.Other),
                new MtrObject((byte)38, english_language ? "Voltage limited" : "Параметры ограничителя по напряжению, В", (byte)10, MtrDataType.Other),
                new MtrObject((byte)39, english_language ? "Magnetic field limited" : "Параметры ограничителя по магнитному полю, мТл", (byte)10, MtrDataType.Other),
                new MtrObject((byte)40, english_language ? "Temperature limited" : "Параметры ограничителя по температуре, °C", (byte)10, MtrDataType.Other),
                new MtrObject((byte)41, english_language ? "Session parameters" : "Параметры сеанса связи", (byte)5, MtrDataType.Other),
                new MtrObject((byte)42, english_language ? "USER level password" : "Пароль 1-го уровня", (byte)6, MtrDataType.Other),
                new MtrObject((byte)43, english_language ? "ADMIN level password" : "Пароль 2-го уровня", (byte)6, MtrDataType.Other),
                new MtrObject((byte)44, english_language ? "DEVELOPER level password" : "Пароль 3-го уровня", (byte)6, MtrDataType.Other),
                new MtrObject((byte)45, english_language ? "Event list Messages1" : "Список событий messages1", (byte)0, MtrDataType.Other),
                new MtrObject((byte)46, english_language ? "Event list Warnings1" : "Список событий warnings1", (byte)0, MtrDataType.Other),
                new MtrObject((byte)47, english_language ? "Event list Warnings2" : "Список событий warnings2", (byte)0, MtrDataType.Other),
                new MtrObject((byte)48, english_language ? "Event list Warnings3" : "Список событий warnings3", (byte)0, MtrDataType.Other),
                new MtrObject((byte)49, english_language ? "EPQ Voltage thresholds" : "ПКЭ. Пороги качества по напряжению", (byte)24, MtrDataType.Other),
                new MtrObject((byte)50, english_language ? "EPQ Voltage results" : "ПКЭ. Результаты контроля качества по напряжению", (byte)165, MtrDataType.Other),
                new MtrObject((byte)51, english_language ? "Flexible load control" : "Расширенное управление нагрузкой", (byte)4, MtrDataType.Other),
                new MtrObject((byte)52, english_language ? "Output load control state" : "Режимы и текущие состояния управляющих выходов счетчика", (byte)7, MtrDataType.Other),
                new MtrObject((byte)53, english_language ? "Dimension of energy values" : "Размерность значения энергий", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)54, english_language ? "Street light schedule for pulse output A" : "Управление освещением для выхода A", (byte)st_light_object_schedule_size, MtrDataType.Other),
                new MtrObject((byte)55, english_language ? "Street light schedule for pulse output R" : "Управление освещением для выхода R", (byte)st_light_object_schedule_size, MtrDataType.Other),
                new MtrObject((byte)56, english_language ? "Overload protection" : "Защитное отключение нагрузки 105/107", (byte)13, MtrDataType.Other),
                new MtrObject((byte)57, english_language ? "Battery voltage, V" : "Напряжение батареи резервного питания, В", (byte)2, MtrDataType.UInt2, 0.001),
                new MtrObject((byte)58, english_language ? "Messages2 list" : "Список событий messages2", (byte)0, MtrDataType.Other),
                new MtrObject((byte)59, english_language ? "Event list messages" : "Список событий messages", (byte)0, MtrDataType.Other),
                new MtrObject((byte)60, english_language ? "Event list warnings" : "Список событий warnings", (byte)0, MtrDataType.Other),
                new MtrObject((byte)61, english_language ? "Power profile integration time" : "Время интегрирования профиля мощности", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)62, english_language ? "Firmware ID" : "Цифровой идентификатор ПО", (byte)2, MtrDataType.UInt2, 0.0),
                new MtrObject((byte)63, english_language ? "Pulse output mode" : "Режим импульсного выхода счётчика", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)64, english_language ? "Pulse output polarity" : "Полярности выходов управления нагрузкой", (byte)2, MtrDataType.Other),
                new MtrObject((byte)65, english_language ? "Active power threshold for Load auto switch off" : "Порог автоматического отключения нагрузки", (byte)2, MtrDataType.UInt2),
                new MtrObject((byte)66, english_language ? "List of daily energy expenditure" : "Энергия в суточных интервалах", (byte)0, MtrDataType.Other),
                new MtrObject((byte)67, english_language ? "List of monthly energy expenditure" : "Энергия в месячных интервалах", (byte)0, MtrDataType.Other),
                new MtrObject((byte)68, english_language ? "Meter serial number" : "Серийный номер счетчика", (byte)15, MtrDataType.String),
                new MtrObject((byte)69, english_language ? "Answer timeout" : "Таймаут ответа счетчика", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)70, english_language ? "Calibrate for main channel I0" : "Параметры калибровки для канала I0", (byte)48, MtrDataType.Other),
                new MtrObject((byte)71, english_language ? "PCB serial number" : "Серийный номер печатного узла", (byte)15, MtrDataType.String),
                new MtrObject((byte)72, english_language ? "Total reactive energy, kvar*h" : "Энергия реактивная суммарная, квар*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)73, english_language ? "Reactive energy, Rate 1, kvar*h" : "Энергия реактивная по тарифу 1, квар*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)74, english_language ? "Reactive energy, Rate 2, kvar*h" : "Энергия реактивная по тарифу 2, квар*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)75, english_language ? "Reactive energy, Rate 3, kvar*h" : "Энергия реактивная по тарифу 3, квар*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)76, english_language ? "Reactive energy, Rate 1, kvar*h" : "Энергия реактивная по тарифу 4, квар*ч", (byte)4, MtrDataType.Bcd4, 0.01),
                new MtrObject((byte)77, english_language ? "Reactive power, var" : "Мощность реактивная, вар", (byte)4, MtrDataType.Int4, 0.001),
                new MtrObject((byte)78, english_language ? "Apparent power, VA" : "Мощность полная, ВА", (byte)4, MtrDataType.Int4, 0.001),
                new MtrObject((byte)79, english_language ? "Options" : "Дополнительные параметры", (byte)20, MtrDataType.Other),
                new MtrObject((byte)80, english_language ? "Cosine of angle value" : "Косинус угла", (byte)2, MtrDataType.Int2, 0.001),
                new MtrObject((byte)81, english_language ? "Calibrate for neutral channel I3" : "Параметры калибровки для канала I3", (byte)48, MtrDataType.Other),
                new MtrObject((byte)82, english_language ? "Current channel selection" : "Выбор канала тока", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)83, english_language ? "Version of the firmware metrological part" : "Версия метрологической части ПО", (byte)4, MtrDataType.String),
                new MtrObject((byte)84, english_language ? "Built-in relay control" : "Управление встроенным реле отключения нагрузки", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)85, english_language ? "Addressing type" : "Тип адресации", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)86, english_language ? "Meter firmware parameters" : "Параметры прошивки счетчика", (byte)28, MtrDataType.Other),
                new MtrObject((byte)87, english_language ? "Configuration" : "Конфигурация", (byte)2, MtrDataType.UInt2),
                new MtrObject((byte)88, english_language ? "Retranslate data enable" : "Разрешение ретрансляции данных", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)89, english_language ? "The first date of a magnetic field exposure" : "Первая дата воздействия магнитным полем", (byte)7, MtrDataType.Clock),
                new MtrObject((byte)90, english_language ? "Reload enable" : "Разрешение перезагрузки", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)91, english_language ? "Tangent of angle value" : "Тангенс угла", (byte)4, MtrDataType.Int4, 0.001),
                new MtrObject((byte)92, english_language ? "Sine of angle value" : "Синус угла", (byte)4, MtrDataType.Int4, 0.001),
                new MtrObject((byte)93, english_language ? "Current unbalance" : "Небаланс токов, A", (byte)13, MtrDataType.Other),
                new MtrObject((byte)94, english_language ? "Deviation voltage" : "Отклонения напряжения, В", (byte)12, MtrDataType.Other),
                new MtrObject((byte)95, english_language ? "Frequency deviation" : "Отклонение частоты, Гц", (byte)4, MtrDataType.Other),
                new MtrObject((byte)96, english_language ? "Temperature" : "Температура, °C", (byte)6, MtrDataType.Other),
                new MtrObject((byte)97, english_language ? "IDM Version" : "Версия IDM", (byte)4, MtrDataType.Other),
                new MtrObject((byte)98, english_language ? "Magnetic field threshold" : "Порог обнаружения магнитного поля", (byte)2, MtrDataType.UInt2, 1.0),
                new MtrObject((byte)99, english_language ? "InitiativeOut" : "Инициативный выход", (byte)2, MtrDataType.Other),
                new MtrObject((byte)100, english_language ? "Voltage, phase A, V" : "Напряжение, фаза A, В", (byte)3, MtrDataType.UInt3, 0.001),
                new MtrObject((byte)101, english_language ? "Voltage, phase B, V" : "Напряжение, фаза B, В", (byte)3, MtrDataType.UInt3, 0.001),
                new MtrObject((byte)102, english_language ? "Voltage, phase C, V" : "Напряжение, фаза C, В", (byte)3, MtrDataType.UInt3, 0.001),
                new MtrObject((byte)103, english_language ? "Current, phase A, A" : "Ток, фаза A, А", (byte)3, MtrDataType.Int3, 0.0001),
                new MtrObject((byte)104, english_language ? "Current, phase B, A" : "Ток, фаза B, А", (byte)3, MtrDataType.Int3, 0.0001),
                new MtrObject((byte)105, english_language ? "Current, phase C, A" : "Ток, фаза C, А", (byte)3, MtrDataType.Int3, 0.0001),
                new MtrObject((byte)106, english_language ? "Active power, phase A, W" : "Активная мощность, фаза A, Вт", (byte)4, MtrDataType.Int4, 0.01),
                new MtrObject((byte)107, english_language ? "Active power, phase B, W" : "Активная мощность, фаза B, Вт", (byte)4, MtrDataType.Int4, 0.01),
                new MtrObject((byte)108, english_language ? "Active power, phase C, W" : "Активная мощность, фаза C, Вт", (byte)4, MtrDataType.Int4, 0.01),
                new MtrObject((byte)109, english_language ? "Total active power, W" : "Активная мощность, Сумма, Вт", (byte)4, MtrDataType.Int4, 0.01),
                new MtrObject((byte)110, english_language ? "Reactive power, phase A, var" : "Реактивная мощность, фаза A, вар", (byte)4, MtrDataType.Int4, 0.01),
                new MtrObject((byte)111, english_language ? "Reactive power, phase B, var" : "Реактивная мощность, фаза B, вар", (byte)4, MtrDataType.Int4, 0.01),
                new MtrObject((byte)112, english_language ? "Reactive power, phase C, var" : "Реактивная мощность, фаза C, вар", (byte)4, MtrDataType.Int4, 0.01),
                new MtrObject((byte)113, english_language ? "Total reactive power, var" : "Реактивная мощность, Сумма, вар", (byte)4, MtrDataType.Int4, 0.01),
                new MtrObject((byte)114, english_language ? "Apparent power, phase A, VA" : "Полная мощность, фаза A, ВА", (byte)4, MtrDataType.UInt4, 0.01),
                new MtrObject((byte)115, english_language ? "Apparent power, phase B, VA" : "Полная мощность, фаза B, ВА", (byte)4, MtrDataType.UInt4, 0.01),
                new MtrObject((byte)116, english_language ? "Apparent power, phase C, VA" : "Полная мощность, фаза C, ВА", (byte)4, MtrDataType.UInt4, 0.01),
                new MtrObject((byte)117, english_language ? "Total apparent power, VA" : "Полная мощность, Сумма, ВА", (byte)4, MtrDataType.UInt4, 0.01),
                new MtrObject((byte)118, english_language ? "Total import active energy, kW*h" : "Энергия активная импортируемая суммарная, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)119, english_language ? "Import active energy, Rate 1, kW*h" : "Энергия активная импортируемая по тарифу 1, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)120, english_language ? "Import active energy, Rate 2, kW*h" : "Энергия активная импортируемая по тарифу 2, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)121, english_language ? "Import active energy, Rate 3, kW*h" : "Энергия активная импортируемая по тарифу 3, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)122, english_language ? "Import active energy, Rate 4, kW*h" : "Энергия активная импортируемая по тарифу 4, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)123, english_language ? "Import active energy, Rate 5, kW*h" : "Энергия активная импортируемая по тарифу 5, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)124, english_language ? "Import active energy, Rate 6, kW*h" : "Энергия активная импортируемая по тарифу 6, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)125, english_language ? "Import active energy, Rate 7, kW*h" : "Энергия активная импортируемая по тарифу 7, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)126, english_language ? "Import active energy, Rate 8, kW*h" : "Энергия активная импортируемая по тарифу 8, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)127, english_language ? "Total import reactive energy, kvar*h" : "Энергия реактивная импортируемая суммарная, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)128, english_language ? "Import reactive energy, Rate 1, kvar*h" : "Энергия реактивная импортируемая по тарифу 1, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)129, english_language ? "Import reactive energy, Rate 2, kvar*h" : "Энергия реактивная импортируемая по тарифу 2, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)130, english_language ? "Import reactive energy, Rate 3, kvar*h" : "Энергия реактивная импортируемая по тарифу 3, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)131, english_language ? "Import reactive energy, Rate 4, kvar*h" : "Энергия реактивная импортируемая по тарифу 4, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)132, english_language ? "Import reactive energy, Rate 5, kvar*h" : "Энергия реактивная импортируемая по тарифу 5, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)133, english_language ? "Import reactive energy, Rate 6, kvar*h" : "Энергия реактивная импортируемая по тарифу 6, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)134, english_language ? "Import reactive energy, Rate 7, kvar*h" : "Энергия реактивная импортируемая по тарифу 7, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)135, english_language ? "Import reactive energy, Rate 8, kvar*h" : "Энергия реактивная импортируемая по тарифу 8, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)136, english_language ? "Calibrate factors table" : "Параметры калибровки", (byte)136, MtrDataType.Other),
                new MtrObject((byte)137, english_language ? "Rate schedule, month 1" : "Тарифное расписание на январь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)138, english_language ? "Rate schedule, month 2" : "Тарифное расписание на февраль", (byte)64, MtrDataType.Other),
                new MtrObject((byte)139, english_language ? "Rate schedule, month 3" : "Тарифное расписание на март", (byte)64, MtrDataType.Other),
                new MtrObject((byte)140, english_language ? "Rate schedule, month 4 " : "Тарифное расписание на апрель", (byte)64, MtrDataType.Other),
                new MtrObject((byte)141, english_language ? "Rate schedule, month 5" : "Тарифное расписание на май", (byte)64, MtrDataType.Other),
                new MtrObject((byte)142, english_language ? "Rate schedule, month 6" : "Тарифное расписание на июнь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)143, english_language ? "Rate schedule, month 7" : "Тарифное расписание на июль", (byte)64, MtrDataType.Other),
                new MtrObject((byte)144, english_language ? "Rate schedule, month 8" : "Тарифное расписание на август", (byte)64, MtrDataType.Other),
                new MtrObject((byte)145, english_language ? "Rate schedule, month 9" : "Тарифное расписание на сентябрь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)146, english_language ? "Rate schedule, month 10" : "Тарифное расписание на октябрь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)147, english_language ? "Rate schedule, month 11" : "Тарифное расписание на ноябрь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)148, english_language ? "Rate schedule, month 12" : "Тарифное расписание на декабрь", (byte)64, MtrDataType.Other),
                new MtrObject((byte)149, english_language ? "Total export active energy, kW*h" : "Энергия активная экспортируемая суммарная, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)150, english_language ? "Export active energy, Rate 1, kW*h" : "Энергия активная экспортируемая по тарифу 1, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)151, english_language ? "Export active energy, Rate 2, kW*h" : "Энергия активная экспортируемая по тарифу 2, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)152, english_language ? "Export active energy, Rate 3, kW*h" : "Энергия активная экспортируемая по тарифу 3, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)153, english_language ? "Export active energy, Rate 4, kW*h" : "Энергия активная экспортируемая по тарифу 4, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)154, english_language ? "Export active energy, Rate 5, kW*h" : "Энергия активная экспортируемая по тарифу 5, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)155, english_language ? "Export active energy, Rate 6, kW*h" : "Энергия активная экспортируемая по тарифу 6, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)156, english_language ? "Export active energy, Rate 7, kW*h" : "Энергия активная экспортируемая по тарифу 7, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)157, english_language ? "Export active energy, Rate 8, kW*h" : "Энергия активная экспортируемая по тарифу 8, кВт*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)158, english_language ? "Total export reactive energy, kvar*h" : "Энергия реактивная экспортируемая суммарная, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)159, english_language ? "Export reactive energy, Rate 1, kvar*h" : "Энергия реактивная экспортируемая по тарифу 1, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)160, english_language ? "Export reactive energy, Rate 2, kvar*h" : "Энергия реактивная экспортируемая по тарифу 2, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)161, english_language ? "Export reactive energy, Rate 3, kvar*h" : "Энергия реактивная экспортируемая по тарифу 3, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)162, english_language ? "Export reactive energy, Rate 4, kvar*h" : "Энергия реактивная экспортируемая по тарифу 4, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)163, english_language ? "Export reactive energy, Rate 5, kvar*h" : "Энергия реактивная экспортируемая по тарифу 5, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)164, english_language ? "Export reactive energy, Rate 6, kvar*h" : "Энергия реактивная экспортируемая по тарифу 6, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)165, english_language ? "Export reactive energy, Rate 7, kvar*h" : "Энергия реактивная экспортируемая по тарифу 7, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)166, english_language ? "Export reactive energy, Rate 8, kvar*h" : "Энергия реактивная экспортируемая по тарифу 8, квар*ч", (byte)4, MtrDataType.Bcd4, 0.001),
                new MtrObject((byte)167, english_language ? "Energy and pulse output configuration" : "Конфигурация учета энергий и импульсных выходов", (byte)1, MtrDataType.Other),
                new MtrObject((byte)168, english_language ? "Power quality parameters" : "ПКЭ", (byte)44, MtrDataType.Other),
                new MtrObject((byte)169, english_language ? "Overload protection 306/307" : "Защитное отключение нагрузки 306/307", (byte)25, MtrDataType.Other),
                new MtrObject((byte)170, english_language ? "Overload protection result" : "Причина защитного отключения", (byte)2, MtrDataType.Other),
                new MtrObject((byte)171, english_language ? "Tangent of the phase angle, phase A" : "Тангенс фазного угла, фаза A", (byte)16, MtrDataType.Other),
                new MtrObject((byte)172, english_language ? "Sine of the phase angle, phase A" : "Синус фазного угла, фаза A", (byte)16, MtrDataType.Other),
                new MtrObject((byte)173, english_language ? "Cosine of the phase angle, phase A" : "Косинус фазного угла, фаза A", (byte)16, MtrDataType.Other),
                new MtrObject((byte)174, english_language ? "Line voltage beetwin A & B phases" : "Линейное напряжение между фазами A и B ", (byte)4, MtrDataType.UInt4, 0.001),
                new MtrObject((byte)175, english_language ? "Line voltage beetwin A & C phases" : "Линейное напряжение между фазами A и C ", (byte)4, MtrDataType.UInt4, 0.001),
                new MtrObject((byte)176, english_language ? "Line voltage beetwin B & C phases" : "Линейное напряжение между фазами B и C ", (byte)4, MtrDataType.UInt4, 0.001),
                new MtrObject((byte)177, english_language ? "Asymmetry coefficients" : "Коэффициенты несимметрии напряжения", (byte)8, MtrDataType.Other),
                new MtrObject((byte)178, english_language ? "RMS asymmetry voltage" : "RMS напряжений несимметрии", (byte)6, MtrDataType.Other),
                new MtrObject((byte)179, english_language ? "Control discrete I/O" : "Состояние дискретных входов/выходов", (byte)2, MtrDataType.Int2),
                new MtrObject((byte)180, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)181, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)182, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)183, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)184, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)185, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)186, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)187, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)188, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)189, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)190, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)191, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)192, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)193, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)194, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)195, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)196, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)197, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)198, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)199, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)200, english_language ? "Energy at the beginning of the year" : "Список Энергия на начало года", (byte)0, MtrDataType.Other),
                new MtrObject((byte)201, english_language ? "Data correction events list" : "Список Журнал коррекций данных", (byte)0, MtrDataType.Other),
                new MtrObject((byte)202, english_language ? "Self diagnostic list" : "Список Журнал самодиагностики", (byte)0, MtrDataType.Other),
                new MtrObject((byte)203, english_language ? "Communication list" : "Список Журнал подключений", (byte)0, MtrDataType.Other),
                new MtrObject((byte)204, english_language ? "Correction counter" : "Счетчик коррекций", (byte)20, MtrDataType.Other),
                new MtrObject((byte)205, english_language ? "Running hours" : "Время наработки счетчика", (byte)4, MtrDataType.Other),
                new MtrObject((byte)206, english_language ? "Temperatute range" : "Температурный диапазон", (byte)2, MtrDataType.Other),
                new MtrObject((byte)207, english_language ? "Calibration date" : "Дата калибровки", (byte)7, MtrDataType.Clock),
                new MtrObject((byte)208, english_language ? "Date of manufacture" : "Дата производства", (byte)7, MtrDataType.Clock),
                new MtrObject((byte)209, english_language ? "Reserved" : "Резерв", (byte)0, MtrDataType.Other),
                new MtrObject((byte)210, english_language ? "Power seal limiter" : "Параметры ограничителя по вскрытию электронных пломб", (byte)2, MtrDataType.Other),
                new MtrObject((byte)211, english_language ? "Relay manage messages" : "Список Журнал управления реле", (byte)0, MtrDataType.Other),
                new MtrObject((byte)212, english_language ? "Billing Date" : "Дата расчетного периода", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)213, english_language ? "Indication Timer EPQ" : "Часовой таймер обновления индикатора события EPQ", (byte)2, MtrDataType.UInt2, 1.0),
                new MtrObject((byte)214, english_language ? "Limits" : "Пороговое значение тангенса сети и активной мощности", (byte)8, MtrDataType.Other),
                new MtrObject((byte)215, english_language ? "Current list" : "Журнал токов", (byte)0, MtrDataType.Other),
                new MtrObject((byte)216, english_language ? "Transformation ratio" : "Коэффициент транcформации по току/напряжению", (byte)4, MtrDataType.Other),
                new MtrObject((byte)217, english_language ? "VPP voltage" : "Напряжение VPP", (byte)48, MtrDataType.Other),
                new MtrObject((byte)218, english_language ? "Disabling a service command" : "Отключение сервисной команды", (byte)2, MtrDataType.Other),
                new MtrObject((byte)219, english_language ? "Relay control mode" : "Режим управление реле", (byte)1, MtrDataType.UInt1),
                new MtrObject((byte)220, english_language ? "Current imbalance Limiter" : "Параметры ограничителя по разбалансу токов, мА", (byte)10, MtrDataType.Other),
                new MtrObject((byte)221, english_language ? "Relay state" : "Состояние управления реле", (byte)1, MtrDataType.Int1)
            };

            // The three markers are indexed by record direction or state, so callers must pass
            // 0..2.
            LogRecordIndicator = new string[] { "->", "-X", "<-" };
            // In an RTF colour table the first entry is empty and means the default colour. The
            // colours listed here are therefore referenced as \cf1 onward, with red as 1.
            LogColorTable = "{\\colortbl;\r\n            \\red255\\green0\\blue0;\r\n            \\red0\\green255\\blue0;\r\n            \\red0\\green0\\blue255;\r\n            \\red0\\green255\\blue255;\r\n            \\red255\\green0\\blue255;\r\n            \\red255\\green255\\blue0;\r\n            \\red255\\green255\\blue255;\r\n            \\red0\\green0\\blue128;\r\n            \\red0\\green128\\blue128;\r\n            \\red0\\green128\\blue0;\r\n            \\red128\\green0\\blue128;\r\n            \\red128\\green0\\blue0;\r\n            \\red128\\green128\\blue0;\r\n            \\red128\\green128\\blue128;\r\n            \\red192\\green192\\blue192;}";
            // Starts true, and no command-line key below changes it.
            LoopAuto = true;
            // A first-in first-out queue, so byte arrays leave it in the order they were added. It
            // starts empty.
            queue = new Queue<byte[]>();
            // 255 is only the initial capacity; the list grows past it if needed.
            data = new List<byte>(255);
            // The row caps depend on meter type: 23 one-phase measurement rows against 8
            // three-phase rows on the next line.
            MeasureRowsMaxNumber1Phase = 23;
            // Three-phase cap, set separately from the one-phase cap above.
            MeasureRowsMaxNumber3Phase = 8;
            // Row cap for the info section. It is a fixed number, not counted from any of the info
            // id lists above.
            InfoRowsMaxNumber = 12;
            // Row cap for the energy section, also a fixed number independent of the id lists.
            EnergyRowsMaxNumber = 20;
            // Eight parameter names, three more than M307_Params on the next line. The extra three
            // are sine, cosine and tangent of the phase angle, in the same order as ids 172, 173,
            // 171 in M307S_MObj.
            M307S_Params = new string[] { "Напряжение, В", "Ток, А", "Активная мощность, Вт", "Реактивная мощность, вар", "Полная мощность, ВА", "Синус фазного угла", "Косинус фазного угла", "Тангенс фазного угла" };
            // Holds the first five names of M307S_Params in the same order. The two arrays are
            // separate, so a change to one is not seen in the other.
            M307_Params = new string[] { "Напряжение, В", "Ток, А", "Активная мощность, Вт", "Реактивная мощность, вар", "Полная мощность, ВА" };
            // Nine names, the total plus rates 1..8. Each nine-id energy block in M307_EObj and
            // M307Bi_EObj, for example 118..126, has one id per name in this order.
            M307E_Params = new string[] { "Энергия суммарная", "Энергия по тарифу 1", "Энергия по тарифу 2", "Энергия по тарифу 3", "Энергия по тарифу 4", "Энергия по тарифу 5", "Энергия по тарифу 6", "Энергия по тарифу 7", "Энергия по тарифу 8" };
            // Created empty.
            reading_list = new List<ReadingItems>();
            // 32 bytes for the 8-zone schedule. The first twelve bytes carry settings and the rest
            // are 255.
            tariff_8_zone_default = new byte[] { 0, 0, 17, 17, 7, 0, 0, 0, 23, 0, 17, 17, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 };
            // 64 bytes for the 16-zone schedule, matching the 64-byte size of the monthly tariff
            // objects. The same twelve leading bytes are followed by 255 filler.
            tariff_16_zone_default = new byte[] { 0, 0, 17, 17, 7, 0, 0, 0, 23, 0, 17, 17, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 };

            // Тексты журналов событий
            errors = new string[]
            {
                english_language ? "Errors" : "Ошибки",
                english_language ? "the battery is bad" : "разряжена батарея резервного питания",
                english_language ? "EEPROM write error" : "ошибка записи в EEPROM",
                english_language ? "RTC error" : "некорректные дата/время",
                english_language ? "crc error of energy in BKP" : "ошибка CRC энергии в BKP",
                english_language ? "crc error of energy in EEPROM" : "ошибка CRC энергии в EEPROM",
                english_language ? "hardfault" : "hardfault",
                english_language ? "incorrect streetlight schedule" : "неверное расписание уличиного освещения",
                english_language ? "incorrect tariff schedule" : "некорректное тарифное расписание",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв"
            };
            // Every event text table here has 17 entries: entry 0 is the heading and entries 1..16
            // follow. Lookups by event position depend on that count and order, including the
            // "reserved" placeholders.
            errors1 = new string[]
            {
                english_language ? "Errors" : " Ошибки",
                english_language ? "Error reading from EEPROM" : "Ошибка чтения из EEPROM",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв"
            };
            // Uses the same 17-entry layout as errors, but entries 1..7 here hold seven texts
            // where errors has eight in 1..8. The same position can therefore name a different
            // event: "hardfault" is entry 5 here and entry 6 there.
            errors107S = new string[]
            {
                english_language ? "Errors" : "Ошибки",
                english_language ? "the battery is bad" : "разряжена батарея резервного питания",
                english_language ? "error writing to external memory" : "ошибка записи во внешнюю память",
                english_language ? "RTC incorrect" : "некорректные дата/время",
                english_language ? "crc error when restoring energy from external memory" : "ошибка контрольной суммы при восстановлении накопленной энергии из внешней памяти",
                english_language ? "hardfault" : "hardfault",
                english_language ? "incorrect streetlight schedule" : "некорректное расписание уличного освещения",
                english_language ? "incorrect rate schedule" : "некорректное тарифное расписание",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв"
            };
            // Here entries 4 and 5 are the rate and street-light schedule texts, and "hardfault"
            // is entry 6, the same position as in errors. Each text is chosen once from
            // english_language as it stands at construction.
            errors305 = new string[]
            {
                english_language ? "Errors" : "Ошибки",
                english_language ? "the battery is bad" : "батарея разряжена",
                english_language ? "EEPROM write error" : "ошибка записи в EEPROM",
                english_language ? "RTC error" : "ошибка часов реального времени",
                english_language ? "incorrect rate schedule" : "неверное тарифное расписание",
                english_language ? "incorrect street light schedule" : "неверное расписание освещения",
                english_language ? "hardfault" : "hardfault",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв"
            };
            // Same texts in both languages as errors107S, entry for entry. The two arrays are
            // separate instances.
            errors307S = new string[]
            {
                english_language ? "Errors" : "Ошибки",
                english_language ? "the battery is bad" : "разряжена батарея резервного питания",
                english_language ? "error writing to external memory" : "ошибка записи во внешнюю память",
                english_language ? "RTC incorrect" : "некорректные дата/время",
                english_language ? "crc error when restoring energy from external memory" : "ошибка контрольной суммы при восстановлении накопленной энергии из внешней памяти",
                english_language ? "hardfault" : "hardfault",
                english_language ? "incorrect streetlight schedule" : "некорректное расписание уличного освещения",
                english_language ? "incorrect rate schedule" : "некорректное тарифное расписание",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв"
            };
            // Every one of the 16 event positions has a named text here, with no reserved
            // placeholder.
            messages107 = new string[]
            {
                english_language ? "Messages" : "Сообщения",
                english_language ? "factory reset" : "сброс на заводские установки",
                english_language ? "Change of rate schedule" : "изменение тарифного расписания",
                english_language ? "Change of holiday schedule" : "изменение праздничного расписания",
                english_language ? "energy reset" : "сброс энергий",
                english_language ? "power profile reset" : "инициализация профиля нагрузки",
                english_language ? "change session settings" : "изменение параметров сеанса связи",
                english_language ? "User level password was changed" : "изменение пароля уровня Пользователя",
                english_language ? "Admin level password was changed" : "изменение пароля уровня Администратора",
                english_language ? "Developer level password was changed" : "изменение пароля уровня Конфигуратора",
                english_language ? "password was locked" : "блокирование пароля",
                english_language ? "metrology check mode was turn on" : "включение режима поверки",
                english_language ? "metrology main mode was turn on" : "включение основного режима импульсных выходов",
                english_language ? "list of events was initialized" : "инициализация списков событий",
                english_language ? "date/time was set" : "установка даты/времени в счётчике",
                english_language ? "Dayly energy profile list initialized" : "Инициализация списка энергий в суточных интервалах",
                english_language ? "Monthly energy profile list initialized" : "Инициализация списка энергий в месячных интервалах"
            };
            // Positions 3..5 and 13..14 are reserved here, while messages107 names events in those
            // slots, so the two tables are not interchangeable. For example, energy reset is entry
            // 2 here but entry 4 in messages107.
            messages107S = new string[]
            {
                english_language ? "Messages" : "Сообщения",
                english_language ? "factory reset" : "сброс на заводские установки",
                english_language ? "energy reset" : "сброс энергий",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "change session settings" : "изменение параметров сеанса связи",
                english_language ? "user level password was changed" : "изменение пароля уровня Пользователя",
                english_language ? "admin level password was changed" : "изменение пароля уровня Администратора",
                english_language ? "developer level password was changed" : "изменение пароля уровня Конфигуратора",
                english_language ? "access is blocked" : "блокирование доступа",
                english_language ? "metrology check mode is turn on" : "включение режима поверки",
                english_language ? "metrology main mode is turn on" : "включение основного режима импульсных выходов",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "voltage list initialized" : "инициализация журнала токов",
                english_language ? "relay control list initialized" : "инициализация журнала управления реле"
            };
            // Every event position 1..16 is reserved, so any lookup by position gives a
            // placeholder text. Only the heading differs.
            messages107S_1 = new string[]
            {
                english_language ? "Messages1" : "Сообщения1",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв"
            };
            // Same texts in the same order as messages307S_2 further down.
            messages107S_2 = new string[]
            {
                english_language ? "Messages2" : "Сообщения2",
                english_language ? "errors list initialized" : "инициализация журнала ошибок",
                english_language ? "warnings list N0 initialized" : "инициализация журнала предупреждений №0",
                english_language ? "warnings list N1 initialized" : "инициализация журнала предупреждений №1",
                english_language ? "warnings list N2 initialized" : "инициализация журнала предупреждений №2",
                english_language ? "warnings list N3 initialized" : "инициализация журнала предупреждений №3",
                english_language ? "messages list N0 initialized" : "инициализация журнала сообщений №0",
                english_language ? "messages list N1 initialized" : "инициализация журнала сообщений №1",
                english_language ? "messages list N2 initialized" : "инициализация журнала сообщений №2",
                english_language ? "data correction list initialised" : "инициализация журнала коррекции данных",
                english_language ? "self diagnostic list initialised" : "инициализация журнала самодиагностики",
                english_language ? "communication events list initialised" : "инициализация журнала коммуникационных событий",
                english_language ? "hourly power profile initialized" : "инициализация часового профиля мощности",
                english_language ? "yearly profile initialized" : "инициализация годового профиля",
                english_language ? "power profile initialized" : "инициализация настраиваемого профиля мощности",
                english_language ? "daily profile initialized" : "инициализация дневного профиля нагрузки",
                english_language ? "monthly profile initialized" : "инициализация месячного профиля нагрузки"
            };
            // The English texts for entries 1..5 match messages107. From entry 6 the order
            // differs: the event-list initialisation text is entry 6 here, while messages107 has
            // its similar text at 13.
            messages305 = new string[]
            {
                english_language ? "Messages" : "Сообщения",
                english_language ? "factory reset" : "сброс на заводские установки",
                english_language ? "Change of rate schedule" : "изменение тарифного расписания",
                english_language ? "Change of holiday schedule" : "изменение праздничного расписания",
                english_language ? "energy reset" : "сброс энергий",
                english_language ? "power profile reset" : "инициализация профиля мощности",
                english_language ? "list of event was initialised" : "инициализация списков событий",
                english_language ? "change address meter" : "изменение адреса счетчика",
                english_language ? "User level password was changed" : "изменение пароля уровня Пользователя",
                english_language ? "Admin level password was changed" : "изменение пароля уровня Администратора",
                english_language ? "Developer level password was changed" : "изменение пароля уровня Конфигуратора",
                english_language ? "password was locked" : "блокирование пароля",
                english_language ? "metrology check mode was turn on" : "включение режима поверки",
                english_language ? "metrology main mode was turn on" : "включение основного режима импульсных выходов",
                english_language ? "load was turn on" : "включение нагрузки",
                english_language ? "load was turn off" : "выключение нагрузки",
                english_language ? "time correction was made" : "коррекция времени"
            };
            // The Russian texts match messages107S at every position, with the same reserved slots
            // 3..5 and 13..14.
            messages307S = new string[]
            {
                english_language ? "Messages" : "Сообщения",
                english_language ? "factory reset" : "сброс на заводские установки",
                english_language ? "energy reset" : "сброс энергий",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "change session settings" : "изменение параметров сеанса связи",
                english_language ? "user level password was changed" : "изменение пароля уровня Пользователя",
                english_language ? "admin level password was changed" : "изменение пароля уровня Администратора",
                english_language ? "developer level password was changed" : "изменение пароля уровня Конфигуратора",
                english_language ? "access is blocked" : "блокирование доступа",
                english_language ? "metrology check mode is turn on" : "включение режима поверки",
                english_language ? "metrology main mode is turn on" : "включение основного режима импульсных выходов",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "current list initialized" : "инициализация журнала токов",
                english_language ? "relay control list initialized" : "инициализация журнала управления реле"
            };
            // All 16 positions are used. Entries 1..8 name the accounting modes, four for active
            // energy and four for reactive. Entries 9..16 name which energy goes to each of the
            // two pulse outputs.
            messages307_1 = new string[]
            {
                english_language ? "Messages1" : "Сообщения1",
                english_language ? "accumulate active energy by module" : "установлен режим учёта активной энергии по модулю",
                english_language ? "accumulate import active energy" : "установлен режим учёта активной импортируемой энергии",
                english_language ? "accumulate export active energy" : "установлен режим учёта активной экспортируемой энергии",
                english_language ? "accumulate bidirectional active energy" : "установлен режим двунаправленный учёт активной энергии",
                english_language ? "accumulate reactive energy by module" : "установлен режим учёта реактивной энергии по модулю",
                english_language ? "accumulate import reactive energy" : "установлен режим учёта реактивной импортируемой энергии",
                english_language ? "accumulate export reactive energy" : "установлен режим учёта реактивной экспортируемой энергии",
                english_language ? "accumulate bidirectional reactive energy" : "установлен режим двунаправленный учёт реактивной энергии",
                english_language ? "active energy pulse out-import active energy" : "на импульсный выход активной энергии подана активная импортируемая энергия",
                english_language ? "active energy pulse out-export active energy" : "на импульсный выход активной энергии подана активная экспортируемая энергия",
                english_language ? "active energy pulse out-import reactive energy" : "на импульсный выход активной энергии подана реактивная импортируемая энергия",
                english_language ? "active energy pulse out-export reactive energy" : "на импульсный выход активной энергии подана реактивная экспортируемая энергия",
                english_language ? "reactive energy pulse out-import active energy" : "на импульсный выход реактивной энергии подана активная импортируемая энергия",
                english_language ? "reactive energy pulse out-export active energy" : "на импульсный выход реактивной энергии подана активная экспортируемая энергия",
                english_language ? "reactive energy pulse out-import reactive energy" : "на импульсный выход реактивной энергии подана реактивная импортируемая энергия",
                english_language ? "reactive energy pulse out-export reactive energy" : "на импульсный выход реактивной энергии подана реактивная экспортируемая энергия"
            };
            // Identical, entry for entry, to messages107S_2.
            messages307S_2 = new string[]
            {
                english_language ? "Messages2" : "Сообщения2",
                english_language ? "errors list initialized" : "инициализация журнала ошибок",
                english_language ? "warnings list N0 initialized" : "инициализация журнала предупреждений №0",
                english_language ? "warnings list N1 initialized" : "инициализация журнала предупреждений №1",
                english_language ? "warnings list N2 initialized" : "инициализация журнала предупреждений №2",
                english_language ? "warnings list N3 initialized" : "инициализация журнала предупреждений №3",
                english_language ? "messages list N0 initialized" : "инициализация журнала сообщений №0",
                english_language ? "messages list N1 initialized" : "инициализация журнала сообщений №1",
                english_language ? "messages list N2 initialized" : "инициализация журнала сообщений №2",
                english_language ? "data correction list initialised" : "инициализация журнала коррекции данных",
                english_language ? "self diagnostic list initialised" : "инициализация журнала самодиагностики",
                english_language ? "communication events list initialised" : "инициализация журнала коммуникационных событий",
                english_language ? "hourly power profile initialized" : "инициализация часового профиля мощности",
                english_language ? "yearly profile initialized" : "инициализация годового профиля",
                english_language ? "power profile initialized" : "инициализация настраиваемого профиля мощности",
                english_language ? "daily profile initialized" : "инициализация дневного профиля нагрузки",
                english_language ? "monthly profile initialized" : "инициализация месячного профиля нагрузки"
            };
            // All 16 positions are named. Single events such as power threshold exceeded sit
            // beside load states such as load off (6) and load on (7).
            warnings = new string[]
            {
                english_language ? "Warnings" : "Предупреждения",
                english_language ? "reverse energy consumption" : "реверсивное потребление энергии",
                english_language ? "incorrect date/time value" : "некорректная дата/время",
                english_language ? "power threshold exceeded" : "превышен порог по мощности",
                english_language ? "voltage threshold exceeded" : "выход за пределы порога по напряжению",
                english_language ? "frequency threshold exceeded" : "выход за пределы порога по частоте",
                english_language ? "load is off" : "нагрузка выключена",
                english_language ? "load is on" : "нагрузка включена",
                english_language ? "incorrect rate schedule" : "некорректное тарифное расписание",
                english_language ? "meter cover is open" : "вскрытие клеммной крышки счетчика",
                english_language ? "current leakage through neutral is detected" : "зафиксирована утечка через нейтраль",
                english_language ? "fixed incorrect rate value" : "исправлено некорр. значение текущего тарифа",
                english_language ? "meter is on" : "включение счетчика",
                english_language ? "meter is off" : "выключение счетчика",
                english_language ? "magnetic field detected" : "воздействие магнитным полем",
                english_language ? "reconnecting the load" : "переподключение нагрузки",
                english_language ? "protective load disconnection" : "защитное отключение нагрузки"
            };
            // Start and end pairs sit at 3/4, 9/10 and 15/16. Meter off and on are entries 1 and 2
            // here, the reverse of their order in warnings, where on is 12 and off is 13.
            warnings107S = new string[]
            {
                english_language ? "Warnings" : "Предупреждения",
                english_language ? "turn off the meter" : "выключение счетчика",
                english_language ? "turn on the meter" : "включение счетчика",
                english_language ? "start of voltage cut-off" : "пропадание напряжения- начало",
                english_language ? "end of voltage cut-off" : "пропадание напряжения- окончание",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "start of overvoltage" : "перенапряжение- начало",
                english_language ? "end of overvoltage" : "перенапряжение- окончание ",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "backup power on" : "резервное питание- включение",
                english_language ? "backup power off" : "резервное питание- выключение"
            };
            // Start and end pairs sit at 1/2, 3/4, 7/8 and 10/11. Entry 16 is a single frequency
            // threshold event with no pair.
            warnings107S_1 = new string[]
            {
                english_language ? "Warnings1" : "Предупреждения1",
                english_language ? "start of sag voltage" : "провал напряжения- начало",
                english_language ? "end of sag voltage" : "провал напряжения- окончание",
                english_language ? "start of measurement in the neutral channel" : "измерение в нейтральном проводе- начало",
                english_language ? "end of measurement in the neutral channel" : "измерение в нейтральном проводе- окончание",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "start of reverse energy consumption" : "реверсивное потребление энергии- начало",
                english_language ? "end of reverse energy consumption" : "реверсивное потребление энергии- окончание",
                english_language ? "reserved" : "резерв",
                english_language ? "active power threshold is exeeded" : "выход за пределы порога по мощности- начало",
                english_language ? "power recovery in thresholds" : "выход за пределы порога по мощности- окончание",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "frequency threshold exceeding" : "Превышение порога по частоте"
            };
            // Names the same events as warnings307_2 at positions 1, 2, 8, 9, 15 and 16. Slots
            // 3..7, which name phase events in that table, are reserved here.
            warnings107S_2 = new string[]
            {
                english_language ? "Warnings2" : "Предупреждения2",
                english_language ? "frequency deviation for 100% of the weekly interval" : "Отклонение частоты в течение 100% недельного интервала",
                english_language ? "frequency deviation for 95% of the weekly interval" : "Отклонение частоты в течение 95% недельного интервала",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "start exceeding the tangent threshold" : "превышение порога по тангенсу- начало",
                english_language ? "stop exceeding the tangent threshold" : "превышение порога по тангенсу- окончание",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "exceeding the maximum permissible stable voltage deviation in the daily interval" : "превышение предельно допустимого устойчивого отклонения напряжения на суточном интервале",
                english_language ? "steady deviation of voltage above an admissible threshold for 95% of a daily interval" : "устойчивое отклонение напряжения выше допустимого порога в течении 95% суточного интервала"
            };
            // Follows the layout of warnings307_3: six reserved slots, then temperature, cover,
            // case and magnetic field pairs at 7/8 through 15/16. In each pair the end text comes
            // before the start text.
            warnings107S_3 = new string[]
            {
                english_language ? "Warnings3" : "Предупреждения3",
                english_language ? "reserved" : "резерв;",
                english_language ? "reserved" : "резерв;",
                english_language ? "reserved" : "резерв;",
                english_language ? "reserved" : "резерв;",
                english_language ? "reserved" : "резерв;",
                english_language ? "reserved" : "резерв;",
                english_language ? "temperature high threshold exceeded" : "выход за границу температуры- окончание",
                english_language ? "temperature high threshold exceeded" : "выход за границу температуры- начало",
                english_language ? "end of opening the low current cover" : "открытие крышки слаботочных клемм- окончание",
                english_language ? "begin of opening the low current cover" : "открытие крышки слаботочных клемм- начало",
                english_language ? "end of opening the high current cover" : "открытие крышки силовых клемм- окончание",
                english_language ? "begin of opening the high current cover" : "открытие крышки силовых клемм- начало",
                english_language ? "end of opening the case cover" : "вскрытие крышки корпуса- окончание",
                english_language ? "begin of opening the case cover" : "вскрытие крышки корпуса- начало",
                english_language ? "magnetic field termination" : "воздействие магнитным полем- окончание",
                english_language ? "begin of the magnetic field" : "воздействие магнитным полем- начало"
            };
            // Three-phase events have one slot per phase: reverse consumption at 3..5, voltage
            // drop at 6..8 and voltage recovery at 9..11, always in A, B, C order.
            warnings305 = new string[]
            {
                english_language ? "Warnings" : "Предупреждения",
                english_language ? "meter is off" : "выключение счетчика",
                english_language ? "meter is on" : "включение счетчика",
                english_language ? "reverse energy consumption in phase A" : "реверсивное потребление энергии по фазе А",
                english_language ? "reverse energy consumption in phase B" : "реверсивное потребление энергии по фазе В",
                english_language ? "reverse energy consumption in phase C" : "реверсивное потребление энергии по фазе С",
                english_language ? "drop voltage in phase A" : "пропадание напряжения по фазе А",
                english_language ? "drop voltage in phase B" : "пропадание напряжения по фазе В",
                english_language ? "drop voltage in phase C" : "пропадание напряжения по фазе С",
                english_language ? "voltage recovery in phase A" : "восстановление напряжения по фазе А",
                english_language ? "voltage recovery in phase B" : "восстановление напряжения по фазе В",
                english_language ? "voltage recovery in phase C" : "восстановление напряжения по фазе С",
                english_language ? "voltage threshold is exeeded" : "выход за пределы порога по напряжению",
                english_language ? "frequensy threshold is exeeded" : "выход за пределы порога по частоте",
                english_language ? "active power threshold is exeeded" : "превышен порог по мощности",
                english_language ? "meter cover is open" : "вскрытие клеммной крышки счетчика",
                english_language ? "magnetic field detected" : "воздействие магнитным полем"
            };
            // Names the same events as warnings305 at every position, but entries 12 and 14 refer
            // to phase A only. Their B and C counterparts, and the return events, continue in
            // warnings307_1.
            warnings307 = new string[]
            {
                english_language ? "Warnings" : "Предупреждения",
                english_language ? "meter is off" : "выключение счетчика",
                english_language ? "meter is on" : "включение счетчика",
                english_language ? "reverse energy consumption in phase A" : "реверсивное потребление энергии по фазе А",
                english_language ? "reverse energy consumption in phase B" : "реверсивное потребление энергии по фазе В",
                english_language ? "reverse energy consumption in phase C" : "реверсивное потребление энергии по фазе С",
                english_language ? "drop voltage in phase A" : "пропадание напряжения по фазе А",
                english_language ? "drop voltage in phase B" : "пропадание напряжения по фазе В",
                english_language ? "drop voltage in phase C" : "пропадание напряжения по фазе С",
                english_language ? "voltage recovery in phase A" : "восстановление напряжения по фазе А",
                english_language ? "voltage recovery in phase B" : "восстановление напряжения по фазе В",
                english_language ? "voltage recovery in phase C" : "восстановление напряжения по фазе С",
                english_language ? "voltage threshold is exeeded in phase A" : "выход за пределы порога по напряжению по фазе А",
                english_language ? "frequency threshold is exeeded" : "выход за пределы по частоте",
                english_language ? "active power threshold is exeeded in phase A" : "выход за пределы порога по мощности на фазе А",
                english_language ? "meter cover is open" : "вскрытие клеммной крышки счетчика",
                english_language ? "magnetic field detected" : "воздействие магнитным полем"
            };
            // Voltage break pairs sit at 3..8 and overvoltage pairs at 9..14, one pair per phase,
            // with the start always before the end. Backup power on and off close the table at 15
            // and 16.
            warnings307S = new string[]
            {
                english_language ? "Warnings" : "Предупреждения",
                english_language ? "turn off the meter" : "выключение счетчика",
                english_language ? "turn on the meter" : "включение счетчика",
                english_language ? "start of phase A voltage break" : "пропадание напряжения на фазе А- начало",
                english_language ? "end of phase A voltage break" : "пропадание напряжения на фазе А- окончание",
                english_language ? "start of phase B voltage break" : "пропадание напряжения на фазе B- начало",
                english_language ? "end of phase B voltage break" : "пропадание напряжения на фазе B- окончание",
                english_language ? "start of phase C voltage break" : "пропадания напряжения на фазе C- начало",
                english_language ? "end of phase C voltage break" : "пропадание напряжения на фазе C- окончание",
                english_language ? "start of phase A overvoltage" : "перенапряжение на фазе A- начало",
                english_language ? "end of phase A overvoltage" : "перенапряжение на фазе A- окончание",
                english_language ? "start of phase B overvoltage" : "перенапряжение на фазе B- начало",
                english_language ? "end of phase B overvoltage" : "перенапряжение на фазе B- окончание",
                english_language ? "start of phase C overvoltage" : "перенапряжение на фазе C- начало",
                english_language ? "end of phase C overvoltage" : "перенапряжение на фазе C- окончание",
                english_language ? "backup power on" : "резервное питание- включение",
                english_language ? "backup power off" : "резервное питание- выключение"
            };
            // Continues warnings307. Entries 1..5 complete the per-phase voltage threshold events
            // begun at warnings307 entry 12, and 6..10 complete the power threshold events begun
            // at entry 14.
            warnings307_1 = new string[]
            {
                english_language ? "Warnings1" : "Предупреждения1",
                english_language ? "return to the voltage threshold in phase A" : "возврат в пределы порога по напряжению по фазе А",
                english_language ? "voltage threshold is exeeded in phase B" : "выход за пределы порога по напряжению по фазе B",
                english_language ? "return to the voltage threshold in phase B" : "возврат в пределы порога по напряжению по фазе B",
                english_language ? "voltage threshold is exeeded in phase C" : "выход за пределы порога по напряжению по фазе C",
                english_language ? "return to the voltage threshold in phase C" : "возврат в пределы порога по напряжению по фазе C",
                english_language ? "return to the active power threshold in phase A" : "возврат в пределы порога по мощности по фазе A",
                english_language ? "active power threshold is exeeded in phase B" : "выход за пределы порога по мощности по фазе B",
                english_language ? "return to the active power threshold in phase B" : "возврат в пределы порога по мощности по фазе B",
                english_language ? "active power threshold is exeeded in phase C" : "выход за пределы порога по мощности по фазе C",
                english_language ? "return to the active power threshold in phase C" : "возврат в пределы порога по мощности по фазе C",
                english_language ? "meter cover is close" : "закрытие клеммной крышки",
                english_language ? "overload protection" : "защитное отключение нагрузки",
                english_language ? "automatic load turn on if voltage was recovered" : "автовключение нагрузки по напряжению",
                english_language ? "sag voltage in the phase A" : "провал напряжения в фазе A",
                english_language ? "sag voltage in the phase B" : "провал напряжения в фазе B",
                english_language ? "sag voltage in the phase C" : "провал напряжения в фазе С"
            };
            // Voltage drop pairs sit at 1..6, reverse consumption per phase at 7..9, and power
            // threshold pairs at 10..15. Entry 16 is a single frequency event.
            warnings307S_1 = new string[]
            {
                english_language ? "Warnings1" : "Предупреждения1",
                english_language ? "start of voltage drop in phase A" : "провал напряжения на фазе А- начало",
                english_language ? "stop of voltage drop in phase A" : "провал напряжения на фазе А- окончание",
                english_language ? "start of voltage drop in phase B" : "провал напряжения на фазе B- начало",
                english_language ? "stop of voltage drop in phase B" : "провал напряжения на фазе B- окончание",
                english_language ? "start of voltage drop in phase C" : "провал напряжения на фазе С- начало",
                english_language ? "stop of voltage drop in phase C" : "провал напряжения на фазе C- окончание",
                english_language ? "phase A reverse energy consumption" : "реверсивное потребление энергии по фазе A",
                english_language ? "phase B reverse energy consumption" : "реверсивное потребление энергии по фазе B",
                english_language ? "phase C reverse energy consumption" : "реверсивное потребление энергии по фазе C",
                english_language ? "going beyond the threshold for power in phase A" : "выход за пределы порога по мощности по фазе A- начало",
                english_language ? "power recovery in phase A thresholds" : "выход за пределы порога по мощности по фазе A - окончание",
                english_language ? "going beyond the threshold for power in phase B" : "выход за пределы порога по мощности по фазе B- начало",
                english_language ? "power recovery in phase B thresholds" : "выход за пределы порога по мощности по фазе B- окончание",
                english_language ? "going beyond the threshold for power in phase C" : "выход за пределы порога по мощности по фазе C- начало",
                english_language ? "power recovery in phase C thresholds" : "выход за пределы порога по мощности по фазе C- окончание",
                english_language ? "frequency threshold exceeded" : "превышение порога по частоте"
            };
            // Entries 13 and 14 list the end of an incorrect phase sequence before its start. The
            // tangent pair at 8 and 9 uses the opposite order, start first.
            warnings307_2 = new string[]
            {
                english_language ? "Warnings2" : "Предупреждения2",
                english_language ? "frequency deviation for 100% of the weekly interval" : "отклонение частоты в течение 100% недельного интервала",
                english_language ? "frequency deviation for 95% of the weekly interval" : "отклонение частоты в течение 95% недельного интервала",
                english_language ? "voltage deviation in phase A during the 100% weekly interval" : "отклонение напряжения по фазе A в течение 100% недельного интервала",
                english_language ? "voltage deviation in phase B during the 100% weekly interval" : "отклонение напряжения по фазе B в течение 100% недельного интервала",
                english_language ? "voltage deviation in phase C during the 100% weekly interval" : "отклонение напряжения по фазе C в течение 100% недельного интервала",
                english_language ? "exceeding the maximum permissible asymmetry coefficient" : "Превышение предельно допустимого значения коэффициента несимметрии",
                english_language ? "excess of the normally acceptable value of the asymmetry coefficient" : "превышение нормально допустимого значения коэффициента несимметрии",
                english_language ? "exceeding tangent start" : "превышение порога по тангенсу- начало",
                english_language ? "exceeding tangent stop" : "превышение порога по тангенсу- окончание",
                english_language ? "reserved;" : "резерв",
                english_language ? "reserved;" : "резерв",
                english_language ? "reserved;" : "резерв",
                english_language ? "end of incorrect phase sequence" : "некорректная последовательность фаз- окончание",
                english_language ? "begin of incorrect phase sequence" : "некорректная последовательность фаз- начало",
                english_language ? "exceeding the maximum permissible stable voltage deviation in the daily interval" : "превышение предельно допустимого устойчивого отклонения напряжения на суточном интервале",
                english_language ? "steady voltage deviation above the permissible threshold for 95% of the daily interval" : "устойчивое отклонение напряжения выше допустимого порога в течении 95% суточного интервал"
            };
            // Shares its layout with warnings307_3_10m below. The two tables differ only in the
            // Russian wording of positions 9 and 10, the low-current cover pair.
            warnings307_3 = new string[]
            {
                english_language ? "Warnings3" : "Предупреждения3",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "temperature high threshold exceeded" : "выход за границу температуры- окончание",
                english_language ? "temperature high threshold exceeded" : "выход за границу температуры- начало",
                english_language ? "end of opening the low current cover" : "открытие крышки  дискретных выводов- окончание",
                english_language ? "begin of opening the low current cover" : "открытие крышки  дискретных выводов- начало",
                english_language ? "end of opening the high current cover" : "открытие крышки силовых клемм- окончание",
                english_language ? "begin of opening the high current cover" : "открытие крышки силовых клемм- начало",
                english_language ? "end of opening the case cover" : "вскрытие крышки корпуса- окончание",
                english_language ? "begin of opening the case cover" : "вскрытие крышки корпуса- начало",
                english_language ? "magnetic field termination" : "воздействие магнитным полем- окончание",
                english_language ? "begin of the magnetic field" : "воздействие магнитным полем- начало"
            };
            // English texts match warnings307_3 at every position. Only the Russian texts at 9 and
            // 10 differ, which name a different cover.
            warnings307_3_10m = new string[]
            {
                english_language ? "Warnings3" : "Предупреждения3",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "temperature high threshold exceeded" : "выход за границу температуры- окончание",
                english_language ? "temperature high threshold exceeded" : "выход за границу температуры- начало",
                english_language ? "end of opening the low current cover" : "открытие крышки интерфейсного модуля- окончание",
                english_language ? "begin of opening the low current cover" : "открытие крышки интерфейсного модуля- начало",
                english_language ? "end of opening the high current cover" : "открытие крышки силовых клемм- окончание",
                english_language ? "begin of opening the high current cover" : "открытие крышки силовых клемм- начало",
                english_language ? "end of opening the case cover" : "вскрытие крышки корпуса- окончание",
                english_language ? "begin of opening the case cover" : "вскрытие крышки корпуса- начало",
                english_language ? "magnetic field termination" : "воздействие магнитным полем- окончание",
                english_language ? "begin of the magnetic field" : "воздействие магнитным полем- начало"
            };
            // Only positions 12..16 are named. The reserved entries 1..11 still have to stay in
            // place, so that 12..16 keep their positions.
            corrections = new string[]
            {
                english_language ? "Correction" : "Коррекции",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "holiday schedule correction" : "изменение праздничного расписания",
                english_language ? "rate schedule correction" : "изменение тарифного расписания",
                english_language ? "soft time corretion" : "плавная коррекция времени",
                english_language ? "present time" : "установленное время",
                english_language ? "previous time" : "предыдущее время"
            };
            // Normal and error states come in pairs for the memory block (4/5) and the clock
            // (10/11). The computing block has only a normal entry, at 12, and entry 16 marks that
            // self diagnostic is done.
            self_diagnostic = new string[]
            {
                english_language ? "Self diagnostic" : "Самодиагностика",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "memory block normal" : "блок памяти - норма",
                english_language ? "memory block error" : "блок памяти - ошибка",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "real time clock normal" : "часы реального времени - норма",
                english_language ? "real time clock error" : "часы реального времени - ошибка",
                english_language ? "computing block normal" : "вычислительный блок - норма",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "self diagnostic done" : "самодиагностика выполнена"
            };
            // Positions 5..16 are disconnect and connect pairs, disconnect first, for three access
            // levels. Within each level, port 1 comes before port 0.
            connections = new string[]
            {
                english_language ? "Connections" : "Подключения",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "disconnect Configurator port 1" : "откл 'Конфигуратор' порт 1",
                english_language ? "connect Configurator port 1" : "подкл 'Конфигуратор' порт 1",
                english_language ? "disconnect Configurator port 0" : "откл 'Конфигуратор' порт 0",
                english_language ? "connect Configurator port 0" : "подкл 'Конфигуратор' порт 0",
                english_language ? "disconnect Administartor port 1" : "откл 'Администратор' порт 1",
                english_language ? "connect Administartor port 1" : "подкл 'Администратор' порт 1",
                english_language ? "disconnect Administartor port 0" : "откл 'Администратор' порт 0",
                english_language ? "connect Administartor port 0" : "подкл 'Администратор' порт 0",
                english_language ? "disconnect User port 1" : "откл 'Пользователь' порт 1",
                english_language ? "connect User port 1" : "подкл 'Пользователь' порт 1",
                english_language ? "disconnect User port 0" : "откл 'Пользователь' порт 0",
                english_language ? "connect User port 0" : "подкл 'Пользователь' порт 0"
            };
            // Entries 1 and 2 are remote disconnect and connect, entries 3..11 are relay events by
            // cause, and 12..16 are reserved.
            journalrelay_control = new string[]
            {
                english_language ? "Journal relay control" : "Журнал контроля реле",
                english_language ? "relay disconnected" : "удаленное отключение реле",
                english_language ? "relay connected" : "удаленное включение реле",
                english_language ? "switching off after exceeding power limit" : "срабатывание реле по превышению максимальной мощности",
                english_language ? "switching off after excess maximum current" : "cрабатывание реле по превышению максимального тока",
                english_language ? "switching off after мagnetic field" : "срабатывание реле по магнитному воздействию",
                english_language ? "switching off after overvoltage" : "срабатывание реле по превышению максимального напряжения",
                english_language ? "switching off after exceeding maximum temperature" : "cрабатывание реле по превышению максимальной температуры",
                english_language ? "switching off cover power seal" : "cрабатывание реле по вскрытию клеммной крышки",
                english_language ? "switching off cover case seal" : "cрабатывание реле по вскрытию крышки корпуса",
                english_language ? "switching on relay when voltage is restored" : "включение реле при восстановлении напряжения",
                english_language ? "switching off after current imbalance" : "отключение реле по разбалансу токов",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв"
            };
            // Start and end pairs per phase sit at 1..6 in A, B, C order. The other ten positions
            // are reserved.
            journal_current = new string[]
            {
                english_language ? "Journal current" : "Журнал токов",
                english_language ? "start event current without phase A" : "ток в отсутствии напряжения на фазе А начало",
                english_language ? "stop event current without phase A" : "ток в отсутствии напряжения на фазе А конец",
                english_language ? "start event current without phase B" : "ток в отсутствии напряжения на фазе B начало",
                english_language ? "stop event current without phase B" : "ток в отсутствии напряжения на фазе B конец",
                english_language ? "start event current without phase C" : "ток в отсутствии напряжения на фазе С начало",
                english_language ? "stop event current without phase C" : "ток в отсутствии напряжения на фазе С конец",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв",
                english_language ? "reserved" : "резерв"
            };
            // Created empty. cboPWIMaxTariff is set to its first item further down.
            pwimax_list = new List<pwimax_row_t>();

            // Команды сценариев
            regexBlank = new Regex(@"^\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // All script patterns are case-insensitive, allow surrounding blanks, and accept a
            // trailing ";" comment. DATA takes a one- or two-digit number and a hex string.
            regexData = new Regex(@"^\s*DATA\s+(\d{1,2})\s+([0-9A-F]+)\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // The repeated group keeps only the last number in Groups[1]. All the numbers are
            // found in Groups[1].Captures.
            regexDump = new Regex(@"^\s*DUMP\s+(?:(\d{1,2})\b\s*)+\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Takes one or more numbers of one or two digits, separated by blanks, read from
            // Groups[1].Captures as for DUMP. The \b after each number rejects three-digit values:
            // in "123", neither "12" nor "1" is followed by a word boundary, so the whole line
            // fails to match.
            regexWrite = new Regex(@"^\s*WRITE\s+(?:(\d{1,2})\b\s*)+\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Same argument rule as WRITE and DUMP. A comma between numbers stops the match,
            // because only blanks may separate them.
            regexListInit = new Regex(@"^\s*LISTINIT\s+(?:(\d{1,2})\b\s*)+\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Takes no arguments. Any text after SETRTC other than blanks or a ";" comment makes
            // the line fail to match.
            regexSetRtc = new Regex(@"^\s*SETRTC\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Exactly one number of one or two digits. Unlike DUMP, a second number makes the line
            // fail.
            regexSelect = new Regex(@"^\s*SELECT\s+(\d{1,2})\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // FEED takes an integer of up to three digits, a number of up to two digits with an
            // optional fraction of one to three digits, and another integer of up to three digits.
            regexFeed = new Regex(@"^\s*FEED\s+(\d{1,3})\s+(\d{1,2}(?:[\.]\d{1,3})?)\s+(\d{1,3})\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Each of the five SET fields is one of: up to nine decimal digits, "0x" followed by
            // up to eight digits 0–9, "#", or "-".
            regexSet = new Regex(@"^\s*SET\s+((?:\d{1,9})|(?:0x\d{1,8})|#|-)\s+((?:\d{1,9})|(?:0x\d{1,8})|#|-)\s+((?:\d{1,9})|(?:0x\d{1,8})|#|-)\s+((?:\d{1,9})|(?:0x\d{1,8})|#|-)\s+((?:\d{1,9})|(?:0x\d{1,8})|#|-)\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // The letter after CALIBRATE is case-insensitive, like the keyword, so "calibrate a"
            // also matches. At least one blank must separate keyword and letter.
            regexCalibrateA = new Regex(@"^\s*CALIBRATE\s+A\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Differs from the A pattern only in its letter. Because each letter has its own
            // pattern, the one that matches tells the caller which letter was given.
            regexCalibrateB = new Regex(@"^\s*CALIBRATE\s+B\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Same form as A and B, with the letter C.
            regexCalibrateC = new Regex(@"^\s*CALIBRATE\s+C\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Same form, with the letter D.
            regexCalibrateD = new Regex(@"^\s*CALIBRATE\s+D\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Same form, with the letter E. "CALIBRATE F" matches none of these five patterns.
            regexCalibrateE = new Regex(@"^\s*CALIBRATE\s+E\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // CHECK accepts only the letter E. Any other letter makes the line fail to match this
            // pattern.
            regexCheckE = new Regex(@"^\s*CHECK\s+E\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // BUTTON takes a single digit, a quoted caption without inner quotes, and the rest of
            // the line as its third group.
            regexButton = new Regex(@"^\s*BUTTON\s+(\d)\s+""([^""]+)""\s+(.*)\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // The quoted text needs at least one character and no inner quote, so ECHO "" does not
            // match. Text after the closing quote other than blanks or a ";" comment also fails.
            regexEcho = new Regex(@"^\s*ECHO\s+""([^""]+)""\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // DELAY takes any number of digits, so the caller's conversion must cope with values
            // too large for int.
            regexDelay = new Regex(@"^\s*DELAY\s+(\d+)\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // BELL, BEEP and SOUND are interchangeable. The quoted argument is optional, so group
            // 1 may be empty.
            regexBell = new Regex(@"^\s*(?:BELL|BEEP|SOUND)(?:\s+""([^""]+)"")?\s*(?:;.*)?$", RegexOptions.IgnoreCase);
            // Takes no arguments, like SETRTC.
            regexClear = new Regex(@"^\s*CLEAR\s*(?:;.*)?$", RegexOptions.IgnoreCase);

            // 23 rows, the same number as the 307 grid on the next line and as
            // MeasureRowsMaxNumber1Phase. All three fields are set on their own.
            gridEntaMaximalRows = 23;
            // Set apart from the field above, so either value can change without the other.
            gridEnta307MaximalRows = 23;
            // Three energy type names. The _S array on the next line starts with the same first
            // two names.
            EnergyTypeText = new string[] { "Энергия от сброса", "Энергия на начало суток", "Энергия на начало месяца" };
            // Five names. The third differs from the third entry of EnergyTypeText, and indexes 3
            // and 4 exist only in this array.
            EnergyTypeText_S = new string[] { "Энергия от сброса", "Энергия на начало суток", "Энергия на начало расчётного периода", "Приращение энергии за месяц", "Энергия на начало года" };

            // TCP сервер
            eventClientConnected = new ManualResetEvent(true);
            // Starts signaled, like eventClientConnected above, so a WaitOne on it returns at once
            // until Reset is called.
            eventClientRead = new ManualResetEvent(true);
            // Also starts signaled. Each of the three events is set and reset on its own.
            eventClientWrite = new ManualResetEvent(true);
            // Every server text is wrapped in the same <INFO>...</INFO> tags.
            server_login_request = "<INFO>Enter login and password</INFO>";
            // Unlike most texts in this constructor, the four server texts are English only and do
            // not depend on english_language.
            server_incorrect_login = "<INFO>Incorrect login or password</INFO>";
            // A fixed English greeting in the same tag format.
            server_welcome_message = "<INFO>Welcome to Vellalix TCP Server</INFO>";
            // Fixed English text in the same tag format as the other three server texts.
            server_client_numbers_exceeded_message = "<INFO>The permitted number of client connections has been exceeded</INFO>";
            // Account files are looked up in the working directory at startup, which need not be
            // the executable's directory.
            account_file_place = Directory.GetCurrentDirectory() + "\\";
            // account_file_place already ends with a backslash, so a name plus this extension can
            // be appended to it without adding a separator.
            account_file_extension = ".usr";
            // Held as a string, like the ping timeout default above.
            ping_command = "35";
            // Two-letter text stored as given, in upper case.
            answer_ping = "OK";

            // Уличное освещение
            strLightOnSymbol = "  L";
            // The four street light menu items are created in code rather than by the designer, so
            // they exist before InitializeComponent runs.
            toolStripStLightSet = new ToolStripMenuItem();
            // Created empty, like the other three items.
            toolStripStLightOn = new ToolStripMenuItem();
            // Its text and handlers are not set in this constructor body.
            toolStripStLightOff = new ToolStripMenuItem();
            // The last of the four items created here.
            toolStripStLightClear = new ToolStripMenuItem();
            // The A and R yearly schedules are allocated at the full yearly size up front and are
            // reused rather than reallocated.
            st_light_A = new byte[st_light_year_schedule_size];
            // Same size as st_light_A. A new C# byte array is zero-filled, so both schedules start
            // as all zeros.
            st_light_R = new byte[st_light_year_schedule_size];
            // Not anchored, so it finds the first group of two digits, a colon and two digits
            // anywhere in a text. The digits are not range-checked, so both "12:34" and "99:99"
            // match.
            regex_time = new Regex("([0-9][0-9]:[0-9][0-9])", RegexOptions.IgnoreCase);
            // Matches a time followed by two spaces and "L". This must stay in step with
            // strLightOnSymbol, or cells marked "on" are no longer recognized.
            regex_time_light = new Regex("([0-9][0-9]:[0-9][0-9]  L)", RegexOptions.IgnoreCase);
            // One context menu for write actions and one for read actions, both empty here.
            StreetLightsWriteStrip = new ContextMenuStrip();
            // The read menu, created empty like the write menu above.
            StreetLightsReadStrip = new ContextMenuStrip();
            // Menu texts for schedule 1 use the A prefix. Each text is chosen once from
            // english_language, so changing the language later does not change these strings.
            str_StLightA_BtnMnu_WriteCurrentMonth = english_language ? "Write schedules 1 to device for selected month" : "Записать расписания №1 в счетчик на выбранный месяц";
            // Same choice between English and Russian text as the line above.
            str_StLightA_BtnMnu_WriteAllMonth = english_language ? "Write schedules 1 to device for all months" : "Записать расписания №1 в счетчик на все месяцы";
            // The file variant of the write texts for schedule 1.
            str_StLightA_BtnMnu_WriteToFile = english_language ? "Write schedules 1 to file" : "Записать расписания №1 в файл";
            // The first of the three read texts for schedule 1, in the same order as the write
            // texts.
            str_StLightA_BtnMnu_ReadCurrentMonth = english_language ? "Read schedules 1 from device for selected month" : "Прочитать расписания №1 из счетчик на выбранный месяц";
            // Read text for all months.
            str_StLightA_BtnMnu_ReadAllMonth = english_language ? "Read schedules 1 from device for all months" : "Прочитать расписания №1 из счетчик на все месяцы";
            // Read text for a file.
            str_StLightA_BtnMnu_ReadFromFile = english_language ? "Read schedules 1 from file" : "Прочитать расписания №1 из файла";
            // Schedule 2 texts use the R prefix and repeat the six A texts above in the same
            // order.
            str_StLightR_BtnMnu_WriteCurrentMonth = english_language ? "Write schedules 2 to device for selected month" : "Записать расписания №2 в счетчик на выбранный месяц";
            // Same pattern as the A text for all months.
            str_StLightR_BtnMnu_WriteAllMonth = english_language ? "Write schedules 2 to device for all months" : "Записать расписания №2 в счетчик на все месяцы";
            // File variant for schedule 2.
            str_StLightR_BtnMnu_WriteToFile = english_language ? "Write schedules 2 to file" : "Записать расписания №2 в файл";
            // The first read text for schedule 2.
            str_StLightR_BtnMnu_ReadCurrentMonth = english_language ? "Read schedules 2 from device for selected month" : "Прочитать расписания №2 из счетчик на выбранный месяц";
            // Read text for all months for schedule 2.
            str_StLightR_BtnMnu_ReadAllMonth = english_language ? "Read schedules 2 from device for all months" : "Прочитать расписания №2 из счетчик на все месяцы";
            // The last of the twelve street light menu texts.
            str_StLightR_BtnMnu_ReadFromFile = english_language ? "Read schedules 2 from file" : "Прочитать расписания №2 из файла";
            // February is given 29 days, so a yearly schedule has room for a leap year. Anything
            // sized from this table must use the same 366-day count.
            DaysInMonth = new int[] { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

            // Осциллограммы
            diagrams = new InterfaceDiagram();
            // Four bytes. The 2019S command on the next line differs from this one only in its
            // second byte.
            get_diagram_data_cmd_2018 = new byte[] { 17, 9, 0, 0 };
            // Same length and last two bytes as the 2018 command.
            get_diagram_data_cmd_2019S = new byte[] { 17, 13, 0, 0 };
            // Created with no columns and no rows.
            DiagramDataTable = new DataTable();

            // The model description object is created before meterModelListInit runs further down.
            modelObj = new MeterModels();
            // A row cap of 5 for the current firmware grid.
            gridCurrentFWMaxRows = 5;
            // A repeat limit of 2, fixed here and stored separately from maxRetrans above.
            packet_binary_data_repeate_max = 2;
            // Index 0 reads "update" and index 1 "stop", so a caller picks 0 or 1. Unlike most
            // texts here, these are Russian only and ignore english_language.
            btnFWUpdateText = new string[] { "Обновить", "Остановить" };
            // The group version of the pair above, also Russian only.
            btnFWUpdateGroupText = new string[] { "Обновить все", "Остановить все" };
            // Built before InitializeComponent. epq_init further down runs after the controls
            // exist.
            epq = new EPQ();
            // Created empty.
            RunStrip = new ContextMenuStrip();

            // The UI culture has to be set before InitializeComponent, because the designer code
            // loads its localized resources for the culture in force at that moment.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            // Every line above fills a field that needs no designer control, and every line below
            // may use the controls. A designer control used above this call would still be null.
            InitializeComponent();
            // InitializeComponent may already have started the timer, so it is stopped here. Its
            // designer-set interval is then captured as the starting value for cmdInfo.
            timerSend.Stop();
            // Only the interval value is copied. The timer stays stopped, and later changes to
            // timerSend.Interval do not change cmdInfo.currentInterval.
            cmdInfo.currentInterval = timerSend.Interval;
            // Takes the icon of the running executable, so the window shows the same icon as the
            // program file.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // The about form is created only to build the window title and is disposed right away.
            frmAbout about = new frmAbout();
            // Hidden at start; only its Visible flag is set here.
            txtMeterModel_KSM.Visible = false;
            // The title is the product name followed directly by the version text, with no
            // separator added here.
            this.Text = about.AssemblyProduct + about.GetVersion();
            // Disposed before the constructor continues. Only the two strings read on the line
            // above are kept.
            about.Dispose();

            // These are the defaults in effect until a meter's model and generation are read.
            meterInfo.meterModel = MeterModel.Fenbevel107;
            // Default generation. Together with the default model above, it is set before
            // gridAdjustments_Init runs.
            meterInfo.generation = MeterGeneration.M2018;
            // Runs after the model and generation defaults are set and before the serial port list
            // is filled.
            gridAdjustments_Init();
            // Port names are a snapshot taken at startup; ports added later do not appear in this
            // list.
            cboSerialPort.Items.AddRange(SerialPort.GetPortNames());
            // Called with true before the combo boxes below are filled and selected.
            setTabControlsInvisible(true);

            // Скорости порта
            foreach (int baudRate in new int[] { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 })
            {
                // Every rate gets exactly two entries, so an entry's index divided by two gives
                // the rate's position in the list above.
                cboSerialSettings.Items.Add(new SerialSettings(baudRate, Parity.None, StopBits.One));
                // The even parity entry for each rate comes right after the no parity entry, so it
                // always has an odd index.
                cboSerialSettings.Items.Add(new SerialSettings(baudRate, Parity.Even, StopBits.One));
            }
            // Items are added in pairs per baud rate, with no parity first and even parity second.
            // Index 10 is therefore the 9600, no parity, one stop bit entry: 300 takes 0–1, 600
            // takes 2–3, 1200 takes 4–5, 2400 takes 6–7, 4800 takes 8–9. Reordering the rate list
            // or the pair order changes which entry index 10 selects.
            cboSerialSettings.SelectedIndex = 10;

            // Inserted at fixed positions 0 and 1, so these two levels come first whatever items
            // the designer added.
            cboSessionAccess.Items.Insert(0, english_language ? "User" : "Пользователь");
            // The administrator level at index 1 in cboSessionAccess.
            cboSessionAccess.Items.Insert(1, english_language ? "Administartor" : "Администратор");
            // Entry 0 of cboAccessLevel is blank, so its indexes are one higher than those of
            // cboSessionAccess for the same level.
            cboAccessLevel.Items.Insert(0, "");
            // The user level is index 1 here but index 0 in cboSessionAccess.
            cboAccessLevel.Items.Insert(1, english_language ? "User" : "Пользователь");
            // Index 2 here matches index 1 in cboSessionAccess.
            cboAccessLevel.Items.Insert(2, english_language ? "Administartor" : "Администратор");
            // Selects the user level inserted at 0.
            cboSessionAccess.SelectedIndex = 0;
            // One-byte addressing is the starting value in meterInfo. It is set beside the first
            // entry of cboAddressLength on the next line.
            meterInfo.addressType = AddressType.OneByte;
            // The first entry of the address length list is selected at start.
            cboAddressLength.SelectedIndex = 0;
            // Setting Checked only sets the check mark. It does not raise the item's Click event.
            mnuRepeat_3.Checked = true;
            // Same as above: only the check mark is set.
            mnuLoop2000.Checked = true;
            // Setting SelectedIndex raises SelectedIndexChanged for any handler the designer
            // wired. Index 0 also requires at least one item, or the assignment throws.
            cboPWIMaxTariff.SelectedIndex = 0;
            // Same rule as above: the combo must hold at least one item.
            cboViewType.SelectedIndex = 0;

            // With AutoGenerateColumns off, binding a data source adds no columns, so only
            // designer-defined columns are shown.
            gridHolidays.AutoGenerateColumns = false;
            // The header height is auto-sized here and read on the following lines.
            gridHolidays.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Rows take the header's auto-sized height so that the height sum on the next line
            // stays exact.
            gridHolidays.RowTemplate.Height = gridHolidays.ColumnHeadersHeight;
            // The grid is sized to show 20 rows plus the header. This relies on the row height
            // having just been set equal to the header height.
            gridHolidays.Height = gridHolidays.RowTemplate.Height * 20 + gridHolidays.ColumnHeadersHeight;
            // Like gridHolidays, only designer-defined columns appear after binding.
            gridTariffs.AutoGenerateColumns = false;
            // Same setting for the street light table.
            gridTableStreetLights.AutoGenerateColumns = false;
            // Same setting for the profile grid.
            gridProfileMax.AutoGenerateColumns = false;
            // Same setting for the 307 profile grid.
            gridProfileMax307.AutoGenerateColumns = false;
            // Same setting for the standard limits grid.
            gridLimits_Standard.AutoGenerateColumns = false;

            // The last four characters of the executable path are replaced, which assumes a
            // four-character extension such as ".exe". For example, "Tool.exe" becomes "Tool.txt".
            saveFileDialogText.FileName = Application.ExecutablePath.Remove(Application.ExecutablePath.Length - 4) + ".txt";
            // Defaults to a .mlr file next to the executable. The default name depends on
            // english_language.
            saveFileDialog.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), english_language ? "File.mlr" : "Файл.mlr");
            // A wildcard in the file name, placed in the executable's directory.
            openFileDialog.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "*.mlr");
            // This default path is copied into txtFactoryScript at the end of the constructor.
            openFileDialogScript.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "factory.mlr");

            // Called with true. It runs after the dialog file names are set and before any
            // MtrObjects handler is attached.
            gridReadings_Init(true);
            // Runs just before the handlers for the tariff objects are attached below.
            gridTariffs_Init();

            // Обработчики изменения объектов
            MtrObjects[32].Change += obj => checkModelMeter(obj.AsBytes);
            // Every handler below indexes MtrObjects by the object id. This holds only while each
            // entry sits at the array position equal to its id, with no gaps or reordering in the
            // table above.
            MtrObjects[33].Change += obj =>
            {
                // Firmware version data is used to guess the model only while the model box still
                // shows the Russian "not selected" text. The check is a literal string comparison,
                // so changing that caption elsewhere silently disables it.
                if (txtMeterModel.Text == "Не выбран")
                {
                    // Receives the raw bytes of object 33, which the table defines as a four-byte
                    // String.
                    checkVersion(obj.AsBytes);
                }
            };
            // Refreshes the indication grid from the raw bytes each time object 11 changes.
            MtrObjects[11].Change += obj => gridIndication_Set(obj.AsBytes);
            // Objects 12, 136, 70 and 81 all go to gridAdjustments_Set and pass the whole object,
            // not just its bytes, so the handler has the Id to tell them apart.
            MtrObjects[12].Change += obj => gridAdjustments_Set(obj);
            // The second of the four objects that share gridAdjustments_Set.
            MtrObjects[136].Change += obj => gridAdjustments_Set(obj);
            // The third shared handler.
            MtrObjects[70].Change += obj => gridAdjustments_Set(obj);
            // The fourth shared handler.
            MtrObjects[81].Change += obj => gridAdjustments_Set(obj);
            // Object 15 is 40 bytes per the table, and the whole array is handed over.
            MtrObjects[15].Change += obj => gridHolidays_Set(obj.AsBytes);
            // Only values the list holds are shown as read; anything larger, including a 255 filler
            // byte, selects index 0.
            MtrObjects[19].Change += obj => cboMaxTariffs.SelectedIndex = obj.AsInt < cboMaxTariffs.Items.Count ? obj.AsInt : 0;
            // Each of the twelve passes wires both the 8-zone object for that month (ids 20..31)
            // and the 16-zone object (ids 137..148).
            for (int i = 0; i < 12; i++)
            {
                // The month is taken from obj.Id rather than the loop variable, so the lambda does
                // not depend on the captured i. Ids 20..31 minus 19 give months 1..12.
                MtrObjects[20 + i].Change += obj => gridTariffs_SetIfDisplayed_8_zone(obj.Id - 19, obj.AsBytes);
                // Ids 137..148 minus 136 give months 1..12 for the 16-zone schedules.
                MtrObjects[137 + i].Change += obj => gridTariffs_SetIfDisplayed_16_zone(obj.Id - 136, obj.AsBytes);
            }
            // Clock calibration object 34 goes to its own setter rather than to
            // gridAdjustments_Set.
            MtrObjects[34].Change += obj => gridAdjustments_SetClock(obj.AsBytes);
            // A null object shows as indeterminate. Otherwise only a first byte of exactly 1
            // counts as checked, and any other value is unchecked.
            MtrObjects[35].Change += obj => chkTimeDst.CheckState = obj.IsNull ? CheckState.Indeterminate : obj.AsBytes[0] == 1 ? CheckState.Checked : CheckState.Unchecked;
            // Object 41 is five bytes per the table, and the whole array is handed over.
            MtrObjects[41].Change += obj => gridSerial_Set(obj.AsBytes);
            // Object 49, 24 bytes per the table, goes to the thresholds refresh.
            MtrObjects[49].Change += obj => EPQ_Voltage_Thresholds_Refresh(obj.AsBytes);
            // Object 50, 165 bytes per the table, goes to the results refresh.
            MtrObjects[50].Change += obj => EPQ_Voltage_Results_Refresh(obj.AsBytes);
            // Object 51, four bytes, goes to flexible_load_handle.
            MtrObjects[51].Change += obj => flexible_load_handle(obj.AsBytes);
            // Object 52, seven bytes, goes to ctrl_output_handle.
            MtrObjects[52].Change += obj => ctrl_output_handle(obj.AsBytes);
            // The value goes straight into the numeric control. A value outside the control's
            // Minimum..Maximum makes the NumericUpDown throw.
            MtrObjects[53].Change += obj => udnMonthBeginDay.Value = obj.AsInt;
            // Objects 54 and 55 get no-op handlers, so a change to them updates nothing on screen
            // here.
            MtrObjects[54].Change += obj => { };
            // Object 55 gets the same no-op handler as object 54.
            MtrObjects[55].Change += obj => { };
            // Object 56 shares getReleConfig with object 169, which is wired further down. Both
            // pass raw bytes.
            MtrObjects[56].Change += obj => getReleConfig(obj.AsBytes);
            // Two handlers are attached to object 61, and both run on each change, one per text
            // box.
            MtrObjects[61].Change += obj => txtProfilePeriod.Text = obj.AsString + (english_language ? " min." : " мин.");
            // Both handlers add a minutes suffix to AsString. In English, a value of 30 would read
            // "30 min." in each box.
            MtrObjects[61].Change += obj => txtLimitsPeriod.Text = obj.AsString + (english_language ? " min." : " мин.");
            // Object 63 handler.
            MtrObjects[63].Change += obj =>
            {
                // -1 is skipped so an unread value leaves the current selection in place.
                if (obj.AsInt != -1)
                {
                    // Any value other than -1 goes to SelectedIndex unchanged, so it must be below
                    // cboLimitsMode's item count.
                    cboLimitsMode.SelectedIndex = obj.AsInt;
                }
            };
            // Object 64 is two bytes, one per polarity combo: byte 0 for A and byte 1 for R.
            MtrObjects[64].Change += obj =>
            {
                // Each polarity byte is applied only when it is not 255 and fits the combo's item
                // count. Otherwise the previous selection stays.
                if (obj.AsBytes[0] != 255 && obj.AsBytes[0] < cboLimitsPolarityA.Items.Count)
                {
                    // Applies byte 0 to the A combo.
                    cboLimitsPolarityA.SelectedIndex = obj.AsBytes[0];
                }
                // Byte 1 gets the same two checks as byte 0.
                if (obj.AsBytes[1] != 255 && obj.AsBytes[1] < cboLimitsPolarityR.Items.Count)
                {
                    // Applies byte 1 to the R combo.
                    cboLimitsPolarityR.SelectedIndex = obj.AsBytes[1];
                }
            };
            // Object 65, two bytes, goes to txtLimitsTreshold_Set.
            MtrObjects[65].Change += obj => txtLimitsTreshold_Set(obj.AsBytes);
            // The meter serial number is shown as a string.
            MtrObjects[68].Change += obj => txtSerialNumber.Text = obj.AsString;
            // The PCB serial number is shown as a string, in the box that also gets the KeyPress
            // handler below.
            MtrObjects[71].Change += obj => txtSerialNumberPCB.Text = obj.AsString;
            // Assigned with no range check, so the value must already be a valid index for
            // cboCurrentChannel.
            MtrObjects[82].Change += obj => cboCurrentChannel.SelectedIndex = obj.AsInt;
            // Object 84 passes the whole object to relayStateHandler.
            MtrObjects[84].Change += obj => relayStateHandler(obj);
            // Out-of-range values fall back to index 0 instead of throwing from SelectedIndex.
            MtrObjects[85].Change += obj => cboAddressType.SelectedIndex = obj.AsInt >= cboAddressType.Items.Count ? 0 : obj.AsInt;
            // Object 86, 28 bytes, goes to BuildInformationShow.
            MtrObjects[86].Change += obj => BuildInformationShow(obj.AsBytes);
            // Only 0 and 1 are accepted; anything larger shows as index 0.
            MtrObjects[88].Change += obj => cboRetranslateEnable.SelectedIndex = obj.AsInt > 1 ? 0 : obj.AsInt;
            // The object's value is ignored; time_magnetic_field_show is called with no argument.
            MtrObjects[89].Change += obj => time_magnetic_field_show();
            // Values past the end of the delay list show as index 0.
            MtrObjects[69].Change += obj => cboAnswerDelay.SelectedIndex = obj.AsInt < cboAnswerDelay.Items.Count ? obj.AsInt : 0;
            // A single value of object 87 drives two combos.
            MtrObjects[87].Change += obj =>
            {
                // Bits 0–1 give the LCD type and bit 2 the reed switch. For example, 6 (binary
                // 110) gives LCD type 2 and reed switch 1.
                cmbLCDType.SelectedIndex = obj.AsInt & 3;
                // The shift binds tighter than &, so this is (AsInt >> 2) & 1. Bits above 2 are
                // ignored: 13, binary 1101, gives LCD type 1 and reed switch 1.
                cmbReedSwitch.SelectedIndex = obj.AsInt >> 2 & 1;
            };
            // Only 0 and 1 are shown as read; other values show as 0.
            MtrObjects[90].Change += obj => cboNightRestart.SelectedIndex = obj.AsInt < 2 ? obj.AsInt : 0;
            // Object 94, 12 bytes, goes to setDeviationVoltage.
            MtrObjects[94].Change += obj => setDeviationVoltage(obj.AsBytes);
            // Object 95, four bytes, goes to setDeviationFrequency.
            MtrObjects[95].Change += obj => setDeviationFrequency(obj.AsBytes);
            // The integer is shown as plain decimal text.
            MtrObjects[98].Change += obj => txtIDMThreshold.Text = obj.AsInt.ToString();
            // Object 167, one byte, goes to getEnergyConfig.
            MtrObjects[167].Change += obj => getEnergyConfig(obj.AsBytes);
            // Object 168, 44 bytes, goes to getPKE.
            MtrObjects[168].Change += obj => getPKE(obj.AsBytes);
            // The second object wired to getReleConfig, after object 56.
            MtrObjects[169].Change += obj => getReleConfig(obj.AsBytes);
            // Object 170, two bytes, goes to getProtectionCase.
            MtrObjects[170].Change += obj => getProtectionCase(obj.AsBytes);
            // Object 177, eight bytes, goes to setAsymmeryCoefficients.
            MtrObjects[177].Change += obj => setAsymmeryCoefficients(obj.AsBytes);
            // Object 178, six bytes, goes to setRmsAsymmeryVoltage.
            MtrObjects[178].Change += obj => setRmsAsymmeryVoltage(obj.AsBytes);
            // Object 99, two bytes, goes to InitiativeOutDisplay.
            MtrObjects[99].Change += obj => InitiativeOutDisplay(obj.AsBytes);
            // Object 204, 20 bytes, goes to SetCorrectionCounters.
            MtrObjects[204].Change += obj => SetCorrectionCounters(obj.AsBytes);
            // Object 205, four bytes, goes to SetRunningHours.
            MtrObjects[205].Change += obj => SetRunningHours(obj.AsBytes);
            // Object 206, two bytes, goes to SetTemperatureRange.
            MtrObjects[206].Change += obj => SetTemperatureRange(obj.AsBytes);
            // Object 207 is a seven-byte Clock value, passed as raw bytes.
            MtrObjects[207].Change += obj => ShowCalibrationDate(obj.AsBytes);
            // Object 208 has the same seven-byte Clock format as object 207.
            MtrObjects[208].Change += obj => ShowDateOfManufacture(obj.AsBytes);
            // A value is applied only if it is above Minimum and at most Maximum; everything else,
            // including Minimum itself, shows as Minimum. The cast to decimal keeps the comparison
            // against the control's decimal bounds.
            MtrObjects[212].Change += obj => numBillingDate.Value = (decimal)obj.AsInt <= numBillingDate.Maximum && (decimal)obj.AsInt > numBillingDate.Minimum ? (decimal)obj.AsInt : numBillingDate.Minimum;
            // Shown as plain text, like the IDM threshold above.
            MtrObjects[213].Change += obj => txtTimerEPQ.Text = obj.AsInt.ToString();
            // Object 214, eight bytes, goes to SetLimitsTgActivePower.
            MtrObjects[214].Change += obj => SetLimitsTgActivePower(obj.AsBytes);
            // Object 216 is four bytes, enough for the two 16-bit values read below.
            MtrObjects[216].Change += obj =>
            {
                // Bytes 0–1 hold the current ratio and bytes 2–3 the voltage ratio. BitConverter
                // reads them in machine byte order, which is little-endian on x86 Windows.
                udnTransformationRatioCurrent.Value = BitConverter.ToUInt16(obj.AsBytes, 0);
                // Example: bytes 10, 0, 1, 0 give a current ratio of 10 and a voltage ratio of 1.
                // Each value must fit its control's range, or setting Value throws.
                udnTransformationRatioVoltage.Value = BitConverter.ToUInt16(obj.AsBytes, 2);
            };
            // Whether the meter is single-phase is read at the moment of the change, so
            // meterInfo.meterType must already be set when object 217 arrives.
            MtrObjects[217].Change += obj =>
            {
                // The type check gives true only for MeterType.SinglePhase; every other type
                // passes false.
                vpp.setVpp(meterInfo.meterType == MeterType.SinglePhase, obj.AsBytes);
                // Mono raises no RowsAdded for bound rows, so under Mono the read-only rule is applied here.
                if (Type.GetType("Mono.Runtime") != null)
                    gridVpp_RowsAdded(gridVpp, new DataGridViewRowsAddedEventArgs(0, gridVpp.Rows.Count));
            };
            // Object 218, two bytes, goes to DisablingServiceCommand.
            MtrObjects[218].Change += obj => DisablingServiceCommand(obj.AsBytes);
            // Values past the end of the relay mode list show as index 0.
            MtrObjects[219].Change += obj => cboControlModeRelay.SelectedIndex = obj.AsInt < cboControlModeRelay.Items.Count ? obj.AsInt : 0;
            // Object 221 is a one-byte Int1, and its integer value is passed rather than its
            // bytes.
            MtrObjects[221].Change += obj => relayStateBitMap(obj.AsInt);
            // Object 179 is a two-byte Int2, but its raw bytes are passed here.
            MtrObjects[179].Change += obj => getControlDiscreteIO(obj.AsBytes);

            // This handler is attached only after SelectedIndex was set to 0 above. That initial
            // assignment therefore does not run it; moving this line earlier would.
            cboSessionAccess.SelectedIndexChanged += cboSessionAccess_SelectedIndexChanged;
            // The KeyPress handler is attached to the PCB serial box that the object 71 handler
            // fills.
            txtSerialNumberPCB.KeyPress += txtSerialNumberPCB_KeyPress;

            // These init routines run after all Change handlers are attached, so an object change
            // during them reaches its handler.
            meterModelListInit();
            // EPQ setup, using the epq object created before InitializeComponent.
            epq_init();
            // Firmware update setup, using fwUpdateObj created earlier.
            FirmwareUpdateInit();
            // Runs right after FirmwareUpdateInit.
            GroupFWUpdateTable_Init();
            // Runs before cboProfileType is selected on the next line.
            AllControls_Init();
            // Set between AllControls_Init and initVPP. The combo must hold at least one item, or
            // the assignment throws.
            cboProfileType.SelectedIndex = 0;
            // VPP setup; the object 217 handler above calls vpp.setVpp.
            initVPP();
            // Street light setup runs after the A and R buffers were allocated above.
            st_light_init();

            // Ключи запуска
            appKeys.app_start_level = null;
            // The defaults are set before parsing, so a key that is absent leaves its field at
            // these values.
            appKeys.update_enable = false;
            // Off unless /m is given.
            appKeys.monitoring_enable = false;
            // Off unless /c is given.
            appKeys.calibration_enable = false;
            // Keys must match exactly, including case and the leading slash. Unknown arguments are
            // ignored. If both /developer and /designer are given, the later one wins.
            foreach (string arg in args)
            {
                // A plain string switch, so "/Update" or "-update" match no case.
                switch (arg)
                {
                    // Both keys share one branch.
                    case "/developer":
                    // Second key of the shared branch.
                    case "/designer":
                        // Substring(1) drops the slash, so the stored level is "developer" or
                        // "designer".
                        appKeys.app_start_level = arg.Substring(1);
                        // Leaves the switch after the level is stored.
                        break;
                    // Repeating a key only sets the same flag again.
                    case "/update":
                        appKeys.update_enable = true;
                        break;
                    // Turns on monitoring_enable.
                    case "/m":
                        appKeys.monitoring_enable = true;
                        break;
                    // Turns on calibration_enable.
                    case "/c":
                        appKeys.calibration_enable = true;
                        break;
                }
            }
            // Runs once, after every argument has been read.
            appKeys_Init();

            // The script box starts with the default factory script path set on the dialog above.
            txtFactoryScript.Text = openFileDialogScript.FileName;
            // Checked at start. Setting Checked raises CheckedChanged if a handler is attached.
            chkModbusSend.Checked = true;
        }
    }
}
