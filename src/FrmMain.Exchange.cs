/*
 * Manages the exchange with a meter. It opens and closes the serial port from the combo-box
 * settings, builds address-data-CRC frames, and sends them over the serial port or an active TCP
 * server link. It also checks whether received packets are acceptable. Outgoing frames wait in the
 * shared queue: each tick of timerSend calls SendNext, which sends the head frame without removing
 * it and counts attempts in retrans, then gives up once retrans passes maxRetrans. timerClosePort
 * closes the port after an idle period. On failure, cancel or abort, the shared state (queue,
 * retrans, abort_recycled, and in some paths drop_Command) is reset together, and an active
 * firmware group download redirects the close and repeat-error paths to the next device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Media;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Jalsanor.Components;

namespace MeterTool
{
  public partial class FrmMain :Form
  {
    #region Serial port

    /// <summary>
    /// Creates a port based on the settings selected in combo boxes and opens it
    /// </summary>
    /// <param name="open">true - opens a port; false - closes it</param>
    /// <returns>true if the port is open; false otherwise</returns>
    bool ApplySerialPortConfig(bool open)
    {
      // On any failure, both combos turn pink, sending stops, the queue is emptied and
      // abort_recycled is set, so nothing queued is retried on a port that did not open.
      try
      {
        // While a TCP server connection is up, the serial port is left as it is and reported as
        // open. The link status decides, as in SendFrame: under Mono a closed socket may still
        // report Connected.
        if (client_items.server == null || client_items.tcp_connection_status != tcp_connection_state.connect)
        {
          if (open) {
            // The port is closed before PortName is assigned because SerialPort refuses a new name
            // while open; a null SelectedItem on the next line also ends up in the catch.
            port.Close();
            port.PortName = cboSerialPort.Text;
            SerialSettings sett = (SerialSettings)cboSerialSettings.SelectedItem;
            port.BaudRate = sett.BaudRate;
            port.Parity = sett.Parity;
            port.StopBits = sett.StopBits;
            port.Open();
            cboSerialPort.BackColor = Color.LightCyan;
            cboSerialSettings.BackColor = Color.LightCyan;
            mnuSettingsOpenPort.Checked = true; 
            LogAppendRtf((FrmMain.english_language ? " Open " : " Открыт ") + port.PortName + (FrmMain.english_language ? " with " : " с параметрами ") + sett.ToString());
            StartTimers(false, false);
            return true;
          }
          else 
          {
            // The repeat boxes are cleared because StartTimers only arms automatic closing while
            // all three are unticked, and a ticked chkRepeat would keep resending through
            // SendNext.
            timerClosePort.Enabled = false;
            if (chkRepeat.Checked)
              chkRepeat.Checked = false;
            if(chkReadingsRepeat.Checked)
              chkReadingsRepeat.Checked = false;
            if(chkTimeRepeat.Checked)
              chkTimeRepeat.Checked = false;

            // Pink is left alone so a failed open stays visible after the port is closed.
            if (cboSerialPort.BackColor != Color.Pink)
              cboSerialPort.BackColor = Color.White;
            if (cboSerialSettings.BackColor != Color.Pink)
              cboSerialSettings.BackColor = Color.White;
            port.Close();
            mnuSettingsOpenPort.Checked = false;
            LogAppendRtf((FrmMain.english_language ? "Closed " : "Закрыт ") + port.PortName);
            return false;
          }
        }
        else
          return true;
      }
      catch (Exception ex)
      {
        LogAppendRtf((FrmMain.english_language ? "Could not open the serial port " : "Не удаётся открыть последовательный порт ") + port.PortName + ": " + ex.Message);
        cboSerialPort.BackColor = Color.Pink;
        cboSerialSettings.BackColor = Color.Pink;
        timerSend.Stop();
        queue.Clear();
        retrans = 0;
        abort_recycled = true;
        return false;
      }
    }

    /// <summary>
    /// Entering either combo clears the pink error mark.
    /// </summary>
    private void cboSerial_Enter(object sender, EventArgs e)
    {
      cboSerialPort.BackColor = Color.White;
      cboSerialSettings.BackColor = Color.White;
    }

    private void cboSerial_Leave(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Enter in a serial combo closes the port; marking the key handled stops the combo from
    /// processing it further.
    /// </summary>
    private void cboSerial_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        ApplySerialPortConfig(false);
        e.Handled = true;
      }
    }
    #endregion
 
    /// <summary>
    /// Choosing a port reopens it at once with the new name and the currently selected settings.
    /// </summary>
    private void cboSerialPort_SelectedIndexChanged(object sender, EventArgs e)
    {
      ApplySerialPortConfig(true);
    }

    /// <summary>
    /// Fires after the idle delay armed by StartTimers.
    /// </summary>
    private void timerClosePort_Tick(object sender, EventArgs e)
    {
      ApplySerialPortConfig(false);
      
      #region FWupdate handle
      // During a group download, closing the port hands control to the next device instead of
      // discarding the send state.
      if (fwUpdateObj.fwUpdateStruct.group_download_active)
      {
        FWGroupUpdateNextDevice();
      }
      else
      {
        queue.Clear();
        drop_Command = false;
        retrans = 0;
        timerSend.Stop();
      }
      #endregion
    }

    /// <summary>
    /// sending restarts timerSend from zero (Stop then Start resets its countdown) and holds off
    /// automatic closing while a reply is awaited.
    /// </summary>
    private void StartTimers(bool sending, bool closing)
    {
      if (sending)
      {
        timerSend.Stop();
        timerSend.Start();
        timerClosePort.Stop();
      }
      // In a group download, closing arms the close timer regardless of the menu setting or the
      // repeat boxes.
      if (fwUpdateObj.fwUpdateStruct.group_download_active && closing) {
        timerClosePort.Start();
        return;
      }
      if (closing && mnuSettingsCloseAutomatically.Checked && port.IsOpen && !chkReadingsRepeat.Checked && !chkTimeRepeat.Checked && !chkRepeat.Checked) {
        timerClosePort.Stop();
        timerClosePort.Start();
      }
    }

    /// <summary>
    /// Flattens values into bytes: an int keeps only its low byte (300 becomes 44), UInt32, UInt16,
    /// double and float are written in BitConverter byte order, and nested object arrays are
    /// expanded recursively. Any other type, or null, throws ApplicationException.
    /// </summary>
    private byte[] MakeArray(params object[] values)
    {
      List<byte> data = new List<byte>();
      foreach (var v in values)
      {
        if (v is int) data.Add((byte)(int)v);
        else if (v is byte) data.Add((byte)v);
        else if (v is byte[]) data.AddRange((byte[])v);
        else if (v is object[]) data.AddRange(MakeArray((object[])v));
        else if (v is bool) data.Add((bool)v ? (byte)1 : (byte)0);
        else if (v is UInt32) data.AddRange(BitConverter.GetBytes((uint)v));
        else if (v is UInt16) data.AddRange(BitConverter.GetBytes((UInt16)v));
        else if (v is Double) data.AddRange(BitConverter.GetBytes((double)v));
        else if (v is float) data.AddRange(BitConverter.GetBytes((float)v));
        else throw new ApplicationException("MakeArray: cannot include " + (v == null ? "null" : v.GetType().Name));
      }
      return data.ToArray();
    }

    //формирует пакет типа адрес-код-данные-CRC
    private byte[] MakeFrame(params object[] values)
    {
      // The frame is the address (one byte from udnAddr or the four bytes of ex_address), then the
      // values, then two zero bytes reserved for the CRC. For example, address 5 with data 01 02
      // becomes 05 01 02 00 00 before the CRC is written.
      byte[] frame;
      if (fwUpdateObj.fwUpdateStruct.group_download_active)
      {
        if (FrmMain.meterInfo.addressType == AddressType.OneByte)
          frame = MakeArray((byte)this.udnAddr.Value, values, (ushort)0);
        else
          frame = MakeArray(BitConverter.GetBytes(this.ex_address), values, (ushort)0);
      }
      else if (FrmMain.meterInfo.addressType == AddressType.OneByte)
      {
        frame = MakeArray((byte)this.udnAddr.Value, values, (ushort)0);
      }
      else
      {
        frame = MakeArray(BitConverter.GetBytes(this.ex_address), values, (ushort)0);
      }
      // The CRC covers every byte except the last two and is written in BitConverter order, the
      // same order CheckPacket reads it back with ToUInt16.
      BitConverter.GetBytes(Hasher.Crc16(frame, frame.Length - 2)).CopyTo(frame, frame.Length - 2);
      return frame;
      }

    private void SendFrame(byte[] data)
    {
      try
      {
        // The TCP path is used only while a server exists and its status says connected; otherwise
        // the frame goes to the serial port.
        if (client_items.server != null && client_items.tcp_connection_status == tcp_connection_state.connect)
        {
          // A frame longer than transmit_buffer throws here and is only logged by the catch below.
          data.CopyTo(client_items.transmit_buffer, 0);
          client_items.transmit_len = data.Length;
          BeginWriteTcpServer(client_items);

          // A separate copy is stored, so later changes to the caller's array do not affect
          // last_send_packet.
          last_send_packet = new byte[data.Length];
          data.CopyTo(last_send_packet, 0);

          byte[] ping = Encoding.ASCII.GetBytes(ping_command);
          // A two-byte frame that matches the first two ASCII characters of ping_command is logged
          // as a ping instead of as hex.
          if(data.Length == 2 && data[0] == ping[0] && data[1] == ping[1])
            LogAppendRtf(FrmMain.english_language ? " The PING command was sent to TCP server" : " Ping команда отправлена TCP Серверу");
          else
            LogAppend(data, LogRecordType.TxOK);

          // Once timerSend elapses, SendNext runs again and resends the queue head if it is still
          // there.
          StartTimers(true, false);
        }
        else
        {
          frm_handled_tcp(false); //переключаем объекты на ком-порт
          frm_handled_gsm(gsm_connection_active);
          // The port is opened on demand; if that fails, the user is warned and nothing is
          // written, logged or timed.
          if (!port.IsOpen)
           if (!ApplySerialPortConfig(true))
            {
              MessageBox.Show(FrmMain.english_language ? port.PortName + " is closed" : port.PortName + " не открыт.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              return;
            }
          
          port.Write(data, 0, data.Length);
         
          last_send_packet = new byte[data.Length];
          data.CopyTo(last_send_packet, 0);
          LogAppend(data, LogRecordType.TxOK);
          StartTimers(true, false);
        }
      }
      catch (Exception ex)
      {
        LogAppendRtf((english_language ? "Could not send data: " : "Не удаётся передать данные: ") + ex.Message);
      }
    }

    private byte[] HexToBytes(string hex)
    {
      try
      {
        // Tokens are separated by spaces or tabs, and each is parsed as one hex byte, so "1 a 0F"
        // gives 01 0A 0F. A "0x" prefix, a value above FF, or null input all become
        // ApplicationException, and empty text gives an empty array.
        string[] tokens = hex.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        byte[] data = new byte[tokens.Length];
        for (int i = 0; i < tokens.Length; i++)
          data[i] = byte.Parse(tokens[i], NumberStyles.AllowHexSpecifier); 
        return data;
      }
      catch (Exception)
      {
        throw new ApplicationException();
      }
    }

    #region Command window

    /// <summary>
    /// Compute CRC16 for the current text; display n/a if it is wrong hexadecimal value.
    /// </summary>
    private void txtCommand_Changed(object sender, EventArgs e)
    {
        // A complete frame is built only to show its CRC, so the field shows the address-based CRC
        // even when chkModbusSend is off.
        try
        {
          byte[] data = MakeFrame(HexToBytes(txtCommand.Text));
          // Only the last two bytes are shown, as hex pairs separated by a space.
          txtCrc.Text = BitConverter.ToString(data, data.Length - 2).Replace('-', ' ');
        }
        catch (System.Exception)
        {
          txtCrc.Text = "?? ??";
        }
    }

    private void txtCommand_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        // Enter in the command box behaves like the Send button.
        btnSend_Click(sender, null);
        e.Handled = true;
      }
    }

    /// <summary>
    /// If repeater was turned on, send the packet immediately 
    /// and start/stop repeating sending
    /// </summary>
    private void chkRepeat_CheckedChanged(object sender, EventArgs e)
    {
      // When repeating, timerSend keeps ticking, and once the queue is empty SendNext resends the
      // command text on each tick.
      if (chkRepeat.Checked)
        btnSend_Click(sender, null);
      timerSend.Enabled = chkRepeat.Checked;
    }

    /// <summary>
    /// Send the packet currently entered in the hex text box.
    /// Add repeats, crc and start/stop repeating sending if the corresponding flag was set.
    /// </summary>
    private void btnSend_Click(object sender, EventArgs e)
    {
      try
      {
        // With chkModbusSend ticked, the text is wrapped with the address and CRC; otherwise the
        // bytes are sent exactly as typed. Bad hex only produces a beep.
        if (chkModbusSend.Checked)
        {
          SendFrame(MakeFrame(HexToBytes(txtCommand.Text)));
        }
        else
        {
          SendFrame(HexToBytes(txtCommand.Text));
        }
      }
      catch (System.Exception)
      {
        SystemSounds.Beep.Play();
      }
    }

    /// <summary>
    /// Clears the pending frames and resets the retry count so the next timerSend tick finds
    /// nothing to resend.
    /// </summary>
    private void mnuCancel_Click(object sender, EventArgs e)
    {
      LogAppendRtf((FrmMain.english_language ? "\\b1 Command execution terminated\\b0" : "\\b1 Выполнение команды прекращено\\b0"));
      queue.Clear();
      retrans = 0;
      abort_recycled = true;
      SetCaption();
      MessageBox.Show(FrmMain.english_language ? "Command execution terminated" : "Выполнение команды прекращено", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    #endregion

    private void timerSend_Tick(object sender, EventArgs e)
    {
      SendNext();
    }

    private void SendNext()
    {
      SendNext(true);
    }

    /// <summary>
    /// With catchExceptions false, the error is still logged and the queue cleared, but no message
    /// box appears and the exception is rethrown to the caller.
    /// </summary>
    private void SendNext(bool catchExceptions)
    {
      try
      {
        if (queue.Count > 0)
        {
          // The offset 1 + addressType*3 is the byte right after the address: index 1 when the
          // enum value is 0, index 4 when it is 1.
          if(queue.Peek().Length > 1 + (int)meterInfo.addressType * 3)
          {
            if (queue.Peek()[1 + (int)meterInfo.addressType * 3] == 1 && 99 == queue.Peek()[2 + (int)meterInfo.addressType * 3])//99 - первые 5 символов реверса ВВВВВ
            {
              // For function 1 followed by byte 99, older firmware (single-phase below 609,
              // three-phase below 31200) marks the command to be dropped rather than sent.
              if ((meterInfo.meterType == MeterType.SinglePhase && meterInfo.version < 609) || (meterInfo.meterType == MeterType.ThreePhase && meterInfo.version < 31200))    //не выполняется из-за защиты ОТК - ничего не выступало в первый раз
              {
                retrans = 1;
                drop_Command = true;
              }
            }
          }         

          // drop_Command is not cleared here, so while it stays set, every head frame with retrans
          // above zero is removed on a tick.
          if (retrans > 0 && drop_Command)
          {
            queue.Dequeue();
            retrans = 0;
            SetCaption();
          }

          // retrans is incremented after each send, so with maxRetrans 3 the head frame is sent
          // four times, and the fifth tick aborts.
          if (retrans > maxRetrans) //количество повторов должно быть сокращено до одного для ускорения чтения и сброса команд
          {
            timerSend.Interval = cmdInfo.currentInterval;

            // During a group download, the failure is logged without a dialog and the handler
            // switches to the next device.
            if (fwUpdateObj.fwUpdateStruct.group_download_active)  //прошивка устройств в группе
            {
              LogAppendRtf((FrmMain.english_language ? "\\cf1\\b1 Command execution terminated: repeat error \\b0\\cf0" : "\\cf1\\b1 Выполнение команды прекращено: повтор ошибки \\b0\\cf0" ));
              LogAppendSpacing();
              queue.Clear();
              retrans = 0;
              SetCaption();
              sent = false;
              timerSend.Stop();
              {

                if (FWGroupUpdateDeviceNotAnswer != null)
                  FWGroupUpdateDeviceNotAnswer();  //переключаем устройство
              }
            }
            else
            {
              if (SessionAbortRequest)
                UISessionClosed();

              string txt = (FrmMain.english_language ? "Command execution terminated: repeat error" : "Выполнение команды прекращено: повтор ошибки");  //сообщение пишем один раз
              LogAppendRtf("\\cf1\\b1 " + txt + " \\b0\\cf0");
              LogAppendSpacing();
              queue.Clear();
              retrans = 0;
              SetCaption();
              sent = false;

              // The M2M connect and disconnect flags are reset so CheckPacket stops expecting a
              // line-feed-terminated reply.
              if (gsm_connection_running || gsm_disconnection_running) //сбрасываем состояния чтения после M2M
              {
                gsm_connection_running = gsm_disconnection_running = false;
                frm_handled_gsm(false);
              }

                timerSend.Stop();

              if (fwUpdateObj.action != FirmwareUpdate.FWAction.NoAction)
              {
                if (FWGroupUpdateDeviceNotAnswer != null)
                  FWGroupUpdateDeviceNotAnswer();
              }
              // The warning box appears only when no executor thread is alive.
              if (executor == null || !executor.IsAlive)
                MessageBox.Show(this, txt, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return;
          }

          // The queue may be empty at this point if the dropped frame was the last one.
          if (queue.Count > 0)
          {
            if (queue.Peek().Length > 1 + (int)meterInfo.addressType * 3)
            {
              // Function 19 waits 200 ms before sending; this blocks the calling thread, which is
              // the UI thread when called from the timer.
              if (queue.Peek()[1 + (int)meterInfo.addressType * 3] == 19) //Смена сетевого адреса
                System.Threading.Thread.Sleep(200);
            }

            SendFrame(queue.Peek());
            retrans++;
            SetCaption();
            return;
          }
          else
          {
            // Reaching an empty queue here ends the firmware action, arms automatic closing, stops
            // timerSend and re-enables the firmware buttons.
            fwUpdateObj.action = FirmwareUpdate.FWAction.NoAction;
            StartTimers(false, true);
            timerSend.Stop();
            FWUpdateStopRequest = false;
            FWUpdateIsActive(false);
            buttonsFWUpdateEnable();  //разрешаем кнопки
          }
        }
        else
        {
          // An empty queue on entry only sets sent; the repeat branch below may still send.
          sent = true;
        }
        if (chkRepeat.Checked)
        {
          SendFrame(chkModbusSend.Checked ? MakeFrame(HexToBytes(txtCommand.Text)) : HexToBytes(txtCommand.Text));
        }
      }
      catch (Exception e)
      {
        AbortQueue(e.Message, true, catchExceptions);
        if (!catchExceptions)
          throw;
      }
    }

    /// <summary>
    /// alert decides whether a message box appears, and critical chooses an error or a warning
    /// icon.
    /// </summary>
    private void AbortQueue(string message, bool critical, bool alert)
    {
      fwUpdateObj.action = FirmwareUpdate.FWAction.NoAction;
      LogAppendRtf("\\cf1\\b1 " + (FrmMain.english_language ? "Command execution terminated: " : "Выполнение команды прекращено: ") + message + "\\b0\\cf0");
      LogAppendSpacing();
      queue.Clear();
      retrans = 0;
      abort_recycled = true;
      SetCaption();
      if (alert)
        MessageBox.Show(this, (FrmMain.english_language ? "Command execution terminated: " : "Выполнение команды прекращено: ") + message, this.Text, MessageBoxButtons.OK, critical ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
    }

    private void SetCaption()
    {
      string suffix = queue.Count == 0 ? "" : " [" + queue.Count.ToString() + "]";
      // The earlier " [n]" counter is removed by cutting the caption at its first '[', so "Tool
      // [3]" with two frames left becomes "Tool [2]".
      Text = Text.Split(new char[] { '[' })[0].Trim() + suffix;
      mnuCancel.Enabled = queue.Count > 0;
    }

    /// <summary>
    /// Check length and address from packet and verify CRC
    /// </summary>
    private bool CheckPacket(byte[] data)
    {
      // The checks below override each other in order: the M2M rule replaces the address/CRC
      // result, and the DLMS length rule replaces everything.
      if (data == null)
        return false;

      bool res = false;

      int ln = data.Length;

      // The special-command reply form is accepted only when nothing is queued.
      if (queue.Count > 0)  //когда специальная команда не первая в очереди, а в ответе получается 13 байт, возникает ошибка
      {
        special_command_was_sent = false;
      }

      if (special_command_was_sent)
      {
        // A special reply must be exactly 13 bytes and start with the first four bytes of
        // cmd_GetAddresses; no CRC is checked.
        if (ln == 13 && data[0] == cmd_GetAddresses[0] && data[1] == cmd_GetAddresses[1] && data[2] == cmd_GetAddresses[2] && data[3] == cmd_GetAddresses[3])
          res = true; //Ok
        else 
          res = false;
      }
      else
      {
        if (meterInfo.addressType == AddressType.OneByte)  //обычный адрес
        {
          // The address and CRC are tested before is_get_method, because && stops at the first
          // failure.
          res = ln >= 3 && data[0] == udnAddr.Value && Hasher.Crc16(data, ln - 2) == BitConverter.ToUInt16(data, ln - 2) && is_get_method(data);
        }
        else //расширенный адрес
        {
          res = ln >= 4 && (BitConverter.ToUInt32(data, 0) == ex_address) && Hasher.Crc16(data, ln - 2) == BitConverter.ToUInt16(data, ln - 2) && is_get_method(data);
        }
      }

      if (gsm_connection_running || gsm_disconnection_running) //при работе через M2M должен пойти разрыв либо konnect
      {
          // For M2M, any reply of at least six bytes ending in byte 10 is accepted, regardless of
          // address or CRC.
          res = ln >= 6 && data[ln - 1] == 10;//конец строки 10
      }

      if (command_DLMS_addr)  //ждем 8 или 9 байт
      {
        // For DLMS addressing, only the length counts: 8 or 9 bytes pass.
        if (8 == ln || 9 == ln)
          res = true; //Ok
        else
          res = false;
      }

        return res;
    }


    bool is_get_method(byte[] data_inp)
    {
        // For function 1, the total length must equal the byte two places after the function byte
        // plus 6 plus the offset. With offset 0 and data[3] = 4, only a 10-byte packet passes.
        if (data_inp[1 + (int)meterInfo.addressType * 3] == 0x01)  //парсер вернул код 1 - проверяем длину пакета. Если верно вернули 1 - ответ верен в любом случае 
        {
            if ((data_inp.Length >= (4 + (int)meterInfo.addressType * 3)) && (data_inp[3 + (int)meterInfo.addressType * 3] + 6 + (int)meterInfo.addressType * 3) == data_inp.Length)
                return true;
            else
                return false;
        }
        else if (data_inp[1 + (int)meterInfo.addressType * 3] == 0x15)  //парсер вернул код 0x15 - ответ верен только тогда, когда есть полный пакет
        {
            // Function 0x15 uses the same length rule; any other function code is accepted as is.
            if ((data_inp[3 + (int)meterInfo.addressType * 3] + 6 + (int)meterInfo.addressType * 3) == data_inp.Length)
                return true;
            else
                return false;
        }
        else  //метод Get - вернулся с ошибкой
            return true;
    }
  }
}
