/*
 * Runs the meter session and the readings pages of the main form. Opening a session queues
 * authentication, then model, version and serial-number reads. The replies fill meterInfo through
 * checkModelMeter and checkVersion, which then marks the session active and calls setFlagsModel to
 * set the feature flags. Incoming bytes from the port collect in the shared data list until
 * CheckPacket accepts them; timerReceive restarts on every partial chunk and drains what is left
 * when it fires. gridReadings_Init picks the object ID lists for the model, builds the grid rows
 * and hooks each object's Change event, and btnReadingsRefresh_Click then queues one read per
 * object and calls SendNext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

namespace MeterTool
{
    public partial class FrmMain : Form
    {
        #region Session

        /// <summary>
        /// Returns the form to its disconnected state. It paints the session group red and clears
        /// its Tag, re-enables the connection controls through grpSession_ChangeStatus(true) and
        /// calls setTabControlsInvisible(true). It clears SessionAbortRequest last, so the next
        /// close starts fresh.
        /// </summary>
        private void UISessionClosed()
        {
            // физическое отсоединение от счётчика
            grpSession.Text = english_language ? "Session closed" : "Сеанс закрыт";
            grpSession.ForeColor = System.Drawing.Color.Red;
            grpSession.Tag = null;
            grpSession_ChangeStatus(true);
            setTabControlsInvisible(true);
            // btnSessionClose_Click sets this flag before it queues deauthentication; clearing it
            // here ends that request.
            SessionAbortRequest = false;
        }

        /// <summary>
        /// A new_status of true means no session is open. Meter info goes back to its defaults, the
        /// COM refresh timer runs, and the connection and address controls are enabled while Close
        /// is disabled. A value of false stops the timer and reverses every Enabled state below.
        /// </summary>
        private void grpSession_ChangeStatus(bool new_status)
        {
            if (new_status)
            {
                // сессия неактивна

                // сброс информации о счётчике
                meterInfo.meterModel = MeterModel.Fenbevel107;
                // gridReadings_Init and setFlagsModel see these defaults until checkVersion parses
                // a new model and version.
                meterInfo.meterType = MeterType.SinglePhase;
                meterInfo.S = false;
                meterInfo.neutral = false;
                meterInfo.bidirect = false;
                meterInfo.controller = Controller.Fenbevel_1986BE23;
                meterInfo.relay = false;
                meterInfo.version = 0;
                meterInfo.isLCDparameter = false;
                meterInfo.halfPeriod = false;

                txtMeterModel.Text = english_language ? "N\\A" : "Не выбран";
                txtFWVersion.Text = "";

                // The COM refresh timer runs only while no session is open; the other branch stops
                // it as soon as a session becomes active.
                m_timerCOM_refresh.Enabled = true;
                m_timerCOM_refresh.Start();
            }
            else
            {
                // сессия активна
                m_timerCOM_refresh.Stop();
                m_timerCOM_refresh.Enabled = false;
            }

            cboSessionAccess.Enabled = new_status;
            txtSessionPasswordDigital.Enabled = new_status;
            btnSessionOpen.Enabled = new_status;
            cmdGetAddresses.Enabled = new_status;
            cmdGetAddressesDLMS.Enabled = new_status;

            // Close always has the opposite state to Open, so only one of the two buttons can be
            // used at a time.
            btnSessionClose.Enabled = !new_status;

            // блокировка изменения настроек COM-порта
            cboSerialPort.Enabled = new_status;
            cboSerialSettings.Enabled = new_status;
            cboAddressLength.Enabled = new_status;
            // These fields are changed only when visible, so a hidden one keeps whatever Enabled
            // state it had.
            if (udnSessionAddr.Visible) udnSessionAddr.Enabled = new_status;
            if (txtUdnSerialNumber.Visible) txtUdnSerialNumber.Enabled = new_status;
        }

        /// <summary>
        /// Stores the model reply as text in str_model, decoded with the system default code page.
        /// A null reply keeps the previous value. checkVersion returns early while str_model is
        /// null, so the model reply has to be handled first.
        /// </summary>
        private void checkModelMeter(byte[] model)
        {
            if (model != null)
            {
                str_model = Encoding.Default.GetString(model);
            }
        }

        /// <summary>
        /// Handles the firmware version reply. It packs the version into meterInfo.version, lets
        /// setMeterInfoStruct interpret the model, refills the energy type list, and only then
        /// marks the session active and sets the feature flags.
        /// </summary>
        private void checkVersion(byte[] version)
        {
            if (version == null || str_model == null) { return; };

            string ver = Encoding.Default.GetString(version);
            txtFWVersion.Text = ver;

            // Splits on every run of non-digits. A leading non-digit makes parts[0] empty, and
            // Convert.ToUInt32 then throws.
            string[] parts = Regex.Split(ver, @"[^\d]+");

            // The version is packed as major*100 plus minor. For example, "5.08" splits into "5"
            // and "08" and gives 508. Any other part count uses only the first number, so "5",
            // "5.08.1" and "5.08 " (trailing space, three parts) all give 500.
            if (parts.Length != 2)
                meterInfo.version = Convert.ToUInt32(parts[0]) * 100;
            else
                meterInfo.version = Convert.ToUInt32(parts[0]) * 100 + Convert.ToUInt32(parts[1]);

            // meterInfo.S is read just below, after this call, so the energy list matches the
            // model that was just parsed.
            meterInfo.setMeterInfoStruct(str_model);

            // The S flag chooses the alternative energy type texts; every other model gets
            // EnergyTypeText.
            string[] actual_cboEnta_contents = EnergyTypeText;

            if (meterInfo.S)
                actual_cboEnta_contents = EnergyTypeText_S;

            // The combo box is refilled on every version reply, so any earlier selection in it is
            // lost.
            cboEnta.Items.Clear();
            cboEnta.Items.AddRange(actual_cboEnta_contents);

            // The text is rewritten whenever it differs from the bare model string. That includes
            // the text written here with a language prefix during an earlier session.
            if (txtMeterModel.Text.CompareTo(str_model) != 0)
            {
                txtMeterModel.Text = english_language ? "Vellalix " + str_model : "Милур " + str_model;
            }

            // These steps run only after both a model and a version have been parsed. A version
            // that fails Convert.ToUInt32 throws before reaching them, so the session stays marked
            // inactive.
            grpSession_ChangeStatus(false);
            setTabControlsInvisible(false);
            setFlagsModel(meterInfo.meterModel);
        }

        /// <summary>
        /// Sets the feature flags and the tariff grid height from the model and the packed version.
        /// flexible_load_control_enable and every_day_st_light_enable start false on every call.
        /// output_control_objects_enable, its _R companion and t_zone_16 are set only in some
        /// branches; the other branches keep the values from before.
        /// </summary>
        private void setFlagsModel(MeterModel meterModel)
        {
            // Only these two flags are reset for every model before the switch.
            flexible_load_control_enable = false;
            every_day_st_light_enable = false;

            switch (meterModel)
            {
                case MeterModel.Fenbevel105:
                    {
                        // No integer is both > 499 and < 500, so this branch never runs for
                        // Fenbevel105.
                        if (meterInfo.version > 499 && meterInfo.version < 500)
                        {
                            t_zone_16 = true;
                            gridTariffs.Height = 306;
                        }
                        else
                        {
                            t_zone_16 = false;
                            gridTariffs.Height = 162;
                        }

                        // Enabled for versions 420 through 499 (firmware 4.20 to 4.99), or
                        // whenever the S flag is set; version 500 fails the range test.
                        if ((meterInfo.version >= 420 && meterInfo.version < 500) || meterInfo.S)
                        {
                            flexible_load_control_enable = true;
                            output_control_objects_enable = true;
                        }
                        else
                        {
                            flexible_load_control_enable = false;
                            output_control_objects_enable = false;
                        }
                    }
                    break;
                case MeterModel.Fenbevel107:
                    {

                        // Only versions 500 to 599 turn off the 16-zone mode and shrink the grid;
                        // any other version leaves t_zone_16 and the height as they were.
                        if (meterInfo.version >= 500 && meterInfo.version < 600)
                        {
                            t_zone_16 = false;
                            gridTariffs.Height = 162;

                        }

                        // 505 is firmware 5.05 in the packed format, so 5.04 disables both flags
                        // and 5.05 or 6.00 enables both.
                        if (meterInfo.version >= 505)
                            flexible_load_control_enable = output_control_objects_enable = true;
                        else
                            flexible_load_control_enable = output_control_objects_enable = false;
                    }
                    break;
                // This model always gets the short tariff grid and both output control flags,
                // whatever its version.
                case MeterModel.Fenbevel107S:
                    t_zone_16 = false;
                    gridTariffs.Height = 162;
                    output_control_objects_enable = true;
                    output_control_objects_enable_R = true;
                    break;
                // These models change no flags here. Apart from the two reset at the top, they
                // keep whatever an earlier session set.
                case MeterModel.Teridian104:
                case MeterModel.Teridian105:
                case MeterModel.Fenbevel104:
                    break;
                default:
                    // For the remaining models: 11600-11799 and 21600-21799 enable plain output
                    // control; 11800-19899, and 21800 and above, enable the _R variant; anything
                    // below 11600, or 19900-21599, disables both.
                    if ((meterInfo.version >= 11600 && meterInfo.version < 11800) || (meterInfo.version >= 21600 && meterInfo.version < 21800))
                    {
                        output_control_objects_enable = true;
                        output_control_objects_enable_R = false;
                    }
                    else
                        if ((meterInfo.version >= 11800 && meterInfo.version < 19900) ||
                            (meterInfo.version >= 21800 && meterInfo.version < 30000) ||
                            (meterInfo.version >= 30000))
                        {
                            output_control_objects_enable = false;
                            output_control_objects_enable_R = true;
                        }
                        else
                        {
                            output_control_objects_enable = false;
                            output_control_objects_enable_R = false;
                        }
                    // every_day_st_light_enable is set only for three-phase meters without the S
                    // flag, at versions 11800-19999, 21800-29999 or 30000-99999. Every other case
                    // leaves it false from the reset at the top.
                    if (meterInfo.meterType == MeterType.ThreePhase && !meterInfo.S)
                        if ((meterInfo.version >= 11800 && meterInfo.version < 20000) || (meterInfo.version >= 21800 && meterInfo.version < 30000) || (meterInfo.version >= 30000 && meterInfo.version < 100000))
                        {
                            every_day_st_light_enable = true;
                        }
                        else
                        {
                            every_day_st_light_enable = false;
                        }
                    else
                    {
                        every_day_st_light_enable = false;
                    }
                    break;
            }
        }


        /// <summary>
        /// Runs on a serial-port thread, so all the work is marshalled to the UI thread with
        /// Invoke, and the shared data list is touched only there. A packet that passes CheckPacket
        /// is logged, handled and cleared. The next queued frame is then sent, or, when the queue
        /// is empty and repeat is checked, a new readings round starts.
        /// </summary>
        private void port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Loops because more bytes can arrive while the current chunk is read. Each
                    // pass gets what is buffered at that moment. Bytes from the TCP server are already
                    // in data, and the serial port may then be closed.
                    while (port.IsOpen && port.BytesToRead > 0)
                    {
                        byte[] tmp = new byte[port.BytesToRead];
                        port.Read(tmp, 0, tmp.Length);
                        data.AddRange(tmp);
                    }
                    // The whole accumulated buffer is checked each time, not just the new chunk. A
                    // packet split across several events is therefore accepted once its last byte
                    // has arrived.
                    byte[] _data = filtered_packet(data.ToArray());

                    if (CheckPacket(_data))
                    {
                        LogAppend(_data, LogRecordType.RxOK);
                        timerReceive.Stop();
                        try
                        {
                            HandlePacket(_data);
                            LogAppendSpacing();

                            data.Clear();

                            // Frames still in the queue are sent here only when LoopAuto is set;
                            // otherwise they wait until something else calls SendNext.
                            if (queue.Count == 0)
                            {
                                // abort_recycled blocks the automatic repeat;
                                // btnReadingsRefresh_Click sets it back to false for each object
                                // it queues.
                                if (chkReadingsRepeat.Checked && !abort_recycled)
                                {
                                    btnReadingsRefresh_Click(null, null);
                                }
                            }
                            else
                            {
                                if (LoopAuto)
                                    SendNext();
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception from HandlePacket, SendNext or the repeated refresh
                            // drops the buffer and passes the exception message to AbortQueue.
                            data.Clear();
                            AbortQueue(ex.Message, true, true);
                        }
                    }
                    else
                    {
                        // An unaccepted buffer longer than 255 bytes is logged as bad and dropped.
                        // A shorter one is kept and the timeout restarts, so timerReceive_Tick
                        // fires only after a gap with no new bytes.
                        if (data.Count > 255)
                        {
                            LogAppend(_data, LogRecordType.RxBad);
                            timerReceive.Stop();
                            data.Clear();
                        }
                        else
                        {
                            timerReceive.Stop();
                            timerReceive.Start();
                        }

                    }
                }));
            }
            catch { } // если получили данные, когда форма уже закрыта
        }

        /// <summary>
        /// Fires when no acceptable packet has completed within the timeout. If the port is open,
        /// it drains the remaining bytes, logs the buffer as good or bad and clears it. A late but
        /// valid packet is therefore logged and never passed to HandlePacket, and the queue does
        /// not advance from here. The timer is stopped whether or not the port is open.
        /// </summary>
        private void timerReceive_Tick(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (port.IsOpen)
                {
                    while (port.BytesToRead > 0)
                    {
                        byte[] tmp = new byte[port.BytesToRead];
                        port.Read(tmp, 0, tmp.Length);
                        data.AddRange(tmp);
                    }

                    byte[] _data = filtered_packet(data.ToArray());

                    if (CheckPacket(_data))
                    {
                        LogAppend(_data, LogRecordType.RxOK);
                    }
                    else if (data.Count != 0)
                    {
                        LogAppend(_data, LogRecordType.RxBad);
                    }
                    data.Clear();
                }
                timerReceive.Stop();
            }));
        }

        /// <summary>
        /// Removes an echo of the last sent frame from the front of a reply. If received_data
        /// begins with all of last_send_packet, and either the byte at 1 + addressType*3 is 128 or
        /// more or last_send_packet_is_CAN is set, only the bytes after the echo are returned.
        /// Otherwise the result is a full copy.
        /// </summary>
        private byte[] filtered_packet(byte[] received_data)
        {
            byte[] result;

            //попытка выделения возможного универсального пакета, начинающегося с 0x55,0xAA.
            //за исключением  пересылки данных в CAN шину.
            try
            {
                int i = 0;
                // This is negative when the reply is shorter than the sent frame; the test below
                // then falls through to the full copy.
                int result_packet_len = received_data.Length - last_send_packet.Length;
                for (; i < received_data.Length && i < last_send_packet.Length; i++)
                {
                    if (received_data[i] != last_send_packet[i])
                        break;
                }

                // For example, with a 10-byte last_send_packet and a 15-byte reply whose first 10
                // bytes match, i ends at 10 and the 5 trailing bytes are returned. The indexed
                // byte is read only after the first two tests pass, because && short-circuits.
                if (i >= last_send_packet.Length && result_packet_len >= 0 &&
                    (received_data[1 + (int)meterInfo.addressType * 3] >= 128 || last_send_packet_is_CAN))
                {
                    byte[] temp = new byte[result_packet_len];

                    for (int j = 0; j < result_packet_len; j++)
                        temp[j] = received_data[i++];
                    // While last_send_packet_is_CAN stays set, later calls skip the top-bit test
                    // and only need the reply to start with the echo.
                    last_send_packet_is_CAN = true;
                    result = temp;
                }
                else
                {
                    byte[] temp = new byte[received_data.Length];
                    received_data.CopyTo(temp, 0);
                    result = temp;
                }
            }
            catch
            {
                byte[] temp = new byte[received_data.Length];
                received_data.CopyTo(temp, 0);
                result = temp;
            }
            return result;
        }

        #endregion
        #region SessionControls
        /// <summary>
        /// Copies the session address into udnAddr on every change, keeping the two spinners equal.
        /// </summary>
        private void udnSessionAddr_ValueChanged(object sender, EventArgs e)
        {
            udnAddr.Value = udnSessionAddr.Value;
        }

        /// <summary>
        /// Checks the box only while it has focus, so changes made in code leave its colour alone.
        /// The text goes through GetBytesFromString and is decoded back. Fewer than 6 characters,
        /// or any exception from the conversion, paints the box pink; the ApplicationException
        /// exists only to reach that shared catch.
        /// </summary>
        private void txtSessionPasswordDigital_TextChanged(object sender, EventArgs e)
        {
            if (txtSessionPasswordDigital.Focused)
            {
                try
                {
                    if (Encoding.Default.GetString(GetBytesFromString(txtSessionPasswordDigital.Text)).Length < 6)
                        throw new ApplicationException();
                    else
                        txtSessionPasswordDigital.BackColor = System.Drawing.SystemColors.Window;
                }
                catch (Exception)
                {
                    txtSessionPasswordDigital.BackColor = System.Drawing.Color.Pink;
                }
            }
        }

        /// <summary>
        /// Same check as the session password box: pink while focused and the text decodes to fewer
        /// than 6 characters or cannot be converted.
        /// </summary>
        private void txtOldPassword_TextChanged(object sender, EventArgs e)
        {
            if (txtOldPassword.Focused)
            {
                try
                {
                    if (Encoding.Default.GetString(GetBytesFromString(txtOldPassword.Text)).Length < 6)
                        throw new ApplicationException();
                    else
                        txtOldPassword.BackColor = System.Drawing.SystemColors.Window;
                }
                catch (Exception)
                {
                    txtOldPassword.BackColor = System.Drawing.Color.Pink;
                }
            }
        }

        /// <summary>
        /// Same six-character check, applied to the new password box.
        /// </summary>
        private void txtNewPassword_TextChanged(object sender, EventArgs e)
        {
            if (txtNewPassword.Focused)
            {
                try
                {
                    if (Encoding.Default.GetString(GetBytesFromString(txtNewPassword.Text)).Length < 6)
                        throw new ApplicationException();
                    else
                        txtNewPassword.BackColor = System.Drawing.SystemColors.Window;
                }
                catch (Exception)
                {
                    txtNewPassword.BackColor = System.Drawing.Color.Pink;
                }
            }
        }

        /// <summary>
        /// Same six-character check, applied to the confirmation box; it does not compare this text
        /// with the new password.
        /// </summary>
        private void txtConfirmNewPassword_TextChanged(object sender, EventArgs e)
        {
            if (txtConfirmNewPassword.Focused)
            {
                try
                {
                    if (Encoding.Default.GetString(GetBytesFromString(txtConfirmNewPassword.Text)).Length < 6)
                        throw new ApplicationException();
                    else
                        txtConfirmNewPassword.BackColor = System.Drawing.SystemColors.Window;
                }
                catch (Exception)
                {
                    txtConfirmNewPassword.BackColor = System.Drawing.Color.Pink;
                }
            }
        }

        /// <summary>
        /// Refuses to start while frames are still queued. Once ApplySerialPortConfig(true)
        /// succeeds and any visible serial-number field is complete, it queues authentication, then
        /// the model, version and serial-number reads, in that order. checkVersion returns early
        /// unless the model reply has already set str_model.
        /// </summary>
        private void btnSessionOpen_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;

            try
            {
                if (ApplySerialPortConfig(true))
                {
                    // TextLength must equal MaxLength, so a serial number typed only in part stops
                    // here with a warning and nothing is queued.
                    if (txtUdnSerialNumber.Visible && txtUdnSerialNumber.TextLength != txtUdnSerialNumber.MaxLength)
                    {
                        MessageBox.Show(english_language ? "Serial number of the device is incomplete" : "Серийный номер счетчика введён не полностью", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Authentication frame: function 8, the access level taken from the combo
                        // box index, and the password bytes.
                        queue.Enqueue(MakeFrame(new object[] { 8, (byte)cboSessionAccess.SelectedIndex, GetBytesFromString(txtSessionPasswordDigital.Text) })); // Аутентификация
                        queue.Enqueue(MakeFrame(new object[] { (byte)0x01, (byte)32 })); // Модель
                        queue.Enqueue(MakeFrame(new object[] { (byte)0x01, (byte)68 })); // версия
                        queue.Enqueue(MakeFrame(new object[] { (byte)0x01, (byte)33 })); // серийный номер счётчика

                        // The read of object 99 is added last, and only when the menu option is
                        // checked.
                        if (mnuInitiativeOut.Checked)
                        {
                            queue.Enqueue(MakeFrame(new object[] { (byte)0x01, (byte)99 })); // проверка на инициативный вывод
                        }

                        SendNext();
                    }
                }
                else
                    MessageBox.Show(english_language ? port.PortName + " is closed" : port.PortName + " не открыт.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (System.Exception)
            {
                // Any exception while configuring the port or building frames only beeps. Frames
                // enqueued before the failure stay in the queue.
                System.Media.SystemSounds.Beep.Play();
            }
        }

        /// <summary>
        /// Resets the readings grid before checking the queue, so the grid is rebuilt even when the
        /// close is refused because frames are pending. Then it sets SessionAbortRequest and queues
        /// deauthentication (function 9, argument 1).
        /// </summary>
        private void btnSessionClose_Click(object sender, EventArgs e)
        {
            gridReadings_Init(true);

            if (!AssertEmptyQueue())
                return;

            SessionAbortRequest = true;
            queue.Enqueue(MakeFrame(new object[] { 9, 1 })); // Деаутентификация
            SendNext();
        }
        #endregion

        #region Readings
        /// <summary>
        /// Rebuilds the readings grids from the model's measurement, info and energy object ID
        /// lists. It picks the lists and visible grids for each model and fills the name lists that
        /// become each grid's rows. It sizes each grid to its row count up to a maximum, then
        /// subscribes to each object's Change event so replies update the tables bound to measure.
        /// </summary>
        void gridReadings_Init(bool clear_table)
        {
            byte[] obj_IDs, obj_InfoIDs, obj_EIDs;

            Measurement measure = new Measurement();

            // Single-phase models show the one-phase measurement and energy grids and hide the
            // info grid. The three-phase groups do the reverse and also pick the M307M_Params row
            // names.
            switch (meterInfo.meterModel)
            {
                // Непривязанные к прошивке объекты совпадают с объектами Милур 104
                case MeterModel.Teridian104:
                case MeterModel.Teridian105:
                case MeterModel.Fenbevel104:

                    gridMeasure3Phase.Visible = false;
                    gridMeasure1Phase.Visible = true;
                    gridMeterInfo.Visible = false;
                    gridMeasure = gridMeasure1Phase;

                    gridEnergyTotal_3Phase.Visible = false;
                    gridEnergyTotal_1Phase.Visible = true;

                    obj_IDs = M104_MObj;
                    obj_InfoIDs = M104_InfoObj;
                    obj_EIDs = M104_EObj;

                    break;

                case MeterModel.Fenbevel105:
                case MeterModel.Fenbevel107:

                    gridMeasure3Phase.Visible = false;
                    gridMeasure1Phase.Visible = true;
                    gridMeterInfo.Visible = false;

                    gridEnergyTotal_3Phase.Visible = false;
                    gridEnergyTotal_1Phase.Visible = true;
                    gridMeasure = gridMeasure1Phase;

                    // The newer measurement list is used from projectVersionAvailable107 upward,
                    // that version included.
                    obj_IDs = (projectVersionAvailable107 <= meterInfo.version) ? M105_MObj2019 : M105_MObj;
                    obj_InfoIDs = M105_InfoObj;
                    obj_EIDs = M105_EObj;

                    break;

                case MeterModel.Fenbevel107S:
                    gridMeasure3Phase.Visible = false;
                    gridMeasure1Phase.Visible = true;
                    gridMeterInfo.Visible = false;

                    gridEnergyTotal_3Phase.Visible = false;
                    gridEnergyTotal_1Phase.Visible = true;
                    gridMeasure = gridMeasure1Phase;

                    // The neutral flag set by setMeterInfoStruct chooses between the two
                    // measurement and energy list pairs.
                    if (meterInfo.neutral)
                    {
                        obj_IDs = M107ST_MObj;
                        obj_InfoIDs = M107ST_InfoObj;
                        obj_EIDs = M107ST_EObj;
                    }
                    else
                    {
                        obj_IDs = M107S_MObj;
                        obj_InfoIDs = M107S_InfoObj;
                        obj_EIDs = M107S_EObj;
                    }

                    obj_InfoIDs = M105_InfoObj;

                    break;

                case MeterModel.Fenbevel305_32:
                case MeterModel.Fenbevel305_12:
                case MeterModel.Fenbevel305_11:
                case MeterModel.Fenbevel306_22:
                case MeterModel.Fenbevel306_12:
                case MeterModel.Fenbevel306_11:
                case MeterModel.Fenbevel307_42:
                case MeterModel.Fenbevel307_32:
                case MeterModel.Fenbevel307_22:
                case MeterModel.Fenbevel307_21:
                case MeterModel.Fenbevel307_12:
                case MeterModel.Fenbevel307_11:
                case MeterModel.Fenbevel307_62:
                case MeterModel.Fenbevel307_52:
                    gridMeasure3Phase.Visible = true;
                    gridMeasure1Phase.Visible = false;
                    gridMeterInfo.Visible = true;
                    gridEnergyTotal_1Phase.Visible = false;
                    gridEnergyTotal_3Phase.Visible = true;
                    gridMeasure = gridMeasure3Phase;

                    obj_IDs = M307_MObj;
                    // The comparison here is strict, so the 2019 info list needs a version above
                    // projectVersionAvailable307; the bidirectional case below also accepts an
                    // equal version.
                    obj_InfoIDs = (projectVersionAvailable307 < meterInfo.version) ? M307_InfoObj2019 : M307_InfoObj;

                    M307M_Params = M307_Params;
                    obj_EIDs = M307_EObj;

                    break;
                case MeterModel.Fenbevel307_42_bidir:
                case MeterModel.Fenbevel307_32_bidir:
                case MeterModel.Fenbevel307_22_bidir:
                case MeterModel.Fenbevel307_21_bidir:
                case MeterModel.Fenbevel307_12_bidir:
                case MeterModel.Fenbevel307_11_bidir:
                case MeterModel.Fenbevel307_52_bidir:
                    gridMeasure3Phase.Visible = true;
                    gridMeasure1Phase.Visible = false;
                    gridMeterInfo.Visible = true;
                    gridEnergyTotal_1Phase.Visible = false;
                    gridEnergyTotal_3Phase.Visible = true;
                    gridMeasure = gridMeasure3Phase;

                    obj_IDs = M307Bi_MObj;
                    obj_InfoIDs = (projectVersionAvailable307bi <= meterInfo.version) ? M307_InfoObj2019 : M307_InfoObj;

                    M307M_Params = M307_Params;
                    obj_EIDs = M307Bi_EObj;

                    break;
                case MeterModel.Fenbevel307S_11_bidir:
                case MeterModel.Fenbevel307S_12_bidir:
                case MeterModel.Fenbevel307S_52_bidir:
                    gridMeasure3Phase.Visible = true;
                    gridMeasure1Phase.Visible = false;
                    gridMeterInfo.Visible = true;
                    gridEnergyTotal_1Phase.Visible = false;
                    gridEnergyTotal_3Phase.Visible = true;
                    gridMeasure = gridMeasure3Phase;

                    obj_IDs = M307S_MObj;
                    obj_InfoIDs = M307S_InfoObj;
                    M307M_Params = M307S_Params;
                    obj_EIDs = M307S_EObj;

                    break;

                // Models not listed get null lists. The object lists below are still cleared
                // before the method returns.
                default:
                    obj_IDs = null;
                    obj_InfoIDs = null;
                    obj_EIDs = null;
                    break;
            }

            // очистка списков параметров сведений о состоянии и энергетических показателей
            list_measure_objects.Clear();
            list_measure_obj_names.Clear();
            list_info_objects.Clear();
            list_info_obj_names.Clear();
            list_energy_objects.Clear();
            list_energy_obj_names_1Phase.Clear();
            list_energy_obj_names_3Phase.Clear();



            // Returning here leaves every object list empty, so btnReadingsRefresh_Click queues no
            // object reads for such a model.
            if (obj_IDs == null || obj_InfoIDs == null) return;

            // Измерения
            bool magnetic_field = false;
            bool object_current = false;
            // For single-phase meters, the first occurrence of object 93 produces four name rows:
            // phase current, neutral current, its own name and measuring channel. Later
            // occurrences of 93 add no names. Object 96 keeps its own name, and the object after
            // it is labelled as the magnetic field. Three-phase meters add only objects here and
            // take their row names from M307M_Params.
            foreach (int i in obj_IDs)
            {
                list_measure_objects.Add(MtrObjects[i]);
                // В случае одной фазы объединяем ток PHASE и NEUTRAL
                if (meterInfo.meterType == MeterType.SinglePhase)
                {
                    if (i == 93)
                    {
                        if (!object_current)
                        {
                            object_current = true;
                            list_measure_obj_names.Add(english_language ? "Phase current" : "Ток фазы, А");
                            list_measure_objects.Add(MtrObjects[i]);

                            list_measure_obj_names.Add(english_language ? "Neutral current" : "Ток нейтрали, А");
                            list_measure_objects.Add(MtrObjects[i]);

                            list_measure_obj_names.Add(MtrObjects[i].Name);
                            list_measure_objects.Add(MtrObjects[i]);

                            list_measure_obj_names.Add(english_language ? "Measuring channel" : "Измерительный канал");
                            list_measure_objects.Add(MtrObjects[i]);
                        }
                    }
                    else
                    {
                        if (magnetic_field)
                        {
                            list_measure_obj_names.Add(english_language ? "Magnetic field" : "Величина внешнего магнитного поля, мТл");
                            magnetic_field = false;
                        }
                        else
                        {
                            list_measure_obj_names.Add(MtrObjects[i].Name);
                            if (i == 96) // название ("имя") объекта с описанием величины внешнего магнитного поля в массиве объектов (MtrObjects)
                            {
                                magnetic_field = true;
                            }
                        }
                    }
                }
            }

            if (meterInfo.meterType == MeterType.ThreePhase)
            {
                for (int j = 0; j < M307M_Params.Length; j++)
                {
                    list_measure_obj_names.Add(M307M_Params[j]);
                }
            }

            gridMeasure.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Rows are as tall as the auto-sized header, so the height is header × (rows + 1).
            // With a 20-pixel header and 8 rows the grid is 180 pixels. Beyond
            // measureRowsMaxNumber rows the height stops growing.
            gridMeasure.RowTemplate.Height = gridMeasure.ColumnHeadersHeight;

            int measureRowsMaxNumber = (meterInfo.meterType == MeterType.SinglePhase) ? MeasureRowsMaxNumber1Phase : MeasureRowsMaxNumber3Phase;

            if (list_measure_obj_names.Count <= measureRowsMaxNumber)
            {
                gridMeasure.Height = gridMeasure.RowTemplate.Height * (list_measure_obj_names.Count) + gridMeasure.ColumnHeadersHeight;
            }
            else
            {
                gridMeasure.Height = gridMeasure.RowTemplate.Height * (measureRowsMaxNumber) + gridMeasure.ColumnHeadersHeight;
            }
            gridMeasure.DataSource = measure.MeasurementInit((meterInfo.meterType == MeterType.ThreePhase), list_measure_obj_names.ToArray());


            // Info rows exist only for three-phase meters. For single-phase meters
            // list_info_obj_names stays empty, so the info grid below is sized to its header
            // alone.
            if (meterInfo.meterType == MeterType.ThreePhase)
            {//всегда 3-х фазные, параметры трёх фаз
                // ***** Сведения о состоянии для 3-х фазных счётчиков *****
                list_info_objects.Clear();
                list_info_obj_names.Clear();
                bool magnetic_field_info = false;

                foreach (int i in obj_InfoIDs)
                {
                    list_info_objects.Add(MtrObjects[i]);
                    if (magnetic_field_info)
                    {
                        list_info_obj_names.Add(english_language ? "Magnetic field" : "Величина внешнего магнитного поля, мТл");
                        magnetic_field_info = false;
                    }
                    else
                    {
                        list_info_obj_names.Add(MtrObjects[i].Name);
                        if (i == 96) // название ("имя") объекта с описанием величины внешнего магнитного поля в массиве объектов (MtrObjects)
                        {
                            magnetic_field_info = true;
                        }
                    }
                }
                gridMeterInfo.DataSource = measure.MeterInfoInit(list_info_obj_names.ToArray());
            }

            gridMeterInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridMeterInfo.RowTemplate.Height = gridMeterInfo.ColumnHeadersHeight;

            if (list_info_obj_names.Count <= InfoRowsMaxNumber)
            {
                gridMeterInfo.Height = gridMeterInfo.RowTemplate.Height * list_info_obj_names.Count + gridMeterInfo.ColumnHeadersHeight;
            }
            else
            {
                gridMeterInfo.Height = gridMeterInfo.RowTemplate.Height * (InfoRowsMaxNumber) + gridMeterInfo.ColumnHeadersHeight;
            }

            // *********** Приращения энегрии ************
            for (int i = 0; i < obj_EIDs.Length; i++)
            {
                list_energy_objects.Add(MtrObjects[obj_EIDs[i]]);
                list_energy_obj_names_1Phase.Add(MtrObjects[obj_EIDs[i]].Name);
            }

            // The three-phase energy row names come from the fixed M307E_Params list rather than
            // the energy objects, and they are built for every model.
            for (int j = 0; j < M307E_Params.Length; j++)
            {
                list_energy_obj_names_3Phase.Add(M307E_Params[j]);
            }

            gridEnergyTotal_1Phase.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridEnergyTotal_3Phase.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridEnergyTotal_1Phase.RowTemplate.Height = gridEnergyTotal_1Phase.ColumnHeadersHeight;
            gridEnergyTotal_3Phase.RowTemplate.Height = gridEnergyTotal_3Phase.ColumnHeadersHeight;
            // The energy grids stop growing at EnergyRowsMaxNumber rows. The test is < here and <=
            // for the other grids, but both give the same height at the limit.
            if (list_energy_obj_names_1Phase.Count < EnergyRowsMaxNumber)

                gridEnergyTotal_1Phase.Height = gridEnergyTotal_1Phase.ColumnHeadersHeight + gridEnergyTotal_1Phase.RowTemplate.Height * list_energy_obj_names_1Phase.Count;
            else
                gridEnergyTotal_1Phase.Height = gridEnergyTotal_1Phase.ColumnHeadersHeight + gridEnergyTotal_1Phase.RowTemplate.Height * EnergyRowsMaxNumber;
            if (list_energy_obj_names_3Phase.Count < EnergyRowsMaxNumber)
                gridEnergyTotal_3Phase.Height = gridEnergyTotal_3Phase.ColumnHeadersHeight + gridEnergyTotal_3Phase.RowTemplate.Height * list_energy_obj_names_3Phase.Count;
            else
                gridEnergyTotal_3Phase.Height = gridEnergyTotal_3Phase.ColumnHeadersHeight + gridEnergyTotal_3Phase.RowTemplate.Height * EnergyRowsMaxNumber;

            // Для однофазных согласовываем и измерения, и сведения о состоянии
            if (meterInfo.meterType == MeterType.SinglePhase)
            {
                // Each handler captures obj_IDs, so the Measurement setter can find the object's
                // position in the list. Every call of this method adds a new set of handlers.
                foreach (byte i in obj_IDs)
                {
                    MtrObjects[i].Change += (obj) => measure.SetMeasure1PhaseValues(obj.Id, obj_IDs, obj.AsBytes, obj.AsString);
                }
            }
            else
            {
                foreach (byte i in obj_IDs)
                {
                    MtrObjects[i].Change += (obj) => measure.SetMeasure3PhaseValues(obj.Id, obj_IDs, obj.AsBytes, obj.AsString);
                }
                foreach (byte i in obj_InfoIDs)
                {
                    MtrObjects[i].Change += (obj) => measure.SetMeasureInfoValues(obj.Id, obj_InfoIDs, obj.AsBytes, obj.AsString);
                }
            }
            foreach (int i in obj_EIDs)
            {
                // meterInfo.meterType is read inside the lambda, so the value used is the one
                // current when the event fires.
                MtrObjects[i].Change += (obj) => measure.SetEnergyValues(meterInfo.meterType == MeterType.ThreePhase, obj.Id, obj_EIDs, obj.AsBytes, obj.AsString);
            }

            // Single-phase energy totals pass false for both flags; three-phase totals pass
            // meterInfo.bidirect.
            if (meterInfo.meterType == MeterType.SinglePhase)
                gridEnergyTotal_1Phase.DataSource = measure.EnergyTotalInit(false, false, list_energy_obj_names_1Phase.ToArray());
            else
                gridEnergyTotal_3Phase.DataSource = measure.EnergyTotalInit(true, meterInfo.bidirect, list_energy_obj_names_3Phase.ToArray());
        }

        void chkReadingsRepeat_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the queue for one readings round: one read frame (function 0x01 plus the object
        /// ID) per measurement object, then the three-phase info objects, an optional read of
        /// object 0x56, then the energy objects. SendNext then starts the exchange. Each object's
        /// Value is set to null before its turn, including the objects that are skipped.
        /// </summary>
        private void btnReadingsRefresh_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;

            bool skip_next = false;
            bool current = false;


            foreach (MtrObject obj in list_measure_objects)
            {
                abort_recycled = false;
                // запрашиваем всё подряд
                MtrObjects[obj.Id].Value = null;
                // skip_next drops the object after 96 from the queue, matching the grid row that
                // carries the magnetic field label.
                if (skip_next)
                    skip_next = false;
                else
                {
                    // В случае одной фазы объединяем ток PHASE и NEUTRAL
                    if (obj.Id == 93)
                    {
                        // Object 93 is requested once, even though gridReadings_Init may put it in
                        // the list several times.
                        if (!current)
                        {
                            current = true;
                            queue.Enqueue(MakeFrame(new object[] { (byte)0x01, obj.Id }));
                        }
                    }
                    else
                    {
                        queue.Enqueue(MakeFrame(new object[] { (byte)0x01, obj.Id }));
                        if (obj.Id == 96)
                        {
                            // объект, хранящий данные по величине внешнего магнитного поля остаётся в одиночестве, выводы в рамках функции установки показаний измерений.
                            skip_next = true;
                        }
                    }
                }
            }

            if (meterInfo.meterType == MeterType.ThreePhase)
            {
                foreach (MtrObject obj in list_info_objects)
                {
                    abort_recycled = false;
                    // запрашиваем всё подряд
                    MtrObjects[obj.Id].Value = null;
                    // skip_next carries over from the measurement loop, so if the last measurement
                    // object was 96, the first info object is skipped.
                    if (skip_next)
                        skip_next = false;
                    else
                    {
                        queue.Enqueue(MakeFrame(new object[] { (byte)0x01, obj.Id }));
                        if (obj.Id == 96)
                        {
                            // объект, хранящий данные по величине внешнего магнитного поля остаётся в одиночестве, выводы в рамках функции установки показаний измерений.
                            skip_next = true;
                        }
                    }
                }
            }

            switch (meterInfo.meterModel)
            {
                case MeterModel.Fenbevel107:
                    // Object 0x56 is read only with an access level above index 1, and for this
                    // model only from version 508 (5.08).
                    if (cboSessionAccess.SelectedIndex > 1 && meterInfo.version >= 508) queue.Enqueue(MakeFrame(new object[] { (byte)0x01, (byte)0x56 }));
                    break;
                case MeterModel.Fenbevel107S:
                    if (cboSessionAccess.SelectedIndex > 1) queue.Enqueue(MakeFrame(new object[] { (byte)0x01, (byte)0x56 }));
                    break;
                case MeterModel.Fenbevel307_42:
                case MeterModel.Fenbevel307_32:
                case MeterModel.Fenbevel307_22:
                case MeterModel.Fenbevel307_21:
                case MeterModel.Fenbevel307_12:
                case MeterModel.Fenbevel307_11:
                case MeterModel.Fenbevel307_42_bidir:
                case MeterModel.Fenbevel307_32_bidir:
                case MeterModel.Fenbevel307_22_bidir:
                case MeterModel.Fenbevel307_21_bidir:
                case MeterModel.Fenbevel307_12_bidir:
                case MeterModel.Fenbevel307_11_bidir:
                    if (cboSessionAccess.SelectedIndex > 1)
                    {
                        // Needs version 12201-19999 or 22201-29999, or generation M2019.
                        if ((meterInfo.version > 12200 && meterInfo.version < 20000) ||
                            (meterInfo.version > 22200 && meterInfo.version < 30000) ||
                            (meterInfo.generation == MeterGeneration.M2019))
                            queue.Enqueue(MakeFrame(new object[] { (byte)0x01, (byte)0x56 }));
                    }
                    break;
                case MeterModel.Fenbevel307_62:
                case MeterModel.Fenbevel307S_11_bidir:
                case MeterModel.Fenbevel307S_12_bidir:
                case MeterModel.Fenbevel307_52:
                case MeterModel.Fenbevel307_52_bidir:
                case MeterModel.Fenbevel307S_52_bidir:
                    if (cboSessionAccess.SelectedIndex > 1)
                    {
                        queue.Enqueue(MakeFrame(new object[] { (byte)0x01, (byte)0x56 }));
                    }

                    break;
            }
            // Energy reads go last in the queue, after all measurement, info and 0x56 frames.
            foreach (MtrObject obj in list_energy_objects)
                queue.Enqueue(MakeFrame(new object[] { (byte)0x01, obj.Id }));
            SendNext();
        }

        /// <summary>
        /// Writes a reply into reading_table at the first row whose parameter_id matches the
        /// object. Objects 171-173 carry four Int32 values in thousandths, written to that row and
        /// the three rows after it; a raw 1234 becomes 1.234. Every other object writes its string
        /// form to the one matching row.
        /// </summary>
        private void SetGridReadingValues(MtrObject obj)
        {
            byte[] buffer = obj.AsBytes;
            // A null buffer, or an object with no matching row, leaves the table unchanged.
            if (buffer == null) return;

            int row = reading_list.FindIndex(item => item.parameter_id == obj.Id);
            if (row == -1) return;

            double value_0 = 0, value_1 = 0, value_2 = 0, value_3 = 0;
            switch (obj.Id)
            {   //P,Q,S
                case 171:
                case 172:
                case 173:
                    value_0 = Math.Round(BitConverter.ToInt32(buffer, 0) / 1000.0, 3);
                    value_1 = Math.Round(BitConverter.ToInt32(buffer, 4) / 1000.0, 3);
                    value_2 = Math.Round(BitConverter.ToInt32(buffer, 8) / 1000.0, 3);
                    value_3 = Math.Round(BitConverter.ToInt32(buffer, 12) / 1000.0, 3);
                    reading_table.Rows[row + 0]["ParameterValue"] = value_0.ToString();
                    reading_table.Rows[row + 1]["ParameterValue"] = value_1.ToString();
                    reading_table.Rows[row + 2]["ParameterValue"] = value_2.ToString();
                    reading_table.Rows[row + 3]["ParameterValue"] = value_3.ToString();
                    break;
                default:

                    if (obj.Id == 93)
                    {
                        reading_table.Rows[row + 0]["ParameterValue"] = obj.AsString;
                    }
                    reading_table.Rows[row + 0]["ParameterValue"] = obj.AsString;
                    break;
            }
        }

        /// <summary>
        /// Shows build details only for access levels above index 1. Bytes 0-3 are shown as a hex
        /// CRC and bytes 4-7 as a size; the remaining bytes are decoded as ASCII date text. The
        /// data must hold at least 8 bytes or BitConverter throws.
        /// </summary>
        void BuildInformationShow(byte[] data)
        {

            if (cboSessionAccess.SelectedIndex > 1)
            {
                // "X2" sets a minimum of two hex digits, so 0x1A2B3C4D is shown in full as
                // 1A2B3C4D.
                lblBuildCRC.Text = "Build CRC: 0x" + BitConverter.ToUInt32(data, 0).ToString("X2");
                lblBuildSize.Text = "Build Size: " + BitConverter.ToUInt32(data, 4).ToString() + " байт";
                lblBuildDateTime.Text = "Build Date: " + Encoding.ASCII.GetString(data, 8, data.Length - 8);
                lblFirmwareData.Visible = true;
                lblBuildCRC.Visible = true;
                lblBuildSize.Visible = true;
                lblBuildDateTime.Visible = true;
            }
            else
            {
                lblFirmwareData.Visible = false;
                lblBuildCRC.Visible = false;
                lblBuildSize.Visible = false;
                lblBuildDateTime.Visible = false;
            }
        }

        /// <summary>
        /// Object 14 holds meter time and its offset from the host. Without it the fields are
        /// blanked. An unchecked new time or manufacture date follows the host clock.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;

            if (!dtTime.Checked)
                dtTime.Text = null;
            if (!MtrObjects[14].IsNull)
            {
                txtHostTime.Text = now.ToString("dd.MM.yyyy HH:mm:ss");
                txtTime.Text = MtrObjects[14].AsDateTime.Value.ToString("dd.MM.yyyy HH:mm:ss");
                // A positive offset gets a leading "+", zero gets no sign, and a negative one
                // shows a Unicode minus. Cutting the last four characters turns
                // "+00:00:05.1230000" into "+00:00:05.123".
                string delta = (MtrObjects[14].AsTimeSpan.Value.Ticks > 0 ? "+" : "") + MtrObjects[14].AsTimeSpan.Value.ToString().Replace('-', '−');
                txtTimeDiff.Text = delta.Substring(0, delta.Length - 4); // убираем мс
            }
            else
            {
                txtTime.Text = "";
                txtTimeDiff.Text = "";
            }

            if (!dtDateOfManufacture.Checked)
                dtDateOfManufacture.Text = null;
        }
        #endregion
    }
}
