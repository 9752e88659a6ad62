/*
 * Parses reply frames that come from a meter, or from a GSM modem while a dial-up link is being
 * set up or torn down, and turns them into form state, table rows and new requests. HandlePacket
 * strips the meter framing, checks for an error echo, then tests the command byte data[1] against
 * each reply kind in turn: parameter reads, write acknowledgements, list lengths, profile,
 * journal, energy, maximum-power, street-light and diagnostic records, session and firmware
 * replies, and modem text. ObjectLength supplies the payload length that a parameter reply must
 * have for the connected meter. The method shares the outgoing request queue, retrans,
 * drop_Command and many flags with the sending code, and it treats queue.Peek() as the request
 * being answered, so the head is removed only in the final completion step. Several branches
 * append requests to that queue, which is how one list-length reply grows into a run of record
 * reads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Text;

namespace MeterTool
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// The length in which the connected meter sends an object: the table length, or for the
        /// objects below the length this meter has.
        /// </summary>
        private byte ObjectLength(byte obj)
        {
            // The table length is the starting point. Each test below names a different object
            // number, so at most one block replaces this value, and any object not named keeps its
            // table length. obj indexes MtrObjects directly, so a caller must pass a number below
            // MtrObjects.Length, or the lookup throws before any of the special cases are reached.
            byte length = MtrObjects[obj].Len;

            // Object 52 has a length that depends on model and options. Meters
            // with S use 5. With output-control objects, a Milandr107 below
            // version 606 uses 7 and other models use 5. With the R variant
            // enabled, the length is 7.
            if (obj == 52)
            {
                // The branches are tested in order, so S wins: an S meter gets 5 even when either
                // output-control flag is set. The R flag is looked at only when S is false and
                // output_control_objects_enable is also false. With none of the three set, object
                // 52 keeps its table length.
                if (meterInfo.S == true)
                {
                    length = 5;
                }
                else if (output_control_objects_enable)
                {
                    // Worked cases: a Milandr107 at version 605 gets 7, the same model at version
                    // 606 gets 5, and a Milandr105 or any three-phase model gets 5. The byte casts
                    // are needed because a conditional expression with two int literals is typed
                    // int and cannot be assigned to a byte without them.
                    length = meterInfo.meterModel == MeterModel.Milandr107 && meterInfo.version < 606 ? (byte)7 : (byte)5;
                }
                else if (output_control_objects_enable_R)
                {
                    length = 7;
                }

            }
            if (obj == 94)
            {
                // Object 94 has a fixed length per meter type, whatever the table says: 4 bytes on
                // single-phase meters and 12 bytes on every other meter type.
                length = meterInfo.meterType == MeterType.SinglePhase ? (byte)4 : (byte)12;
            }
            if (obj == 50)
            {
                // Object 50 is 55 bytes on single-phase meters and 165 bytes, three times as many,
                // on every other meter type.
                length = meterInfo.meterType == MeterType.SinglePhase ? (byte)55 : (byte)165;
            }
            // Object 217 changes only on single-phase S meters, where it becomes 16 bytes.
            // Three-phase S meters and every meter without S keep its table length.
            if (obj == 217 && meterInfo.S && meterInfo.meterType == MeterType.SinglePhase)
            {
                length = 16;
            }
            // Objects 36 to 40 are shortened only on meters without S: 36 and 37 become 3 bytes
            // here, 38 and 39 become 2 and object 40 becomes 4 in the next two tests. On S meters
            // all five keep their table lengths.
            if (!meterInfo.S && (obj == 36 || obj == 37))
            {
                length = 3;
            }
            // Second step of the group without S: objects 38 and 39 are 2 bytes long.
            if (!meterInfo.S && (obj == 38 || obj == 39))
            {
                length = 2;
            }
            // Last step of that group: object 40 is 4 bytes long on meters without S.
            if (!meterInfo.S && obj == 40)
            {
                length = 4;
            }
            // For object 11, the length is 4 bytes when the meter has the LCD
            // parameter, otherwise 3.
            if (obj == 11)
            {
                length = meterInfo.isLCDparameter ? (byte)4 : (byte)3;
            }
            // The result is compared with data[3] in the command-1 branch of HandlePacket, so a
            // parameter reply is stored only when its payload length equals this value. The
            // tariff-zone objects in 8-zone mode and the 16-byte object-32 reply bypass this
            // comparison there and use their own rules.
            return length;
        }

        /// <summary>
        /// Parses one reply frame from the meter or the GSM modem. Depending on the reply it
        /// updates the UI, the profile and journal tables, and the outgoing request queue. The head
        /// of the queue is taken as the request this frame answers. That head is removed only at
        /// the end, and only when the command and object bytes match it, so the earlier branches
        /// can still read the request they answer.
        /// </summary>
        private void HandlePacket(byte[] data_input)
        {
            // A new row object is created for every frame. Only the maximum-power branch, command
            // 18 with object 52 on the listed single-phase models, fills its fields and adds it to
            // pwimax_list; every other path leaves it unused.
            pwimax_row_t pwimax_row = new pwimax_row_t();
            // data stays null on the address-reply and identification-reply paths, which finish
            // without reading it. Every later branch reads data only after the framing step below
            // has assigned it, either as a full copy or as the stripped frame.
            byte[] data = null;


            // Expected payload lengths, compared with data[3], for the diagnostic replies handled
            // further down. The lengths without S are used for meters of generation M2009, or M2019
            // without S; the S lengths for M2019 meters with S.
            byte diagLength1Phase = 109;
            byte diagLength3Phase = 188;
            byte diagLength1PhaseS = 108;
            byte diagLength3PhaseS = 192;
            {

                //Проверка в очереди есть запрос на чтение адреса счётчика и пришел ответ с этим адресом (код 101)
                if (command_DLMS_addr == true)
                {
                    // val_addr is an int so that it can hold either form of the address, the
                    // 16-bit value or the single byte, before it is written to the text box.
                    int val_addr;

                    // data_input[4] holds the length of the address reply. A value of 4 or 5 gives
                    // 2 when divided by 2, and then the address is read as a little-endian 16-bit
                    // value from offset 5. Any other length reads a single byte at offset 5.
                    if (data_input[4] / 2 == 2)
                    {
                        // The raw frame is read here, not data, because this path runs before the
                        // framing is stripped. Example: bytes 0x34 and 0x12 at offsets 5 and 6
                        // give 0x1234, shown as 4660. BitConverter uses the platform byte order,
                        // which is little-endian on x86 and x64.
                        val_addr = BitConverter.ToUInt16(data_input, 5);
                    }
                    else
                    {
                        val_addr = data_input[5];
                    }

                    // The address is shown as decimal text in the DLMS address field. This path
                    // never reaches the completion step at the end of the method, so the address
                    // request itself is not dequeued by this frame.
                    txtUdnAddressDLMS.Text = val_addr.ToString();
                    // Clears the flag so the next frame is not taken as an address reply again.
                    command_DLMS_addr = false;
                }
                else
                {
                    // These locals serve only the identification reply below. They are declared at
                    // this level because the test, the padding loop and the field updates all
                    // share them.
                    string serial_text, zeros;
                    uint serial_number;
                    int pad;
                    {
                        //Проверка в очереди есть запрос на чтение ID (код 255)
                        if (special_command_was_sent && data_input.Length == 13) //MeterID response packet
                        {
                            // An address type with no matching combo entry would make the
                            // SelectedIndex assignments below throw. In that case the reply is
                            // dropped and the pending flag is cleared.
                            if (data_input[10] > cboGetAddressType.Items.Count - 1)
                            {
                                special_command_was_sent = false;
                                return;
                            }
                            // The 13-byte identification reply is read from the raw frame: byte 9
                            // holds the 1-byte address, byte 10 an index that is applied to both
                            // address combos, and bytes 5 to 8 hold the serial number.
                            num1ByteAddress.Value = data_input[9];
                            // The range test above keeps this index valid for cboGetAddressType.
                            // cboAddressLength receives the same index further down without a test
                            // of its own, so it relies on having at least as many entries as this
                            // combo.
                            cboGetAddressType.SelectedIndex = data_input[10];
                            // The four serial-number bytes are combined in platform byte order,
                            // little-endian on x86 and x64. Example: bytes 0x87 0xD6 0x12 0x00
                            // give 0x0012D687, which is 1234567 and is later padded to
                            // 000000001234567.
                            serial_number = BitConverter.ToUInt32(data_input, 5);
                            serial_text = serial_number.ToString();
                            // zeros starts empty on every identification reply, so padding from an
                            // earlier reply never carries over into this one.
                            zeros = "";
                            // Left-pads the serial number with zeros to 15 characters. For
                            // example, 1234567 becomes "000000001234567". A number that already
                            // has 15 or more digits gets no padding.
                            for (pad = 0; pad < 15; pad++)
                            {
                                // The length is tested before each zero is added, so the loop
                                // stops as soon as the text reaches 15 characters. A uint has at
                                // most 10 decimal digits, so at least 5 zeros are always added; a
                                // 10-digit number gets exactly 5 and a 1-digit number gets 14.
                                if (serial_text.Length + zeros.Length == 15)
                                    break;
                                zeros += "0";
                            }
                            // The padded 15-character serial number goes into the 4-byte address
                            // field whatever address length is selected in the steps that follow.
                            txt4ByteAddress.Text = zeros + serial_text;
                            // The address-length combo is assumed to use the same index order as
                            // the address-type combo. Index 0 fills the 1-byte session address,
                            // and index 1 fills the serial-number field.
                            cboAddressLength.SelectedIndex = data_input[10];
                            if (cboAddressLength.SelectedIndex == 0)
                            {
                                udnSessionAddr.Value = data_input[9];
                            }
                            else if (cboAddressLength.SelectedIndex == 1)
                            {
                                // Only index 1 copies the padded number into the serial-number
                                // field. Index 0 fills the session address instead, and any other
                                // index leaves both of those fields unchanged.
                                txtUdnSerialNumber.Text = zeros + serial_text;
                            }
                            // Clearing the flag after a valid reply means that a later 13-byte
                            // frame is parsed as an ordinary meter reply, not as a second
                            // identification answer.
                            special_command_was_sent = false;
                        }
                        else
                        {
                            // Any other frame clears the pending identification request, so a late
                            // 13-byte frame is not taken as an ID reply.
                            special_command_was_sent = false;

                            // With 1-byte addressing, and during modem dialling or hang-up, the
                            // frame is used as received. The modem text has no meter framing to
                            // strip.
                            if (meterInfo.addressType == AddressType.OneByte || gsm_connection_running == true || gsm_disconnection_running == true)
                            {
                                // In this mode the whole frame is copied unchanged, so the offsets
                                // used below, command at 1, object at 2 and length at 3, are taken
                                // from the raw bytes. During modem dialling and hang-up the same
                                // copy is later decoded as UTF-8 text.
                                data = new byte[data_input.Length];
                                for (int i = 0; i < data_input.Length; i++)
                                {
                                    data[i] = data_input[i];
                                }
                            }
                            else
                            {
                                // Otherwise the first 3 bytes and the last byte are stripped. From
                                // here on, data[1] is the command byte, data[2] the object number,
                                // data[3] the payload length and data[4..] the payload. The buffer
                                // is one byte longer than what is copied, so its final byte stays
                                // 0. The length checks below, data.Length == data[3] + 6, rely on
                                // that size.
                                data = new byte[data_input.Length - 3];
                                // Worked example: a 20-byte frame gives a 17-byte buffer. Bytes 3
                                // to 18 of the input fill data[0] to data[15], and data[16] stays
                                // 0. The length checks below then accept the frame only if data[3]
                                // is 11, because 11 + 6 = 17.
                                for (int j = 3; j < data_input.Length - 1; j++)
                                {
                                    data[j - 3] = data_input[j];
                                }
                            }



                            // id is reused for two purposes: the error messages below store a
                            // request byte in it for display, and the command-1 branch stores the
                            // expected payload length in it.
                            byte id;
                            // Error replies echo the request's command byte with bit 7 set, and
                            // data[2] carries the error code. The request's command byte sits at
                            // offset 1 + addressType * 3 in the queued frame, so the offset shifts
                            // by 3 bytes for each address-type step. The check runs only while a
                            // request is outstanding (retrans > 0) and no modem exchange is in
                            // progress.
                            if (queue.Count > 0 &&
                                retrans > 0
                                && gsm_connection_running == false
                                && gsm_disconnection_running == false
                                && data.Length > 3
                                && data[1] == (0x80 | queue.Peek()[1 + (int)meterInfo.addressType * 3])
                                )
                            {
                                // Most codes abort the whole queue with a message. Code 4 only
                                // sets drop_Command, which is handled outside this method.
                                switch (data[2])
                                {
                                    // Codes that have no case here, such as 5, 6, 10 or 11, do
                                    // nothing inside the switch. Such a frame still reaches the
                                    // interval reset and the clearing of set_model_was_sent that
                                    // follow the switch.
                                    case 1:
                                        // For an "incorrect method" error, the message shows the
                                        // command byte of the failed request. The next case shows
                                        // the object byte, taken from the following position.
                                        id = queue.Peek()[1 + (int)meterInfo.addressType * 3];
                                        // Every error case calls AbortQueue with the flags false,
                                        // true. Elsewhere in this method the bad-date,
                                        // session-reply and firmware aborts pass true, true, the
                                        // list-count aborts pass false, true, and the empty
                                        // circular-list abort passes false, false.
                                        AbortQueue(english_language ?
                                            "Incorrect method\n 'ID = " + id.ToString() + "'"
                                                :
                                            "Некорректный метод\n 'ID = " + id.ToString() + "'",
                                            false, true);
                                        break;
                                    case 2:
                                        // The object byte sits one position after the command byte
                                        // in the queued request, at 2 + addressType * 3, so the
                                        // message names the object the failed request asked for.
                                        id = queue.Peek()[2 + (int)meterInfo.addressType * 3];
                                        AbortQueue(english_language ?
                                            "Incorrect object\n 'ID = " + id.ToString() + "'"
                                                :
                                            "Некорректный объект\n 'ID = " + id.ToString() + "'",
                                            false, true);
                                        break;
                                    case 3:
                                        // Code 3 aborts without naming any byte of the request,
                                        // unlike codes 1 and 2.
                                        AbortQueue(english_language ?
                                            "Incorrect Data Value"
                                                :
                                            "Некорректное значение данных"
                                            , false, true);
                                        break;
                                    case 4:
                                        // Code 4 leaves the queue intact. The echo carries bit 7
                                        // added to the request's command byte, so for a command
                                        // below 0x80 the completion step at the end does not match
                                        // it, and the head request stays queued until drop_Command
                                        // is acted on.
                                        drop_Command = true;
                                        break;
                                    case 7:
                                        AbortQueue(english_language ?
                                            "EEPROM memory access error"
                                                :
                                            "Ошибка доступа к памяти EEPROM счётчика"
                                            , false, true);
                                        break;
                                    case 8:
                                        // A closed-session error aborts the queue in both
                                        // branches. When the failed request was command 8 or 9,
                                        // the method also returns at once, so the timer interval
                                        // below is not reset. Stopping an active group firmware
                                        // download is done through that button's click handler.
                                        if (queue.Peek()[1 + (int)meterInfo.addressType * 3] == 8 || queue.Peek()[1 + (int)meterInfo.addressType * 3] == 9)
                                        {
                                            // UISessionClosed runs before AbortQueue in both
                                            // branches, so the session display is already updated
                                            // when the queue is aborted and any group download is
                                            // stopped.
                                            UISessionClosed();
                                            AbortQueue(english_language ?
                                                "Session is closed"
                                                    :
                                                "сеанс связи не открыт"
                                                , false, true);
                                            if (fwUpdateObj.fwUpdateStruct.group_download_active)
                                            {
                                                btnFWUpdateGroup.PerformClick();
                                            }
                                            return;
                                        }
                                        else
                                        {
                                            // This branch does the same work as the one above; the
                                            // only difference is that it falls through to the
                                            // interval reset and flag clearing after the switch
                                            // instead of returning.
                                            UISessionClosed();
                                            AbortQueue(english_language ?
                                                "Session is closed"
                                                    :
                                                "сеанс связи не открыт"
                                                , false, true);
                                            if (fwUpdateObj.fwUpdateStruct.group_download_active)
                                            {
                                                btnFWUpdateGroup.PerformClick();
                                            }
                                        }
                                        break;
                                    // Unlike code 8, an access-level error leaves the session
                                    // display and any active group download untouched; only the
                                    // queue is aborted.
                                    case 9:
                                        AbortQueue(english_language ?
                                            "Your access level is insufficient to run this operation"
                                                :
                                            "уровень доступа недостаточен"
                                            , false, true);
                                        break;
                                    case 12:
                                        // After error 12, the software-jumper and procedure flags
                                        // are cleared. This keeps the success message handlers
                                        // below from firing for an operation the meter refused.
                                        if (cmdInfo.software_jumper_activate)
                                        {
                                            cmdInfo.software_jumper_activate = false;
                                        }
                                        AbortQueue(english_language ?
                                            "Factory setting has already been completed. Change is not possible"
                                                :
                                             "Заводская настройка уже была выполнена. Изменение параметра невозможно."
                                            , false, true);
                                        cmdInfo.procedure_init = false;
                                        break;
                                    // A wrong password stops an active group download, as a closed
                                    // session does, but leaves the session display as it was.
                                    case 13:
                                        AbortQueue(english_language ?
                                                   "Incorrect password"
                                                    :
                                                   "Неверный пароль"
                                                   , false, true);
                                        if (fwUpdateObj.fwUpdateStruct.group_download_active)
                                        {
                                            btnFWUpdateGroup.PerformClick();
                                        }
                                        break;
                                    // Codes 14 and 15 abort with fixed messages and change no
                                    // other state inside the switch.
                                    case 14:
                                        AbortQueue(english_language ?
                                                    "The Street light schedule is not set. Street light control mode is not on."
                                                    :
                                                    "Не задано расписание освещения. Режим управления освещением не включен."
                                                    , false, true);
                                        break;
                                    case 15:
                                        AbortQueue(english_language ?
                                                    "Access is blocked. Please try again later."
                                                    :
                                                    "Доступ к счётчику заблокирован. Повторите попытку позже."
                                                    , false, true);
                                            break;
                                }
                                // Restores the normal send interval after an error. The interval
                                // may have been changed for modem dialling.
                                timerSend.Interval = cmdInfo.currentInterval;
                                // Any error also cancels a pending model request, so a later
                                // object-32 reply does not reload the meter model.
                                set_model_was_sent = false;
                            }
                            #region ResponseCase1
                            // Reply to a parameter read. id starts as the table length of the
                            // object and is then replaced by the length the connected meter
                            // actually sends. The payload is accepted only when data[3] equals id.
                            if (data[1] == 1)//data_input[0] ANSWER_GET
                            {
                                // This indexes MtrObjects with data[2] before the data[2] <
                                // MtrObjects.Length test that follows. The object number in the
                                // reply must therefore lie within the table.
                                id = ObjectLength(data[2]);

                                #region ResponceCase_GetCurrentParameters
                                // The store rules differ by model. Milandr105 keeps a buffer of
                                // exactly the received length. Milandr107 and Milandr107S pad to
                                // the table length with zeros. Every other model also pads to the
                                // table length and trims object 65 on three listed models. Only
                                // Milandr105 and the 107 family halve the tariff-zone objects.
                                switch (meterInfo.meterModel)
                                {
                                    case MeterModel.Milandr105:
                                        // Tariff-zone objects 20..31 in 8-zone mode: the meter
                                        // sends half of the table length. The received half is
                                        // stored first, and the second half is filled with 0xFF.
                                        // For example, with Len 16 the meter sends 8 bytes, bytes
                                        // 0..7 are copied, and bytes 8..15 become 0xFF.
                                        if (data[2] >= 20
                                                && data[2] < 32 &&
                                                t_zone_16 == false)
                                        {
                                            // This replaces the ObjectLength result for objects 20
                                            // to 31 while 16-zone mode is off. Example: a table
                                            // length of 24 gives id 12, so only a 12-byte payload
                                            // in an 18-byte data buffer is accepted, and the
                                            // stored value becomes 24 bytes.
                                            id = (byte)(MtrObjects[data[2]].Len / 2);
                                            if (data[2] < MtrObjects.Length &&
                                                            data[3] == id &&
                                                            data.Length == data[3] + 6)
                                            {
                                                // The new buffer is twice the received length. The
                                                // first half takes the payload starting at data[4],
                                                // and the loop below then fills the second half.
                                                byte[] n_data = new byte[data[3] * 2];

                                                for (int i = 0; i < n_data.Length / 2; i++)
                                                    n_data[i] = data[4 + i];

                                                for (int i = n_data.Length / 2; i < n_data.Length; i++)
                                                    n_data[i] = 0xFF;

                                                // Value is replaced by a newly created array, so a
                                                // reference to the previous array taken elsewhere
                                                // does not see these bytes.
                                                MtrObjects[data[2]].Value = n_data;
                                            }
                                            else
                                                LogAppendRtf(english_language ? "\\cf1 (rejected as incorrect)\\cf0" : "\\cf1 (отклонён как неверный)\\cf0");
                                        }
                                        else if (data[2] == 32 && data[3] == 16
                                                    )
                                        {
                                            // Object 32 with a 16-byte payload is stored whatever
                                            // ObjectLength returned, because this test comes
                                            // before the generic test that compares data[3] with
                                            // id.
                                            if (data.Length == data[3] + 6)
                                            {
                                                // A length mismatch here drops the reply without
                                                // logging it, unlike the other branches.
                                                byte[] n_data = new byte[MtrObjects[32].Len];
                                                // Only the 16 received bytes are copied. If the
                                                // table length of object 32 is larger, the remaining
                                                // bytes of the stored value stay 0.
                                                Array.Copy(data, 4, n_data, 0, data[3]);
                                                MtrObjects[data[2]].Value = n_data;
                                            }
                                        }
                                        else if (data[2] < MtrObjects.Length &&
                                                        data[3] == id &&
                                                        data.Length == data[3] + 6)
                                        {
                                            // Here the buffer is exactly data[3] long, and data[3]
                                            // equals id, so on Milandr105 the stored value has the
                                            // length the meter sent, even where ObjectLength
                                            // changed it from the table length. Example: object 11
                                            // on a meter without the LCD parameter is stored as 3
                                            // bytes.
                                            byte[] n_data = new byte[data[3]];

                                            Array.Copy(data, 4, n_data, 0, data[3]);
                                            MtrObjects[data[2]].Value = n_data;
                                        }
                                        break;
                                    case MeterModel.Milandr107:
                                    case MeterModel.Milandr107S:
                                        // The 107 family repeats the Milandr105 handling of
                                        // tariff-zone objects and of object 32. Only the generic
                                        // case at the end stores its bytes differently.
                                        if (data[2] >= 20
                                                && data[2] < 32 &&
                                                t_zone_16 == false)
                                        {
                                            id = (byte)(MtrObjects[data[2]].Len / 2);
                                            if (data[2] < MtrObjects.Length &&
                                                            data[3] == id &&
                                                            data.Length == data[3] + 6)
                                            {
                                                byte[] n_data = new byte[data[3] * 2];

                                                for (int i = 0; i < n_data.Length / 2; i++)
                                                    n_data[i] = data[4 + i];

                                                for (int i = n_data.Length / 2; i < n_data.Length; i++)
                                                    n_data[i] = 0xFF;

                                                MtrObjects[data[2]].Value = n_data;
                                            }
                                            else
                                                LogAppendRtf(english_language ? "\\cf1 (rejected as incorrect)\\cf0" : "\\cf1 (отклонён как неверный)\\cf0");
                                        }
                                        else if (data[2] == 32 &&
                                                    data[3] == 16)
                                        {
                                            // As on Milandr105, an object-32 reply with a wrong
                                            // total length is dropped without a log line here,
                                            // while the default model branch logs it.
                                            if (data.Length == data[3] + 6)
                                            {
                                                byte[] n_data = new byte[MtrObjects[32].Len];
                                                Array.Copy(data, 4, n_data, 0, data[3]);
                                                MtrObjects[data[2]].Value = n_data;
                                            }
                                        }
                                        else if (data[2] < MtrObjects.Length &&
                                                    data[3] == id &&
                                                    data.Length == data[3] + 6)
                                        {
                                            // Copies data[3] bytes into a buffer of the table
                                            // length. Any bytes beyond what the meter sent stay 0.
                                            byte[] n_data = new byte[MtrObjects[data[2]].Len];
                                            // Copying data[3] bytes, which equals id, into a
                                            // table-length buffer means that an object shortened
                                            // by ObjectLength, such as object 11 with 3 bytes, is
                                            // stored padded with zeros whenever its table length
                                            // is larger.
                                            for (int i = 0; i < data[3]; i++)
                                            {
                                                n_data[i] = data[4 + i];
                                            }

                                            MtrObjects[data[2]].Value = n_data;
                                        }

                                        break;
                                    // Every model not named above lands here. Tariff-zone objects
                                    // get no halving on these models, so they must arrive with the
                                    // length that ObjectLength gives.
                                    default:
                                        // The object-32 test comes first, so a 16-byte object-32
                                        // reply is stored even when id differs. Unlike the 105 and
                                        // 107 branches, a bad total length for it is logged.
                                        if (data[2] == 32 &&
                                                data[3] == 16)
                                        {
                                            if (data.Length == data[3] + 6)
                                            {
                                                byte[] n_data = new byte[MtrObjects[32].Len];
                                                Array.Copy(data, 4, n_data, 0, data[3]);
                                                MtrObjects[data[2]].Value = n_data;
                                            }
                                            else
                                                LogAppendRtf(english_language ? "\\cf1 (rejected as incorrect)\\cf0" : "\\cf1 (отклонён как неверный)\\cf0");
                                        }
                                        else if (data[2] < MtrObjects.Length &&
                                                    data[3] == id &&
                                                    data.Length == data[3] + 6)
                                        {
                                            byte[] n_data = new byte[MtrObjects[data[2]].Len];

                                            // The loop runs id times, and id equals data[3]
                                            // because of the test above, so it copies exactly the
                                            // payload.
                                            for (int i = 0; i < id; i++)
                                            {
                                                n_data[i] = data[4 + i];
                                            }
                                            // On these three-phase models, object 65 keeps only
                                            // its low 16 bits. GetBytes then returns a 2-byte
                                            // array, so the stored value becomes shorter than the
                                            // table length.
                                            if (MtrObjects[data[2]].Id == 65)
                                            {
                                                if (meterInfo.meterModel == MeterModel.Milandr305_32 || meterInfo.meterModel == MeterModel.Milandr306_22 || meterInfo.meterModel == MeterModel.Milandr307_22)
                                                {
                                                    // Worked example: stored bytes 0x10 0x27 0x00 0x00
                                                    // are read as 0x2710, which is 10000, and become the
                                                    // 2-byte value 0x10 0x27.
                                                    n_data = BitConverter.GetBytes(BitConverter.ToUInt16(n_data, 0));
                                                }
                                            }
                                            MtrObjects[data[2]].Value = n_data;
                                        }
                                        else
                                            LogAppendRtf(english_language ? "\\cf1 (rejected as incorrect)\\cf0" : "\\cf1 (отклонён как неверный)\\cf0");
                                        break;

                                }
                                #endregion
                                #region SetModel
                                // If the model request was sent, the object-32 reply now decides
                                // the meter model. This runs after the value was stored above, and
                                // str_model is assumed to have been filled from it elsewhere.
                                if (data[2] == 32 && set_model_was_sent == true)
                                {
                                    // The flag is cleared before use, so a second object-32 reply
                                    // does not reload the model. This block runs even when the
                                    // reply was rejected by the length checks above, because it
                                    // tests only the object number and the flag.
                                    set_model_was_sent = false;
                                    meterInfo.setMeterInfoStruct(str_model);
                                }
                                #endregion
                            }

                            // Reply 15 carries the index of the last written record, which is used
                            // later for wrap-around reads of the 307 lists. The value 65535 is
                            // lowered to 65534, so that LastRecordIndex307 + 1 used as a ushort
                            // start index does not wrap to 0.
                            if (data[1] == 15)
                            {
                                // The index is taken from payload bytes 4 and 5 in platform byte
                                // order. Example: 0x06 0x00 gives 6, so the circular read of a 307
                                // list would start at index 7.
                                LastRecordIndex307 = BitConverter.ToUInt16(data, 4);
                                if (65535 == LastRecordIndex307)
                                    LastRecordIndex307--;
                            }
                            #endregion
                            #region ResponceCase2
                            // Command 2 acknowledges a write. Only the device-address change and
                            // the three session-ending objects are acted on here; any other
                            // acknowledged object changes nothing before the completion step at
                            // the end.
                            if (data[1] == 2) //SPORADIC OPERATION
                            {
                                // Changing the device address with 1-byte addressing: the new
                                // address is taken from byte 3 of the request at the head of the
                                // queue. Every later queued frame is rebuilt with MakeFrame, so it
                                // carries the new address.
                                if (data[2] == 41 && meterInfo.addressType == AddressType.OneByte) //device address
                                {
                                    // The new address is read from byte 3 of the head request,
                                    // which is the address-change request this acknowledgement
                                    // answers. Both address fields are updated before the queue is
                                    // rebuilt.
                                    udnAddr.Value = queue.Peek()[3];
                                    udnSessionAddr.Value = udnAddr.Value;

                                    Queue<byte[]> tmpQueue = new Queue<byte[]>();

                                    // The count is captured before the loop because each Dequeue
                                    // shrinks queue.Count. Using queue.Count as the bound would
                                    // move only about half of the frames; with 4 frames it would
                                    // stop after 2.
                                    int count = queue.Count;
                                    for (int i = 0; i < count; i++)
                                    {
                                        // Moving every frame into tmpQueue first lets the second
                                        // loop put them back in their original order.
                                        tmpQueue.Enqueue(queue.Peek());
                                        queue.Dequeue();
                                    }

                                    for (int i = 0; i < count; i++)
                                    {
                                        // Each queued frame is cut down to its body: the first
                                        // byte and the last 2 bytes are removed before MakeFrame
                                        // rebuilds the framing. The head frame is kept unchanged,
                                        // because it is the one this reply answers and it is
                                        // dequeued at the end of the method.
                                        byte[] tmpBytes = new byte[tmpQueue.Peek().Length - 3];
                                        // Example: a 10-byte queued frame gives a 7-byte body
                                        // copied from offsets 1 to 7, leaving out byte 0 and the
                                        // last two bytes, which MakeFrame then supplies again.
                                        Array.Copy(tmpQueue.Peek(), 1, tmpBytes, 0, tmpBytes.Length);

                                        // The head keeps its old form because it has already been
                                        // sent; this frame is its reply, and the completion step
                                        // compares it against that head afterwards.
                                        if (i == 0)
                                            queue.Enqueue(tmpQueue.Peek());
                                        else
                                            queue.Enqueue(MakeFrame(tmpBytes));
                                        // Dequeue after each Peek moves tmpQueue on, so each pass
                                        // handles the next saved frame.
                                        tmpQueue.Dequeue();
                                    }
                                }

                                else if (data[2] < MtrObjects.Length)
                                {
                                    // Replies to objects 68, 13 and 85 with a payload of 0 or 1
                                    // bytes are taken as the end of a write. They close the
                                    // session in the UI, unless session_not_close asked to keep it
                                    // open once.
                                    if (data.Length == 5 || data.Length == 6)
                                    {
                                        // The three objects are distinct, so at most one pass of
                                        // the loop below matches, and its body runs at most once
                                        // per frame.
                                        byte[] B_resp = { 68, 13, 85 };
                                        foreach (byte b in B_resp)
                                        {
                                            if (data[2] == b)
                                            {
                                                //close check
                                                if (cmdInfo.session_not_close == true)
                                                {
                                                    // session_not_close is a one-shot request: it
                                                    // prevents exactly one session close and then resets
                                                    // itself, so the next such acknowledgement closes
                                                    // the session again.
                                                    cmdInfo.session_not_close = false;
                                                }
                                                else
                                                {
                                                    // Without the one-shot flag, a successful write to
                                                    // one of these objects marks the session closed in
                                                    // the UI.
                                                    UISessionClosed();

                                                }
                                                if (cmdInfo.serial_number_change == true)
                                                {
                                                    // The send timer is stopped while each modal message
                                                    // is shown, so no further requests go out until the
                                                    // user confirms it. Each flag is cleared so that its
                                                    // message is shown only once.
                                                    timerSend.Stop();
                                                    // Text is the form's own caption, used here as the
                                                    // title of the message box.
                                                    MessageBox.Show(english_language ?
                                                         "To take effect of new serial number, it is necessary to restart the meter."
                                                            :
                                                         "Для вступления в силу нового серийного номера, необходимо перезагрузить счетчик.",
                                                         Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmdInfo.serial_number_change = false;
                                                    timerSend.Start();
                                                }
                                                // Several flags can be set at the same time. Each
                                                // true flag shows its own box in this order: serial
                                                // number, jumper on, jumper off, relay on, relay
                                                // off, procedure. The timer stops and restarts
                                                // around each box.
                                                if (cmdInfo.software_jumper_activate == true)
                                                {
                                                    timerSend.Stop();
                                                    MessageBox.Show(english_language ?
                                                        "Software jumper is activated"
                                                            :
                                                            "Программная перемычка активирована"
                                                        , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmdInfo.software_jumper_activate = false;
                                                    timerSend.Start();
                                                }
                                                if (cmdInfo.software_jumper_deactivate == true)
                                                {
                                                    timerSend.Stop();
                                                    MessageBox.Show(english_language ?
                                                        "Software jumper is removed"
                                                            :
                                                            "Программная перемычка удалена"
                                                        , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmdInfo.software_jumper_deactivate = false;
                                                    timerSend.Start();
                                                }
                                                if (cmdInfo.relay_activate == true)
                                                {
                                                    timerSend.Stop();
                                                    MessageBox.Show(english_language ?
                                                        "Relay is activated"
                                                            :
                                                            "Управление реле активировано"
                                                        , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmdInfo.relay_activate = false;
                                                    timerSend.Start();
                                                }
                                                if (cmdInfo.relay_deactivate == true)
                                                {
                                                    timerSend.Stop();
                                                    MessageBox.Show(english_language ?
                                                        "Relay is deactivated"
                                                            :
                                                            "Управление реле деактивировано"
                                                        , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmdInfo.relay_deactivate = false;
                                                    timerSend.Start();
                                                }
                                                if (cmdInfo.procedure_init == true)
                                                {
                                                    timerSend.Stop();
                                                    MessageBox.Show(english_language ?
                                                    "Restart device"
                                                    :
                                                    "Для успешного завершения процедуры необходимо перезагрузить счетчик"
                                                    , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    cmdInfo.procedure_init = false;
                                                    timerSend.Start();
                                                }

                                                // The send interval is reset for all three objects,
                                                // whether or not any message box was shown.
                                                timerSend.Interval = cmdInfo.currentInterval;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region ResponceCase3
                            // Command 6 reports how many entries a list holds. Objects 16 and 12
                            // open a range dialog, while the journal and threshold lists below
                            // queue their reads straight away.
                            if (data[1] == 6) //PROFILE LIST_GET
                            {
                                // Reply to a list-length request. The payload must be exactly 2
                                // bytes, holding the record count as a little-endian 16-bit value.
                                if (data[2] < MtrObjects.Length &&
                                    data[3] == 2 &&
                                    data.Length == data[3] + 6)
                                {
                                    // Without a queued request, nothing is queued from this reply,
                                    // even when the count is valid.
                                    if (queue.Count > 0)
                                    {
                                        if (data[2] == 16 || data[2] == 12)
                                        {
                                            // The count comes from payload bytes 4 and 5 in
                                            // platform byte order. Example: 0x2C 0x01 gives 300.
                                            UInt16 List_Length = BitConverter.ToUInt16(data, 4);
                                            // More than 5904 entries in list 16 is treated as a
                                            // damaged list, and the queue is aborted.
                                            if (data[2] == 16 && List_Length > 5904)
                                            {
                                                AbortQueue(english_language ?
                                                    "The list contains an incorrect number of entries. It is recommended to initialize the list"
                                                    :
                                                    "Список содержит некорректное число записей. Рекомендуется проинициализировать список.",
                                                    false, true);
                                                return;
                                            }
                                            // An empty list clears the queue and shows a message.
                                            // The user can only close that box with OK, so the
                                            // method returns there and the range dialog is not
                                            // opened.
                                            if (List_Length == 0)
                                            {
                                                // The queue is cleared and retrans reset before the
                                                // box appears, so no request is left to send and
                                                // nothing can be dequeued while the user reads the
                                                // message.
                                                queue.Clear();
                                                retrans = 0;
                                                SetCaption();
                                                if (MessageBox.Show(english_language ?
                                                "There are no records in the list."
                                                :
                                                "Записей в списке нет.",
                                                Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1) == DialogResult.OK)
                                                {
                                                    return;
                                                }
                                            }
                                            // Example: a count of 100 gives MaxIndex 99. An empty
                                            // list has already returned above, so List_Length is
                                            // at least 1 here and MaxIndex is not negative.
                                            RangeDialog find_dialog = new RangeDialog();
                                            // The dialog allows indices from 0 to count - 1. The
                                            // old queue is cleared before the dialog opens, so
                                            // only the reads for the chosen range remain.
                                            find_dialog.MaxIndex = List_Length - 1;
                                            // Clearing also drops the list-length request that
                                            // this reply answers, and retrans becomes 0. The
                                            // completion step at the end requires retrans above 0,
                                            // so it does not dequeue any of the newly queued
                                            // reads.
                                            queue.Clear();
                                            retrans = 0;
                                            // If the dialog is cancelled, the queue stays empty
                                            // and no record reads follow.
                                            if (find_dialog.ShowDialog() == DialogResult.OK)
                                            {
                                                // Milandr104 below version 110 reads with command 7.
                                                // Newer versions and other models read with command
                                                // 13, which the profile reply parser for command 13
                                                // handles. Each index in the chosen range gets its
                                                // own request.
                                                if (meterInfo.meterModel == MeterModel.Milandr104)
                                                {
                                                    // Only Milandr104 chooses its read command by
                                                    // version. The profile type and the search mode are
                                                    // not used for it, and it always reads list 16.
                                                    if (meterInfo.version < 110)
                                                    {
                                                        // Both ends of the range are included. Example:
                                                        // FirstIndex 3 and SecondIndex 5 queue three
                                                        // requests, for indices 3, 4 and 5.
                                                        for (ushort i = (ushort)find_dialog.FirstIndex; i <= find_dialog.SecondIndex; i++)
                                                        {
                                                            // Command-7 replies are parsed by the command-7
                                                            // profile branch below, which adds one row per
                                                            // record.
                                                            queue.Enqueue(MakeFrame(7, 16, i));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        for (ushort i = (ushort)find_dialog.FirstIndex; i <= find_dialog.SecondIndex; i++)
                                                        {
                                                            queue.Enqueue(MakeFrame(13, 16, i));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // FindMode 0, and any value without a case, reads by
                                                    // index range. Mode 1 sends a single date search
                                                    // instead.
                                                    switch (find_dialog.FindMode)
                                                    {
                                                        case 0: //FormRange.radio_range_records
                                                        default:
                                                            for (ushort i = (ushort)find_dialog.FirstIndex; i <= find_dialog.SecondIndex; i++)
                                                            {
                                                                // The profile type picks the list: hourly reads
                                                                // object 16 and 30-minute reads object 12. Any other
                                                                // type queues nothing, although the loop still runs
                                                                // over the whole range.
                                                                if (cboProfileType.SelectedIndex == (int)ProfileType.Hourly)
                                                                {
                                                                    queue.Enqueue(MakeFrame(13, 16, i));
                                                                }
                                                                else if (cboProfileType.SelectedIndex == (int)ProfileType.P30min)
                                                                {
                                                                    queue.Enqueue(MakeFrame(13, 12, i));
                                                                }
                                                            }
                                                            break;
                                                        case 1: //FormRange.radio_range_date

                                                            // Only the hourly and 30-minute types send a search;
                                                            // any other type leaves the queue empty.
                                                            if (cboProfileType.SelectedIndex == (int)ProfileType.Hourly)
                                                            {
                                                                // A date-range search is a single command-16
                                                                // request. It carries the minute, hour, day, month
                                                                // and year - 2000 of the start and end, one byte
                                                                // each. The command-16 reply then returns the index
                                                                // range, which is queued there.
                                                                queue.Enqueue(MakeFrame(16, 16, (byte)find_dialog.BeginDate.Minute,
                                                                (byte)find_dialog.BeginDate.Hour, (byte)find_dialog.BeginDate.Day, (byte)find_dialog.BeginDate.Month,
                                                                (byte)(find_dialog.BeginDate.Year - 2000), (byte)find_dialog.EndDate.Minute, (byte)find_dialog.EndDate.Hour,
                                                                (byte)find_dialog.EndDate.Day, (byte)find_dialog.EndDate.Month, (byte)(find_dialog.EndDate.Year - 2000)));

                                                            }
                                                            else if (cboProfileType.SelectedIndex == (int)ProfileType.P30min)
                                                            {
                                                                // The 30-minute search carries the same ten date
                                                                // bytes as the hourly one and differs only in object
                                                                // 12. A year of 2000 + n is sent as the single byte
                                                                // n.
                                                                queue.Enqueue(MakeFrame(16, 12, (byte)find_dialog.BeginDate.Minute,
                                                                (byte)find_dialog.BeginDate.Hour, (byte)find_dialog.BeginDate.Day, (byte)find_dialog.BeginDate.Month,
                                                                (byte)(find_dialog.BeginDate.Year - 2000), (byte)find_dialog.EndDate.Minute, (byte)find_dialog.EndDate.Hour,
                                                                (byte)find_dialog.EndDate.Day, (byte)find_dialog.EndDate.Month, (byte)(find_dialog.EndDate.Year - 2000)));
                                                            }

                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        // These objects are journals. Their count queues one
                                        // command-11 read per entry, and those replies are parsed
                                        // by the journal branch further down.
                                        if (data[2] == 18 || data[2] == 60 || data[2] == 46 || data[2] == 47 ||
                                            data[2] == 48 || data[2] == 59 || data[2] == 45 || data[2] == 58 ||
                                            data[2] == 201 || data[2] == 202 || data[2] == 203 || data[2] == 211 ||
                                            data[2] == 215)
                                        {
                                            // The count is read from payload bytes 4 and 5 in
                                            // platform byte order, as for the profile lists.
                                            UInt16 jr_result = BitConverter.ToUInt16(data, 4);
                                            // Record limits for each journal. Meters with S allow
                                            // larger journals than the others, and a count above
                                            // the limit aborts the queue.
                                            if (meterInfo.S)
                                            {
                                                // Limits for S meters: 1024 for objects 60, 46, 47
                                                // and 48; 256 for 202 and 203; 512 for every other
                                                // listed object. Example: 600 entries in journal 18
                                                // abort the queue, while 600 entries in journal 60
                                                // are read.
                                                if (
                                                    ((data[2] == 18) && jr_result > 512) ||
                                                    ((data[2] == 60) && jr_result > 1024) ||
                                                    ((data[2] == 46) && jr_result > 1024) ||
                                                    ((data[2] == 47) && jr_result > 1024) ||
                                                    ((data[2] == 48) && jr_result > 1024) ||
                                                    ((data[2] == 59) && jr_result > 512) ||
                                                    ((data[2] == 45) && jr_result > 512) ||
                                                    ((data[2] == 58) && jr_result > 512)
                                                    || ((data[2] == 201) && jr_result > 512)
                                                    || ((data[2] == 202) && jr_result > 256)
                                                    || ((data[2] == 203) && jr_result > 256)
                                                    || ((data[2] == 211) && jr_result > 512)
                                                    || ((data[2] == 215) && jr_result > 512)
                                                    )//Новый счетчик
                                                {
                                                    AbortQueue(english_language ?
                                                        "The list contains an incorrect number of entries. It is recommended to initialize the list"
                                                        :
                                                        "Список содержит некорректное число записей. Рекомендуется проинициализировать список.",
                                                    false, true);
                                                    return;
                                                }
                                            }
                                            else if (
                                                ((data[2] == 18) && jr_result > 200) ||
                                                ((data[2] == 60) && jr_result > 400) ||
                                                ((data[2] == 46) && jr_result > 400) ||
                                                ((data[2] == 47) && jr_result > 400) ||
                                                ((data[2] == 48) && jr_result > 400) ||
                                                ((data[2] == 59) && jr_result > 400) ||
                                                ((data[2] == 45) && jr_result > 400) ||
                                                ((data[2] == 58) && jr_result > 400)
                                                || ((data[2] == 201) && jr_result > 400)
                                                || ((data[2] == 202) && jr_result > 256)
                                                || ((data[2] == 203) && jr_result > 256)
                                                || ((data[2] == 211) && jr_result > 512)
                                                || ((data[2] == 215) && jr_result > 512)
                                                ) //Старый счетчик
                                            {
                                                // Limits without S: 200 for object 18; 400 for 60,
                                                // 46 to 48, 59, 45, 58 and 201; 256 for 202 and 203;
                                                // 512 for 211 and 215. Objects 202, 203, 211 and 215
                                                // have the same limits with and without S.
                                                AbortQueue(english_language ?
                                                    "The list contains an incorrect number of entries. It is recommended to initialize the list"
                                                    :
                                                    "Список содержит некорректное число записей. Рекомендуется проинициализировать список.",
                                                    false, true);
                                                return;
                                            }
                                            // Journal records are requested from the newest index
                                            // (count - 1) down to 0. For example, a count of 3
                                            // queues index 2, then 1, then 0. The last request is
                                            // added after the loop, because the loop stops when
                                            // the counter reaches 0. A count of 0 queues nothing.
                                            if (jr_result > 0)
                                            {
                                                // count_entry starts at the newest index, count - 1.
                                                // Because the count is above 0 here, the subtraction
                                                // cannot wrap.
                                                UInt16 count_entry = (UInt16)(jr_result - 1);
                                                while (count_entry > 0)
                                                {
                                                    // The index is used first and then decremented. For
                                                    // a count of 1, count_entry starts at 0, the loop
                                                    // does not run, and the single request after it
                                                    // reads index 0.
                                                    queue.Enqueue(MakeFrame(11, data[2], count_entry--));
                                                }
                                                queue.Enqueue(MakeFrame(11, data[2], count_entry));
                                            }
                                        }
                                        // Objects 66, 67, 17 and 200 are lists whose entries are
                                        // read with command 12. Those replies are parsed by the
                                        // energy-record branch near the end of the method.
                                        if (data[2] == 66 || data[2] == 67 ||
                                            data[2] == 17 || data[2] == 200) //PwrTresh, Uglobal has different number of fields
                                        {
                                            // Read from payload bytes 4 and 5, like the other
                                            // counts.
                                            UInt16 pwi_result = BitConverter.ToUInt16(data, 4);
                                            // More than 123 entries of object 66 on meters without
                                            // S aborts the queue.
                                            if (data[2] == 66 && pwi_result > 123 && meterInfo.S == false)
                                            {
                                                AbortQueue(english_language ?
                                                    "The list contains an incorrect number of entries. It is recommended to initialize the list"
                                                    :
                                                    "Список содержит некорректное число записей. Рекомендуется проинициализировать список.",
                                                    false, true);
                                                return;
                                            }
                                            // In this view mode, the listed models with the given
                                            // versions or t_zone_16 read one record fewer than the
                                            // count reports. The drop applies only when the count
                                            // is above 1.
                                            UInt16 actual_pwi_result = pwi_result;
                                            // The drop applies only in view mode 1 and only with
                                            // more than one entry. Example: a Milandr307_32 at
                                            // version 11600 in view mode 1 that reports 5 entries
                                            // reads 4; the same meter in another view mode reads
                                            // all 5.
                                            switch (meterInfo.meterModel)
                                            {
                                                case MeterModel.Milandr107:
                                                    // For Milandr107 the drop also needs 16-zone mode;
                                                    // the version is not checked.
                                                    if (t_zone_16 && cboViewType.SelectedIndex == 1 && pwi_result > 1)
                                                        actual_pwi_result--;
                                                    break;
                                                case MeterModel.Milandr307_42:
                                                case MeterModel.Milandr307_32:
                                                case MeterModel.Milandr307_22:
                                                case MeterModel.Milandr307_21:
                                                case MeterModel.Milandr307_12:
                                                case MeterModel.Milandr307_11:
                                                    if (meterInfo.version >= 11600 && cboViewType.SelectedIndex == 1 && pwi_result > 1)
                                                        actual_pwi_result--;
                                                    break;
                                                case MeterModel.Milandr307_42_bidir:
                                                case MeterModel.Milandr307_32_bidir:
                                                case MeterModel.Milandr307_22_bidir:
                                                case MeterModel.Milandr307_21_bidir:
                                                case MeterModel.Milandr307_12_bidir:
                                                case MeterModel.Milandr307_11_bidir:
                                                    // The bidir models use a higher version threshold,
                                                    // 21600, than the unidirectional 307 models, which
                                                    // use 11600.
                                                    if (meterInfo.version >= 21600 && cboViewType.SelectedIndex == 1 && pwi_result > 1)
                                                        actual_pwi_result--;
                                                    break;

                                            }

                                            // Models without a case here, Milandr107 included,
                                            // read entries 0 to count - 1 in ascending order.
                                            // Example: a count of 3 queues indices 0, 1 and 2, and
                                            // a count of 0 queues nothing.
                                            switch (meterInfo.meterModel)
                                            {
                                                case MeterModel.Milandr107:
                                                default:
                                                    for (UInt16 i = 0; i < actual_pwi_result; i++)
                                                    {
                                                        queue.Enqueue(MakeFrame(12, data[2], i));
                                                    }
                                                    break;
                                                case MeterModel.Milandr307_32_bidir:
                                                case MeterModel.Milandr307_42_bidir:
                                                case MeterModel.Milandr307_22_bidir:
                                                case MeterModel.Milandr307_21_bidir:
                                                case MeterModel.Milandr307_12_bidir:
                                                case MeterModel.Milandr307_11_bidir:
                                                case MeterModel.Milandr307_32:
                                                case MeterModel.Milandr307_42:
                                                case MeterModel.Milandr307_22:
                                                case MeterModel.Milandr307_21:
                                                case MeterModel.Milandr307_12:
                                                case MeterModel.Milandr307_11:
                                                    // Three-phase 307 lists are circular. Reading starts
                                                    // just after the last written record
                                                    // (LastRecordIndex307 + 1) up to the end, then goes
                                                    // from 0 up to that record. For example, with a
                                                    // count of 10 and a last index of 6, the order is 7,
                                                    // 8, 9, 0 … 6. This relies on reply 15 having set
                                                    // LastRecordIndex307 before this point.
                                                    if (actual_pwi_result == 0)
                                                    {
                                                        // An empty circular list aborts with the flags
                                                        // false, false instead of queuing reads; the models
                                                        // handled by the first case simply queue nothing for
                                                        // a count of 0.
                                                        AbortQueue(english_language ?
                                                            "This list is empty"
                                                            :
                                                            "Список пуст"
                                                            , false, false);
                                                        return;
                                                    }
                                                    // When the last written index is count - 1, this
                                                    // first loop is empty and the second one reads 0 to
                                                    // count - 1 in order. More generally, whenever
                                                    // LastRecordIndex307 + 1 is not below the count,
                                                    // this loop queues nothing.
                                                    for (UInt16 i = (ushort)(LastRecordIndex307 + 1); i < actual_pwi_result; i++)
                                                    {
                                                        queue.Enqueue(MakeFrame(12, data[2], i));
                                                    }
                                                    // The second loop includes LastRecordIndex307
                                                    // itself, so the most recently written record is
                                                    // read last.
                                                    for (UInt16 i = 0; i <= LastRecordIndex307; i++)
                                                    {
                                                        queue.Enqueue(MakeFrame(12, data[2], i));
                                                    }
                                                    break;

                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A reply whose payload is not exactly two bytes, or whose
                                    // total length does not match, is logged and nothing is
                                    // queued.
                                    LogAppendRtf(english_language ? "\\cf1 (rejected as incorrect)\\cf0" : "\\cf1 (отклонён как неверный)\\cf0");
                                }
                            }
                            #endregion
                            #region ResponceCase4
                            // Command 7 returns one profile record from list 16. The rows it adds
                            // have no tariff column, unlike the command-13 rows further down.
                            if (data[1] == 7)// Profile ALL get_16
                            {
                                // Payload length of a command-7 profile record for each model
                                // family. A reply of any other length is ignored.
                                int data3Count = 0;
                                // For the models without S the length is the five date bytes at
                                // offsets 4 to 8 plus the values: 7 for one 2-byte value, 9 for
                                // two 2-byte values, 13 for two 4-byte values and 21 for four.
                                switch (meterInfo.meterModel)
                                {
                                    case MeterModel.Teridian104:
                                    case MeterModel.Teridian105:
                                    case MeterModel.Milandr104: // 100, 101, 102
                                        data3Count = 7;
                                        break;
                                    case MeterModel.Milandr105:
                                    case MeterModel.Milandr107:
                                    case MeterModel.Milandr107S:
                                        data3Count = 9;
                                        break;
                                    case MeterModel.Milandr305_32:
                                    case MeterModel.Milandr305_12:
                                    case MeterModel.Milandr305_11:
                                    case MeterModel.Milandr306_22:
                                    case MeterModel.Milandr306_12:
                                    case MeterModel.Milandr306_11:
                                    case MeterModel.Milandr307_42:
                                    case MeterModel.Milandr307_32:
                                    case MeterModel.Milandr307_22:
                                    case MeterModel.Milandr307_21:
                                    case MeterModel.Milandr307_12:
                                    case MeterModel.Milandr307_11:
                                    case MeterModel.Milandr307_62:
                                    case MeterModel.Milandr307_52:
                                        data3Count = 13;
                                        break;
                                    case MeterModel.Milandr307_42_bidir:
                                    case MeterModel.Milandr307_32_bidir:
                                    case MeterModel.Milandr307_22_bidir:
                                    case MeterModel.Milandr307_21_bidir:
                                    case MeterModel.Milandr307_12_bidir:
                                    case MeterModel.Milandr307_11_bidir:
                                    case MeterModel.Milandr307S_11_bidir:
                                    case MeterModel.Milandr307S_12_bidir:
                                    case MeterModel.Milandr307_52_bidir:
                                    case MeterModel.Milandr307S_52_bidir:
                                        data3Count = 21;
                                        break;
                                    // A model without a case expects 7 bytes, like the Teridian
                                    // models, but the row switch below has no case for it, so its
                                    // records add no row.
                                    default:
                                        data3Count = 7;
                                        break;
                                }

                                // The object number, payload length and buffer length must all
                                // match; a mismatch is ignored here without a log line.
                                if (data[2] < MtrObjects.Length &&
                                    data[3] == data3Count &&
                                    data.Length == data[3] + 6)
                                {
                                    // Only list 16 produces a row. A correctly sized command-7
                                    // reply for any other object is accepted by the checks above
                                    // and then ignored.
                                    if (queue.Count > 0 && data[2] == 16)
                                    {
                                        // The index column shows the index that was requested,
                                        // read back from the queue head, not a value taken from
                                        // the reply.
                                        int recordIndex;
                                        // The record index is read back from the queued request.
                                        // It is at offset 3 with 1-byte addressing and at offset 6
                                        // otherwise, so the reply does not have to repeat it.
                                        recordIndex = BitConverter.ToUInt16(queue.Peek(), meterInfo.addressType == AddressType.OneByte ? 3 : 6);

                                        // A day or month of 0 would make the DateTime constructor
                                        // throw. Such a record aborts the queue and ends
                                        // processing of the frame.
                                        if (data[7] == 0 || data[6] == 0)
                                        {
                                            AbortQueue(english_language ?
                                                "Incorrect DateTime value"
                                                    :
                                                "Некорректное значение даты/времени"
                                                , true, true);
                                            return;
                                        }
                                        // In both date layouts, bytes 6 and 7 hold the day and the
                                        // month, in one order or the other, so the zero test above
                                        // covers both layouts.
                                        DateTime dt;
                                        // Meters with S send a 16-bit year and then month, day,
                                        // and hour and minute at offsets 9 and 10. Others send
                                        // minute, hour, day, month and a two-digit year at offsets
                                        // 4..8, in that order.
                                        if (meterInfo.S)
                                        {
                                            // S layout: year in bytes 4 and 5, month in 6, day in
                                            // 7, hour in 9 and minute in 10. Byte 8 is not used
                                            // for the date.
                                            dt = new DateTime(BitConverter.ToUInt16(data, 4),
                                                data[6], data[7], data[9], data[10], 0, DateTimeKind.Local);
                                        }
                                        else
                                        {
                                            // Short layout: minute 4, hour 5, day 6, month 7 and
                                            // year byte 8, where a year byte of n means 2000 + n.
                                            // Seconds are set to 0 in both layouts.
                                            dt = new DateTime(2000 + data[8],
                                                data[7], data[6], data[5], data[4], 0, DateTimeKind.Local);
                                        }
                                        double a_active_RX, a_active_PX, a_reactive_SX, a_totalXP;
                                        // One 4-byte buffer is refilled for each BCD value in
                                        // turn, four bytes at a time from consecutive offsets.
                                        byte[] accum2 = new byte[4];

                                        #region switch
                                        // Each case adds a row whose columns are the requested
                                        // index, the timestamp and the model's values. Models with
                                        // one, two or four values add rows of different widths.
                                        switch (meterInfo.meterModel)
                                        {
                                            case MeterModel.Teridian104:
                                            case MeterModel.Teridian105:
                                            case MeterModel.Milandr104:
                                                // The value starts at offset 9, directly after the
                                                // five date bytes, and is read as an unsigned 16-bit
                                                // number.
                                                a_active_RX = BitConverter.ToUInt16(data, 9);
                                                // Raw 16-bit counts are divided by 5000. For
                                                // example, a value of 2500 becomes 0.5.
                                                a_active_RX /= 5000;
                                                profile.Rows.Add(recordIndex, dt, a_active_RX);
                                                break;
                                            case MeterModel.Milandr105:
                                            case MeterModel.Milandr107:
                                                // Two 16-bit values, at offsets 9 and 11, are each
                                                // divided by 5000.
                                                a_active_RX = BitConverter.ToUInt16(data, 9);
                                                a_active_RX /= 5000;
                                                double a_reactive_QX = BitConverter.ToUInt16(data, 11);
                                                a_reactive_QX /= 5000;
                                                profile.Rows.Add(recordIndex, dt, a_active_RX, a_reactive_QX);
                                                break;
                                            case MeterModel.Milandr107S:
                                                // Milandr107S uses 2 decimal places, the same BCD
                                                // scaling as the three-phase models with the larger
                                                // rating.
                                                accum2[0] = data[11];
                                                accum2[1] = data[12];
                                                accum2[2] = data[13];
                                                accum2[3] = data[14];
                                                // BCD values come in 4-byte groups. The second
                                                // argument sets the number of decimal places: 2 for
                                                // models with a larger current rating, 3 for the
                                                // others. Milandr107S and 307S models start their
                                                // values 2 bytes later, at offset 11 instead of 9,
                                                // because their date fields are longer.
                                                a_active_RX = Bcd4ToDouble(accum2, 2);
                                                accum2[0] = data[15];
                                                accum2[1] = data[16];
                                                accum2[2] = data[17];
                                                accum2[3] = data[18];
                                                a_reactive_QX = Bcd4ToDouble(accum2, 2);
                                                profile.Rows.Add(recordIndex, dt, a_active_RX, a_reactive_QX);
                                                break;
                                            case MeterModel.Milandr305_32:
                                            case MeterModel.Milandr306_22:
                                            case MeterModel.Milandr307_42:
                                            case MeterModel.Milandr307_32:
                                            case MeterModel.Milandr307_62:
                                            case MeterModel.Milandr307_52:
                                                // Two BCD values, at 9 to 12 and 13 to 16, with 2
                                                // decimal places.
                                                accum2[0] = data[9];
                                                accum2[1] = data[10];
                                                accum2[2] = data[11];
                                                accum2[3] = data[12];
                                                a_active_RX = Bcd4ToDouble(accum2, 2);
                                                accum2[0] = data[13];
                                                accum2[1] = data[14];
                                                accum2[2] = data[15];
                                                accum2[3] = data[16];
                                                a_reactive_QX = Bcd4ToDouble(accum2, 2);
                                                profile.Rows.Add(recordIndex, dt, a_active_RX, a_reactive_QX);
                                                break;
                                            case MeterModel.Milandr305_12:
                                            case MeterModel.Milandr305_11:
                                            case MeterModel.Milandr306_12:
                                            case MeterModel.Milandr306_11:
                                            case MeterModel.Milandr307_22:
                                            case MeterModel.Milandr307_21:
                                            case MeterModel.Milandr307_12:
                                            case MeterModel.Milandr307_11:
                                                // Same offsets as the case above, but with 3 decimal
                                                // places.
                                                accum2[0] = data[9];
                                                accum2[1] = data[10];
                                                accum2[2] = data[11];
                                                accum2[3] = data[12];
                                                a_active_RX = Bcd4ToDouble(accum2, 3);
                                                accum2[0] = data[13];
                                                accum2[1] = data[14];
                                                accum2[2] = data[15];
                                                accum2[3] = data[16];
                                                a_reactive_QX = Bcd4ToDouble(accum2, 3);
                                                profile.Rows.Add(recordIndex, dt, a_active_RX, a_reactive_QX);
                                                break;
                                            case MeterModel.Milandr307_42_bidir:
                                            case MeterModel.Milandr307_32_bidir:
                                            case MeterModel.Milandr307_52_bidir:
                                                accum2[0] = data[9];
                                                accum2[1] = data[10];
                                                accum2[2] = data[11];
                                                accum2[3] = data[12];
                                                // The four values go into the row in the order they
                                                // appear in the record: PX, RX, SX, then XP.
                                                a_active_PX = Bcd4ToDouble(accum2, 2);
                                                accum2[0] = data[13];
                                                accum2[1] = data[14];
                                                accum2[2] = data[15];
                                                accum2[3] = data[16];
                                                a_active_RX = Bcd4ToDouble(accum2, 2);
                                                accum2[0] = data[17];
                                                accum2[1] = data[18];
                                                accum2[2] = data[19];
                                                accum2[3] = data[20];
                                                a_reactive_SX = Bcd4ToDouble(accum2, 2);
                                                accum2[0] = data[21];
                                                accum2[1] = data[22];
                                                accum2[2] = data[23];
                                                accum2[3] = data[24];
                                                a_totalXP = Bcd4ToDouble(accum2, 2);

                                                profile.Rows.Add(recordIndex, dt, a_active_PX, a_active_RX, a_reactive_SX, a_totalXP);
                                                break;
                                            case MeterModel.Milandr307S_52_bidir:
                                                // The S bidir layout shifts all four values by 2
                                                // bytes, so they start at 11 instead of 9.
                                                accum2[0] = data[11];
                                                accum2[1] = data[12];
                                                accum2[2] = data[13];
                                                accum2[3] = data[14];
                                                a_active_PX = Bcd4ToDouble(accum2, 2);
                                                accum2[0] = data[15];
                                                accum2[1] = data[16];
                                                accum2[2] = data[17];
                                                accum2[3] = data[18];
                                                a_active_RX = Bcd4ToDouble(accum2, 2);
                                                accum2[0] = data[19];
                                                accum2[1] = data[20];
                                                accum2[2] = data[21];
                                                accum2[3] = data[22];
                                                a_reactive_SX = Bcd4ToDouble(accum2, 2);
                                                accum2[0] = data[23];
                                                accum2[1] = data[24];
                                                accum2[2] = data[25];
                                                accum2[3] = data[26];
                                                a_totalXP = Bcd4ToDouble(accum2, 2);

                                                profile.Rows.Add(recordIndex, dt, a_active_PX, a_active_RX, a_reactive_SX, a_totalXP);
                                                break;
                                            case MeterModel.Milandr307_22_bidir:
                                            case MeterModel.Milandr307_21_bidir:
                                            case MeterModel.Milandr307_12_bidir:
                                            case MeterModel.Milandr307_11_bidir:
                                                // Same layout as the 2-decimal bidir case, scaled
                                                // with 3 decimal places.
                                                accum2[0] = data[9];
                                                accum2[1] = data[10];
                                                accum2[2] = data[11];
                                                accum2[3] = data[12];
                                                a_active_PX = Bcd4ToDouble(accum2, 3);
                                                accum2[0] = data[13];
                                                accum2[1] = data[14];
                                                accum2[2] = data[15];
                                                accum2[3] = data[16];
                                                a_active_RX = Bcd4ToDouble(accum2, 3);
                                                accum2[0] = data[17];
                                                accum2[1] = data[18];
                                                accum2[2] = data[19];
                                                accum2[3] = data[20];
                                                a_reactive_SX = Bcd4ToDouble(accum2, 3);
                                                accum2[0] = data[21];
                                                accum2[1] = data[22];
                                                accum2[2] = data[23];
                                                accum2[3] = data[24];
                                                a_totalXP = Bcd4ToDouble(accum2, 3);

                                                profile.Rows.Add(recordIndex, dt, a_active_PX, a_active_RX, a_reactive_SX, a_totalXP);
                                                break;
                                            case MeterModel.Milandr307S_11_bidir:
                                            case MeterModel.Milandr307S_12_bidir:
                                                // S variant of the 3-decimal bidir case, with the
                                                // values starting at offset 11.
                                                accum2[0] = data[11];
                                                accum2[1] = data[12];
                                                accum2[2] = data[13];
                                                accum2[3] = data[14];
                                                a_active_PX = Bcd4ToDouble(accum2, 3);
                                                accum2[0] = data[15];
                                                accum2[1] = data[16];
                                                accum2[2] = data[17];
                                                accum2[3] = data[18];
                                                a_active_RX = Bcd4ToDouble(accum2, 3);
                                                accum2[0] = data[19];
                                                accum2[1] = data[20];
                                                accum2[2] = data[21];
                                                accum2[3] = data[22];
                                                a_reactive_SX = Bcd4ToDouble(accum2, 3);
                                                accum2[0] = data[23];
                                                accum2[1] = data[24];
                                                accum2[2] = data[25];
                                                accum2[3] = data[26];
                                                a_totalXP = Bcd4ToDouble(accum2, 3);

                                                profile.Rows.Add(recordIndex, dt, a_active_PX, a_active_RX, a_reactive_SX, a_totalXP);
                                                break;
                                        }

                                        #endregion
                                    }
                                }
                            }
                            #endregion
                            #region Responsecase5
                            // Command 13 returns a profile record together with its tariff. The
                            // expected length depends on the model and, for S models, on the list:
                            // 16 is hourly, 12 is 30-minute.
                            if (data[1] == 13)// Profile ALL get_16 and worker
                            {
                                // The lengths here are one more than the command-7 lengths for the
                                // same families, 8, 10, 14 and 22 against 7, 9, 13 and 21, because
                                // a tariff byte follows the values. For Milandr107S and the 307S
                                // bidir models the length depends on the list.
                                int data3Count = 0;
                                switch (meterInfo.meterModel)
                                {
                                    case MeterModel.Teridian104:
                                    case MeterModel.Teridian105:
                                    case MeterModel.Milandr104:
                                        data3Count = 8;
                                        break;
                                    case MeterModel.Milandr105:
                                    case MeterModel.Milandr107:
                                        data3Count = 10;
                                        break;
                                    case MeterModel.Milandr107S:
                                        // Milandr107S: list 16 has 10 bytes, the short date, two
                                        // 16-bit values and a tariff; list 12 has 15 bytes, the
                                        // 7-byte long date and two 4-byte BCD values. Any other
                                        // object keeps 0, so only an empty payload would pass the
                                        // length test, and it then matches neither list.
                                        if (data[2] == 16)
                                        {
                                            data3Count = 10;
                                        }
                                        if (data[2] == 12)
                                        {
                                            data3Count = 15;
                                        }
                                        break;
                                    case MeterModel.Milandr305_32:
                                    case MeterModel.Milandr305_12:
                                    case MeterModel.Milandr305_11:
                                    case MeterModel.Milandr306_22:
                                    case MeterModel.Milandr306_12:
                                    case MeterModel.Milandr306_11:
                                    case MeterModel.Milandr307_42:
                                    case MeterModel.Milandr307_32:
                                    case MeterModel.Milandr307_22:
                                    case MeterModel.Milandr307_21:
                                    case MeterModel.Milandr307_12:
                                    case MeterModel.Milandr307_11:
                                    case MeterModel.Milandr307_62:
                                    case MeterModel.Milandr307_52:
                                        data3Count = 14;
                                        break;
                                    case MeterModel.Milandr307_42_bidir:
                                    case MeterModel.Milandr307_32_bidir:
                                    case MeterModel.Milandr307_22_bidir:
                                    case MeterModel.Milandr307_21_bidir:
                                    case MeterModel.Milandr307_12_bidir:
                                    case MeterModel.Milandr307_11_bidir:
                                    case MeterModel.Milandr307_52_bidir:
                                        data3Count = 22;
                                        break;
                                    case MeterModel.Milandr307S_11_bidir:
                                    case MeterModel.Milandr307S_12_bidir:
                                    case MeterModel.Milandr307S_52_bidir:
                                        // 307S bidir: list 16 has 22 bytes, with the tariff at
                                        // offset 25; list 12 has 23 bytes, the long date plus four
                                        // BCD values from offset 11 to 26, with no tariff byte.
                                        if (data[2] == 16)
                                        {
                                            data3Count = 22;
                                        }
                                        if (data[2] == 12)
                                        {
                                            data3Count = 23;
                                        }
                                        break;
                                    default:
                                        // Unlisted models expect 8 bytes, but the row switch below
                                        // has no case for them, so nothing is added.
                                        data3Count = 8;
                                        break;
                                }

                                // As in command 7, a record with a wrong object, payload length or
                                // buffer length is ignored without a log line.
                                if (data[2] < MtrObjects.Length &&
                                    data[3] == data3Count &&
                                    data.Length == data[3] + 6)
                                {
                                    if (queue.Count > 0)
                                    {
                                        // Unlike command 7, both list 16 and list 12 are handled
                                        // here.
                                        if (data[2] == 16 || data[2] == 12)
                                        {
                                            // As in command 7, the index comes from the queued
                                            // request, at offset 3 with 1-byte addressing and 6
                                            // otherwise.
                                            int recordIndex;
                                            recordIndex = BitConverter.ToUInt16(queue.Peek(), meterInfo.addressType == AddressType.OneByte ? 3 : 6);

                                            // The zero test protects both date layouts, because
                                            // bytes 6 and 7 hold the day and the month in either
                                            // layout.
                                            if (data[7] == 0 || data[6] == 0)
                                            {
                                                AbortQueue(english_language ?
                                                    "Incorrect DateTime value"
                                                        :
                                                    "Некорректное значение даты/времени"
                                                    , true, true);
                                                return;
                                            }
                                            // Here the layout follows the list, not the S flag as
                                            // in command 7: object 16 always uses the short date
                                            // and object 12 the long one, for every model.
                                            DateTime dt;

                                            // Hourly records (16) use the short date layout.
                                            // 30-minute records use the 16-bit-year layout.
                                            if (data[2] == 16)
                                                dt = new DateTime(2000 + data[8],
                                                    data[7], data[6], data[5], data[4], 0, DateTimeKind.Local);
                                            else
                                                dt = new DateTime(BitConverter.ToUInt16(data, 4),
                                                    data[6], data[7], data[9], data[10], 0, DateTimeKind.Local);

                                            double a_active_RX, a_active_PX, a_reactive_SX, a_totalXP, a_totalXQ;
                                            // tariff starts at 0 and stays 0 in the cases that
                                            // read no tariff byte.
                                            int tariff = 0;
                                            byte[] accum2 = new byte[4];
                                            #region switch
                                            switch (meterInfo.meterModel)
                                            {
                                                case MeterModel.Teridian104:
                                                case MeterModel.Teridian105:
                                                case MeterModel.Milandr104:
                                                    a_active_RX = BitConverter.ToUInt16(data, 9);
                                                    a_active_RX /= 5000;
                                                    // A 0 fills the second value column for these
                                                    // single-value models, so the tariff occupies the
                                                    // next column, as it does on the two-value models.
                                                    a_totalXQ = 0;
                                                    // From version 11000 on, these meters add a tariff
                                                    // byte. Older ones do not, so "-" is shown in its
                                                    // place.
                                                    if (meterInfo.version >= 11000)
                                                    {
                                                        // Example: a meter at version 11000 reads its tariff
                                                        // from byte 11; one at version 10999 shows "-" in
                                                        // the second value column and its row has no tariff
                                                        // column.
                                                        tariff = data[11];
                                                        profile.Rows.Add(recordIndex, dt, a_active_RX, a_totalXQ, tariff);
                                                    }
                                                    else
                                                    {
                                                        // The 255 here is never used, because the row for
                                                        // older meters is added without a tariff column.
                                                        tariff = 255;
                                                        profile.Rows.Add(recordIndex, dt, a_active_RX, "-");
                                                    }
                                                    break;
                                                case MeterModel.Milandr105:
                                                case MeterModel.Milandr107:
                                                    a_active_RX = BitConverter.ToUInt16(data, 9);
                                                    a_active_RX /= 5000;
                                                    a_totalXQ = BitConverter.ToUInt16(data, 11);
                                                    a_totalXQ /= 5000;
                                                    // The tariff byte at 13 directly follows the two
                                                    // 16-bit values.
                                                    tariff = data[13];
                                                    profile.Rows.Add(recordIndex, dt, a_active_RX, a_totalXQ, tariff);
                                                    break;
                                                case MeterModel.Milandr107S:
                                                    if (data[2] == 16)
                                                    {
                                                        // List 16 on Milandr107S uses the short date and two
                                                        // 16-bit values divided by 5000, the same layout as
                                                        // Milandr105 and Milandr107.
                                                        a_active_RX = BitConverter.ToUInt16(data, 9);
                                                        a_active_RX /= 5000;
                                                        a_totalXQ = BitConverter.ToUInt16(data, 11);
                                                        a_totalXQ /= 5000;
                                                        // Records from the 30-minute list of Milandr107S
                                                        // carry no tariff byte, so the value stays 0.
                                                        tariff = data[13];
                                                    }
                                                    else
                                                    {
                                                        // List 12 on Milandr107S uses the long date and two
                                                        // BCD values at 11 to 18, with 2 decimal places.
                                                        accum2[0] = data[11];
                                                        accum2[1] = data[12];
                                                        accum2[2] = data[13];
                                                        accum2[3] = data[14];
                                                        a_active_RX = Bcd4ToDouble(accum2, 2);
                                                        accum2[0] = data[15];
                                                        accum2[1] = data[16];
                                                        accum2[2] = data[17];
                                                        accum2[3] = data[18];
                                                        a_totalXQ = Bcd4ToDouble(accum2, 2);
                                                    }
                                                    // Milandr107S rows always have a tariff column; it
                                                    // holds the tariff byte for list 16 and 0 for list
                                                    // 12.
                                                    profile.Rows.Add(recordIndex, dt, a_active_RX, a_totalXQ, tariff);
                                                    break;
                                                case MeterModel.Milandr305_32:
                                                case MeterModel.Milandr306_22:
                                                case MeterModel.Milandr307_42:
                                                case MeterModel.Milandr307_32:
                                                case MeterModel.Milandr307_62:
                                                case MeterModel.Milandr307_52:
                                                    accum2[0] = data[9];
                                                    accum2[1] = data[10];
                                                    accum2[2] = data[11];
                                                    accum2[3] = data[12];
                                                    a_active_RX = Bcd4ToDouble(accum2, 2);
                                                    accum2[0] = data[13];
                                                    accum2[1] = data[14];
                                                    accum2[2] = data[15];
                                                    accum2[3] = data[16];
                                                    a_totalXQ = Bcd4ToDouble(accum2, 2);
                                                    // The tariff byte at 17 directly follows the two
                                                    // 4-byte BCD values.
                                                    tariff = data[17];
                                                    profile.Rows.Add(recordIndex, dt, a_active_RX, a_totalXQ, tariff);
                                                    break;
                                                case MeterModel.Milandr305_12:
                                                case MeterModel.Milandr305_11:
                                                case MeterModel.Milandr306_12:
                                                case MeterModel.Milandr306_11:
                                                case MeterModel.Milandr307_22:
                                                case MeterModel.Milandr307_21:
                                                case MeterModel.Milandr307_12:
                                                case MeterModel.Milandr307_11:
                                                    accum2[0] = data[9];
                                                    accum2[1] = data[10];
                                                    accum2[2] = data[11];
                                                    accum2[3] = data[12];
                                                    a_active_RX = Bcd4ToDouble(accum2, 3);
                                                    accum2[0] = data[13];
                                                    accum2[1] = data[14];
                                                    accum2[2] = data[15];
                                                    accum2[3] = data[16];
                                                    a_totalXQ = Bcd4ToDouble(accum2, 3);
                                                    tariff = data[17];
                                                    profile.Rows.Add(recordIndex, dt, a_active_RX, a_totalXQ, tariff);
                                                    break;
                                                case MeterModel.Milandr307_42_bidir:
                                                case MeterModel.Milandr307_32_bidir:
                                                case MeterModel.Milandr307_52_bidir:
                                                    accum2[0] = data[9];
                                                    accum2[1] = data[10];
                                                    accum2[2] = data[11];
                                                    accum2[3] = data[12];
                                                    a_active_PX = Bcd4ToDouble(accum2, 2);
                                                    accum2[0] = data[13];
                                                    accum2[1] = data[14];
                                                    accum2[2] = data[15];
                                                    accum2[3] = data[16];
                                                    a_active_RX = Bcd4ToDouble(accum2, 2);
                                                    accum2[0] = data[17];
                                                    accum2[1] = data[18];
                                                    accum2[2] = data[19];
                                                    accum2[3] = data[20];
                                                    a_reactive_SX = Bcd4ToDouble(accum2, 2);
                                                    accum2[0] = data[21];
                                                    accum2[1] = data[22];
                                                    accum2[2] = data[23];
                                                    accum2[3] = data[24];
                                                    a_totalXP = Bcd4ToDouble(accum2, 2);
                                                    // The tariff byte at 25 follows the four BCD values.
                                                    tariff = data[25];
                                                    profile.Rows.Add(recordIndex, dt, a_active_PX, a_active_RX, a_reactive_SX, a_totalXP, tariff);
                                                    break;
                                                case MeterModel.Milandr307_22_bidir:
                                                case MeterModel.Milandr307_21_bidir:
                                                case MeterModel.Milandr307_12_bidir:
                                                case MeterModel.Milandr307_11_bidir:
                                                    accum2[0] = data[9];
                                                    accum2[1] = data[10];
                                                    accum2[2] = data[11];
                                                    accum2[3] = data[12];
                                                    a_active_PX = Bcd4ToDouble(accum2, 3);
                                                    accum2[0] = data[13];
                                                    accum2[1] = data[14];
                                                    accum2[2] = data[15];
                                                    accum2[3] = data[16];
                                                    a_active_RX = Bcd4ToDouble(accum2, 3);
                                                    accum2[0] = data[17];
                                                    accum2[1] = data[18];
                                                    accum2[2] = data[19];
                                                    accum2[3] = data[20];
                                                    a_reactive_SX = Bcd4ToDouble(accum2, 3);
                                                    accum2[0] = data[21];
                                                    accum2[1] = data[22];
                                                    accum2[2] = data[23];
                                                    accum2[3] = data[24];
                                                    a_totalXP = Bcd4ToDouble(accum2, 3);
                                                    tariff = data[25];
                                                    profile.Rows.Add(recordIndex, dt, a_active_PX, a_active_RX, a_reactive_SX, a_totalXP, tariff);
                                                    break;
                                                case MeterModel.Milandr307S_11_bidir:
                                                case MeterModel.Milandr307S_12_bidir:
                                                    // For the 307S bidir models, list 16 uses the same
                                                    // layout as the unidirectional bidir models; list 12
                                                    // starts two bytes later and has no tariff byte, so
                                                    // tariff stays 0.
                                                    if (data[2] == 16)
                                                    {
                                                        accum2[0] = data[9];
                                                        accum2[1] = data[10];
                                                        accum2[2] = data[11];
                                                        accum2[3] = data[12];
                                                        a_active_PX = Bcd4ToDouble(accum2, 3);
                                                        accum2[0] = data[13];
                                                        accum2[1] = data[14];
                                                        accum2[2] = data[15];
                                                        accum2[3] = data[16];
                                                        a_active_RX = Bcd4ToDouble(accum2, 3);
                                                        accum2[0] = data[17];
                                                        accum2[1] = data[18];
                                                        accum2[2] = data[19];
                                                        accum2[3] = data[20];
                                                        a_reactive_SX = Bcd4ToDouble(accum2, 3);
                                                        accum2[0] = data[21];
                                                        accum2[1] = data[22];
                                                        accum2[2] = data[23];
                                                        accum2[3] = data[24];
                                                        a_totalXP = Bcd4ToDouble(accum2, 3);
                                                        tariff = data[25];
                                                    }
                                                    else
                                                    {
                                                        accum2[0] = data[11];
                                                        accum2[1] = data[12];
                                                        accum2[2] = data[13];
                                                        accum2[3] = data[14];
                                                        a_active_PX = Bcd4ToDouble(accum2, 3);
                                                        accum2[0] = data[15];
                                                        accum2[1] = data[16];
                                                        accum2[2] = data[17];
                                                        accum2[3] = data[18];
                                                        a_active_RX = Bcd4ToDouble(accum2, 3);
                                                        accum2[0] = data[19];
                                                        accum2[1] = data[20];
                                                        accum2[2] = data[21];
                                                        accum2[3] = data[22];
                                                        a_reactive_SX = Bcd4ToDouble(accum2, 3);
                                                        accum2[0] = data[23];
                                                        accum2[1] = data[24];
                                                        accum2[2] = data[25];
                                                        accum2[3] = data[26];
                                                        a_totalXP = Bcd4ToDouble(accum2, 3);
                                                    }
                                                    profile.Rows.Add(recordIndex, dt, a_active_PX, a_active_RX, a_reactive_SX, a_totalXP, tariff);
                                                    break;
                                                case MeterModel.Milandr307S_52_bidir:
                                                    // Same split between list 16 and list 12 as above,
                                                    // with 2 decimal places.
                                                    if (data[2] == 16)
                                                    {
                                                        accum2[0] = data[9];
                                                        accum2[1] = data[10];
                                                        accum2[2] = data[11];
                                                        accum2[3] = data[12];
                                                        a_active_PX = Bcd4ToDouble(accum2, 2);
                                                        accum2[0] = data[13];
                                                        accum2[1] = data[14];
                                                        accum2[2] = data[15];
                                                        accum2[3] = data[16];
                                                        a_active_RX = Bcd4ToDouble(accum2, 2);
                                                        accum2[0] = data[17];
                                                        accum2[1] = data[18];
                                                        accum2[2] = data[19];
                                                        accum2[3] = data[20];
                                                        a_reactive_SX = Bcd4ToDouble(accum2, 2);
                                                        accum2[0] = data[21];
                                                        accum2[1] = data[22];
                                                        accum2[2] = data[23];
                                                        accum2[3] = data[24];
                                                        a_totalXP = Bcd4ToDouble(accum2, 2);
                                                        tariff = data[25];
                                                    }
                                                    else
                                                    {
                                                        accum2[0] = data[11];
                                                        accum2[1] = data[12];
                                                        accum2[2] = data[13];
                                                        accum2[3] = data[14];
                                                        a_active_PX = Bcd4ToDouble(accum2, 2);
                                                        accum2[0] = data[15];
                                                        accum2[1] = data[16];
                                                        accum2[2] = data[17];
                                                        accum2[3] = data[18];
                                                        a_active_RX = Bcd4ToDouble(accum2, 2);
                                                        accum2[0] = data[19];
                                                        accum2[1] = data[20];
                                                        accum2[2] = data[21];
                                                        accum2[3] = data[22];
                                                        a_reactive_SX = Bcd4ToDouble(accum2, 2);
                                                        accum2[0] = data[23];
                                                        accum2[1] = data[24];
                                                        accum2[2] = data[25];
                                                        accum2[3] = data[26];
                                                        a_totalXP = Bcd4ToDouble(accum2, 2);
                                                    }
                                                    profile.Rows.Add(recordIndex, dt, a_active_PX, a_active_RX, a_reactive_SX, a_totalXP, tariff);
                                                    break;
                                            }

                                            #endregion
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region Responsecase6
                            // Command 16 is the reply to a date search on list 16 or 12. Only
                            // SEARCH_OK queues reads; every other listed result shows a status
                            // box, and a result byte without a case does nothing.
                            if (data[1] == 16) //for settings of profile
                            {
                                if (data[2] == 16 || data[2] == 12)
                                {
                                    // The result byte of a date search. SEARCH_OK gives the first
                                    // and last matching indices at offsets 5 and 7. Every index in
                                    // between is queued for reading, using the list that matches
                                    // the selected profile type.
                                    switch ((search_result_enum)data[4])
                                    {
                                        case search_result_enum.SEARCH_OK:
                                            // Both bounds are read from payload bytes 5 to 8 and
                                            // both are included. Example: a first index of 10 and
                                            // a last index of 12 queue 10, 11 and 12. The list to
                                            // read is chosen by the profile combo, not by data[2].
                                            for (UInt16 i = BitConverter.ToUInt16(data, 5); i <= BitConverter.ToUInt16(data, 7); i++)
                                            {
                                                if (cboProfileType.SelectedIndex == (int)ProfileType.Hourly)
                                                {
                                                    queue.Enqueue(MakeFrame(13, 16, i));
                                                }
                                                else if (cboProfileType.SelectedIndex == (int)ProfileType.P30min)
                                                {
                                                    queue.Enqueue(MakeFrame(13, 12, i));
                                                }
                                            }
                                            break;
                                        case search_result_enum.SEARCH_ACK:
                                            // Status messages are shown through Invoke, so they
                                            // run on the UI thread.
                                            this.Invoke(new Action(() =>
                                            {
                                                // Invoke runs the box on the UI thread and waits
                                                // until it returns, so HandlePacket resumes only
                                                // after the user closes the message.
                                                MessageBox.Show(english_language ?
                                                "A search request has been accepted. The search is started."
                                                :
                                                "Запрос на поиск принят. Начат поиск."
                                                , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            ));
                                            break;
                                        case search_result_enum.SEARCH_IN_PROGRESS:
                                            this.Invoke(new Action(() =>
                                            {
                                                MessageBox.Show(english_language ?
                                                "Search in progress..."
                                                :
                                                "Процесс поиска активен"
                                                , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            ));
                                            break;
                                        case search_result_enum.SEARCH_BEFORE_RANGE:
                                            this.Invoke(new Action(() =>
                                            {
                                                MessageBox.Show(english_language ?
                                                "Entries found before the search range"
                                                :
                                                "Найдены более ранние записи"
                                                , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            ));
                                            break;
                                        case search_result_enum.SEARCH_AFTER_RANGE:
                                            this.Invoke(new Action(() =>
                                            {
                                                MessageBox.Show(english_language ?
                                                "Entries found after the search range"
                                                :
                                                "Найдены более поздние записи"
                                                , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            ));
                                            break;
                                        case search_result_enum.SEARCH_OUT_RANGE:
                                            this.Invoke(new Action(() =>
                                            {
                                                MessageBox.Show(english_language ?
                                                "Entries outside the search range are found"
                                                :
                                                "Найдены записи вне диапазона поиска"
                                                , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            ));
                                            break;
                                        case search_result_enum.SEARCH_LIST_EMPTY:
                                            this.Invoke(new Action(() =>
                                            {
                                                MessageBox.Show(english_language ?
                                                "There are no entries in the list"
                                                :
                                                "В списке нет записей"
                                                , Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            ));
                                            break;
                                        case search_result_enum.SEARCH_ERROR:
                                            this.Invoke(new Action(() =>
                                            {
                                                MessageBox.Show(english_language ?
                                                "Invalid date/time format in the list entry"
                                                :
                                                "Неверный формат даты/времени в записи списка"
                                                , Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }
                                            ));
                                            break;
                                    }
                                }
                            }
                            #endregion
                            #region Responsecase7 Maximum Power
                            // Command 18 carries two reply kinds: maximum power for object 52 here
                            // and the street-light schedule for objects 54 and 55 further down.
                            // Both branches test every command-18 frame, and their object and
                            // length tests decide which one acts.
                            if (data[1] == 18) // Profile maximum import active power and assiciated with DateTime and P-
                            {
                                int data3count = 0;
                                switch (meterInfo.meterModel)
                                {
                                    case MeterModel.Teridian104:
                                    case MeterModel.Teridian105:
                                    case MeterModel.Milandr104:
                                    case MeterModel.Milandr105:
                                    case MeterModel.Milandr107:
                                    case MeterModel.Milandr107S:
                                        // 36 bytes are four 9-byte tariff blocks, one per tariff.
                                        data3count = 36; //100, 107
                                        break;
                                    case MeterModel.Milandr305_32:
                                    case MeterModel.Milandr305_12:
                                    case MeterModel.Milandr305_11:
                                    case MeterModel.Milandr306_22:
                                    case MeterModel.Milandr306_12:
                                    case MeterModel.Milandr306_11:
                                    case MeterModel.Milandr307_42:
                                    case MeterModel.Milandr307_32:
                                    case MeterModel.Milandr307_22:
                                    case MeterModel.Milandr307_21:
                                    case MeterModel.Milandr307_12:
                                    case MeterModel.Milandr307_11:
                                    case MeterModel.Milandr307_62:
                                    case MeterModel.Milandr307_52:
                                        // A 1-byte payload is expected from the 305, 306, 307 and
                                        // bidir families. Such a reply passes the checks but adds
                                        // no row.
                                        data3count = 1; // 305, 306, 307
                                        break;
                                    case MeterModel.Milandr307_42_bidir:
                                    case MeterModel.Milandr307_32_bidir:
                                    case MeterModel.Milandr307_22_bidir:
                                    case MeterModel.Milandr307_21_bidir:
                                    case MeterModel.Milandr307_12_bidir:
                                    case MeterModel.Milandr307_11_bidir:
                                    case MeterModel.Milandr307S_11_bidir:
                                    case MeterModel.Milandr307S_12_bidir:
                                    case MeterModel.Milandr307_52_bidir:
                                    case MeterModel.Milandr307S_52_bidir:
                                        data3count = 1; //bidir
                                        break;
                                    default:
                                        data3count = 36;
                                        break;
                                }
                                if (data[2] < MtrObjects.Length &&
                                   data[3] == data3count &&
                                   data.Length == data[3] + 6)
                                {
                                    // Maximum-power record: four tariff blocks of 9 bytes each,
                                    // starting at offsets 4, 13, 22 and 31. Each block holds
                                    // minute, hour, day, month and year, followed by active and
                                    // reactive power divided by 5000. A zero day or month in any
                                    // block drops the whole record without a message.
                                    if (queue.Count > 0 && data[2] == 52)
                                    {
                                        // These offsets apply to the 36-byte layout only; the
                                        // 1-byte layout of 305/306/307 holds no dates.
                                        if (data3count == 36 && (data[7] == 0 || data[6] == 0 || data[15] == 0 || data[16] == 0
                                            || data[24] == 0 || data[25] == 0 || data[33] == 0 || data[34] == 0))
                                        {
                                            // A zero day or month in any block ends processing of
                                            // the frame with no row, no display refresh and no
                                            // completion step, so the request stays at the head of
                                            // the queue.
                                            return;
                                        }

                                        #region switch
                                        switch (meterInfo.meterModel)
                                        {
                                            case MeterModel.Teridian104:
                                            case MeterModel.Teridian105:
                                            case MeterModel.Milandr104:
                                            case MeterModel.Milandr105:
                                            case MeterModel.Milandr107:
                                            case MeterModel.Milandr107S:
                                                // The row index comes from the queued request, at
                                                // offset 3 or 6 as in the profile branches.
                                                pwimax_row.index_row = meterInfo.addressType == AddressType.OneByte ?
                                                    BitConverter.ToUInt16(queue.Peek(), 3) : BitConverter.ToUInt16(queue.Peek(), 6);
                                                // Block 1 spans offsets 4 to 12, and the other
                                                // blocks repeat the layout every 9 bytes. For block
                                                // 2 at 13: minute 13, hour 14, day 15, month 16,
                                                // year 17, active power 18 and 19, reactive power 20
                                                // and 21.
                                                pwimax_row.tariff_1.time = new DateTime(2000 + data[8], data[7], data[6],
                                                    data[5], data[4], 0, DateTimeKind.Local);
                                                // Dividing by 5000.0 yields a double. Example: a raw
                                                // value of 10000 becomes 2.0.
                                                pwimax_row.tariff_1.active_power = BitConverter.ToUInt16(data, 9) / 5000.0;
                                                pwimax_row.tariff_1.reactive_power = BitConverter.ToUInt16(data, 11) / 5000.0;

                                                pwimax_row.tariff_2.time = new DateTime(2000 + data[17], data[16], data[15],
                                                    data[14], data[13], 0, DateTimeKind.Local);
                                                pwimax_row.tariff_2.active_power = BitConverter.ToUInt16(data, 18) / 5000.0;
                                                pwimax_row.tariff_2.reactive_power = BitConverter.ToUInt16(data, 20) / 5000.0;

                                                pwimax_row.tariff_3.time = new DateTime(2000 + data[26], data[25], data[24],
                                                    data[23], data[22], 0, DateTimeKind.Local);
                                                pwimax_row.tariff_3.active_power = BitConverter.ToUInt16(data, 27) / 5000.0;
                                                pwimax_row.tariff_3.reactive_power = BitConverter.ToUInt16(data, 29) / 5000.0;

                                                pwimax_row.tariff_4.time = new DateTime(2000 + data[35], data[34], data[33],
                                                    data[32], data[31], 0, DateTimeKind.Local);
                                                pwimax_row.tariff_4.active_power = BitConverter.ToUInt16(data, 36) / 5000.0;
                                                pwimax_row.tariff_4.reactive_power = BitConverter.ToUInt16(data, 38) / 5000.0;
                                                pwimax_list.Add(pwimax_row);
                                                break;
                                            case MeterModel.Milandr305_32:
                                            case MeterModel.Milandr305_12:
                                            case MeterModel.Milandr305_11:
                                            case MeterModel.Milandr306_22:
                                            case MeterModel.Milandr306_12:
                                            case MeterModel.Milandr306_11:
                                            case MeterModel.Milandr307_42:
                                            case MeterModel.Milandr307_32:
                                            case MeterModel.Milandr307_22:
                                            case MeterModel.Milandr307_21:
                                            case MeterModel.Milandr307_12:
                                            case MeterModel.Milandr307_11:
                                            case MeterModel.Milandr307_62:
                                            case MeterModel.Milandr307_52:
                                            case MeterModel.Milandr307_42_bidir:
                                            case MeterModel.Milandr307_32_bidir:
                                            case MeterModel.Milandr307_52_bidir:
                                            case MeterModel.Milandr307S_52_bidir:
                                            case MeterModel.Milandr307_22_bidir:
                                            case MeterModel.Milandr307_21_bidir:
                                            case MeterModel.Milandr307_12_bidir:
                                            case MeterModel.Milandr307_11_bidir:
                                            case MeterModel.Milandr307S_11_bidir:
                                            case MeterModel.Milandr307S_12_bidir:
                                                // The 305/306/307 families add no row, but the
                                                // display below is still refreshed.
                                                break;

                                        }
                                        #endregion
                                        // The display is refreshed for the tariff chosen in the
                                        // combo, for every model, including those that added no
                                        // row.
                                        PrifileMaximumDisplay(cboPWIMaxTariff.SelectedIndex);
                                    }
                                }
                            }

                            #endregion
                            #region Responsecase16

                            // Journal record: 8 bytes in total. Seconds, minute, hour, day, month
                            // and year sit at offsets 4..9, and a 16-bit flag word sits at offset
                            // 10. A date that does not parse falls back to 2000-01-01.
                            if (data[1] == 11) // Journal200 descrpt get_12
                            {
                                // Only an 8-byte payload in a 14-byte buffer passes; any other
                                // length is ignored without a log line.
                                if (data[2] < MtrObjects.Length &&
                                            data[3] == 8 &&
                                data.Length == data[3] + 6)
                                {
                                    if (queue.Count > 0)
                                    {
                                        // The outer try logs any exception raised while building
                                        // the row, so a failure drops only this record.
                                        try
                                        {
                                            // This object list matches the journal list in the
                                            // command-6 branch, so every journal read queued there
                                            // is parsed here.
                                            if (data[2] == 18 || data[2] == 59 || data[2] == 60 || data[2] == 45 ||
                                                data[2] == 46 || data[2] == 47 || data[2] == 48 || data[2] == 58 || data[2] == 201 || data[2] == 202 || data[2] == 203 || data[2] == 211 || data[2] == 215) //other journals additiational code
                                            {
                                                string recordLabel;
                                                int flagWord;
                                                // The index is read from the request at offset 3
                                                // with 1-byte addressing and at 6 otherwise, the
                                                // same positions the profile branches use.
                                                int indexOffset = meterInfo.addressType == AddressType.OneByte ? 3 : 6;
                                                switch (data[2])
                                                {
                                                    // The record label is a journal prefix followed by
                                                    // the record index taken from the request. Objects
                                                    // 201 and 215 both use "CR".
                                                    case 18: recordLabel = "E" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 59: recordLabel = "M" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 60: recordLabel = "W" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 45:
                                                        {
                                                            // Object 45 is labelled 1E on single-phase meters
                                                            // without S and 1M on every other meter. Example:
                                                            // request index 12 on such a single-phase meter
                                                            // gives 1E12.
                                                            if (!meterInfo.S && meterInfo.meterType == MeterType.SinglePhase)
                                                                recordLabel = "1E" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString();
                                                            else
                                                                recordLabel = "1M" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString();
                                                            break;
                                                        }
                                                    case 58: recordLabel = "2M" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 46: recordLabel = "1W" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 47: recordLabel = "2W" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 48: recordLabel = "3W" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 201: recordLabel = "CR" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 202: recordLabel = "DG" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 203: recordLabel = "CM" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 211: recordLabel = "JR" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    case 215: recordLabel = "CR" + BitConverter.ToUInt16(queue.Peek(), indexOffset).ToString(); break;
                                                    default: recordLabel = ""; break;
                                                }
                                                DateTime dt_time;
                                                try
                                                {
                                                    // The constructor takes year, month, day, hour,
                                                    // minute and second, so the record bytes are used in
                                                    // reverse order: byte 9 is the year and byte 4 the
                                                    // seconds.
                                                    dt_time = new DateTime(2000 + data[9], data[8], data[7], data[6], data[5], data[4], DateTimeKind.Local);
                                                }
                                                catch (Exception)
                                                {
                                                    dt_time = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Local);
                                                }
                                                // The flag word is read in platform byte order from
                                                // bytes 10 and 11. Example: 0x01 0x80 gives 0x8001.
                                                flagWord = BitConverter.ToUInt16(data, 10);
                                                // The flag word is also shown as a 16-character
                                                // binary string, most significant bit first.
                                                string Bits = Convert.ToString(flagWord, 2).PadLeft(16, '0');

                                                // Five table sets are chosen for each record, one
                                                // per model family, and the model switch below uses
                                                // only one of them.
                                                string[] evnts;
                                                // Choose the text table for each model family. Entry
                                                // 0 of each table is not used by the loops below:
                                                // flag bit i, counted from the most significant,
                                                // names entry i + 1.
                                                if (data[2] == 18) { evnts = errors; }
                                                else if (data[2] == 45) { evnts = errors1; }
                                                else if (data[2] == 59) { evnts = messages107; }
                                                else { evnts = warnings; }

                                                string[] ans107S;
                                                // Objects not listed in this chain fall back to
                                                // warnings107S.
                                                if (data[2] == 18) { ans107S = errors107S; }
                                                else if (data[2] == 60) { ans107S = warnings107S; }
                                                else if (data[2] == 46) { ans107S = warnings107S_1; }
                                                else if (data[2] == 47) { ans107S = warnings107S_2; }
                                                else if (data[2] == 48) { ans107S = warnings107S_3; }
                                                else if (data[2] == 59) { ans107S = messages107S; }
                                                else if (data[2] == 45) { ans107S = messages107S_1; }
                                                else if (data[2] == 58) { ans107S = messages107S_2; }
                                                else if (data[2] == 201) { ans107S = corrections; }
                                                else if (data[2] == 202) { ans107S = self_diagnostic; }
                                                else if (data[2] == 203) { ans107S = connections; }
                                                else if (data[2] == 211) { ans107S = journalrelay_control; }
                                                else if (data[2] == 215) { ans107S = journal_current; }
                                                else { ans107S = warnings107S; }
                                                string[] ans305;
                                                // 305 and 306 meters use their own tables for
                                                // objects 18, 46 and 59, and warnings305 for every
                                                // other object.
                                                if (data[2] == 18) { ans305 = errors305; }
                                                else if (data[2] == 46) { ans305 = warnings307_1; }
                                                else if (data[2] == 59) { ans305 = messages305; }
                                                else { ans305 = warnings305; }
                                                string[] ans307;
                                                // 307 models reuse the 305 tables for objects 18 and
                                                // 59; objects not listed fall back to warnings307.
                                                if (data[2] == 18) { ans307 = errors305; }
                                                else if (data[2] == 59) { ans307 = messages305; }
                                                else if (data[2] == 45) { ans307 = messages307_1; }
                                                else if (data[2] == 46) { ans307 = warnings307_1; }
                                                else if (data[2] == 47) { ans307 = warnings307_2; }
                                                else { ans307 = warnings307; }
                                                string[] ans307S;
                                                // For object 48 on 307S models the table depends on
                                                // the cover type. Objects not listed fall back to
                                                // warnings307S.
                                                if (data[2] == 18) { ans307S = errors307S; }
                                                else if (data[2] == 59) { ans307S = messages307S; }
                                                else if (data[2] == 45) { ans307S = messages307_1; }
                                                else if (data[2] == 58) { ans307S = messages307S_2; }
                                                else if (data[2] == 46) { ans307S = warnings307S_1; }
                                                else if (data[2] == 47) { ans307S = warnings307_2; }
                                                else if (data[2] == 48) { ans307S = meterInfo.coverType == CoverType.Cover10m ? warnings307_3_10m : warnings307_3; }
                                                else if (data[2] == 201) { ans307S = corrections; }
                                                else if (data[2] == 202) { ans307S = self_diagnostic; }
                                                else if (data[2] == 203) { ans307S = connections; }
                                                else if (data[2] == 211) { ans307S = journalrelay_control; }
                                                else if (data[2] == 215) { ans307S = journal_current; }
                                                else { ans307S = warnings307S; }

                                                // A model with no case in the switch below keeps
                                                // this empty text in its row.
                                                string eventText = "";
                                                switch (meterInfo.meterModel)
                                                {
                                                    case MeterModel.Teridian104:
                                                    case MeterModel.Teridian105:
                                                    case MeterModel.Milandr104:
                                                    case MeterModel.Milandr105:
                                                    case MeterModel.Milandr107:
                                                        // 0x8000 >> i binds tighter than &, so bit 15 - i is
                                                        // tested. Example: a flag word of 0x8001 with a
                                                        // 17-entry table adds entries 1 and 16. Entries at
                                                        // index 17 and above can never match, because the
                                                        // mask has shifted to 0.
                                                        for (int i = 0; i < evnts.Length - 1; i++)
                                                        {
                                                            if ((flagWord & 0x8000 >> i) != 0)
                                                            {
                                                                eventText += "; " + evnts[i + 1];
                                                            }
                                                        } //Append tag
                                                        // With no flags set, "OK" or "нет сообщений" is
                                                        // shown. Otherwise the leading separator is removed
                                                        // with Substring(2).
                                                        eventText = eventText == "" ? "OK" : eventText.Substring(2);
                                                        break;
                                                    case MeterModel.Milandr107S:
                                                        for (int i = 0; i < ans107S.Length - 1; i++)
                                                        {
                                                            if ((flagWord & 0x8000 >> i) != 0)
                                                            {
                                                                eventText += "; " + ans107S[i + 1];
                                                            }
                                                        } //Append tag
                                                        // For Milandr107S and the later families, an empty
                                                        // flag word shows нет сообщений in either language
                                                        // setting; only the first family shows OK.
                                                        eventText = eventText == "" ? "нет сообщений" : eventText.Substring(2);
                                                        break;
                                                    case MeterModel.Milandr305_32:
                                                    case MeterModel.Milandr305_12:
                                                    case MeterModel.Milandr305_11:
                                                    case MeterModel.Milandr306_22:
                                                    case MeterModel.Milandr306_12:
                                                    case MeterModel.Milandr306_11:
                                                        for (int i = 0; i < ans305.Length - 1; i++)
                                                        {
                                                            if ((flagWord & 0x8000 >> i) != 0)
                                                            {
                                                                eventText += "; " + ans305[i + 1];
                                                            }
                                                        } //Append tag
                                                        eventText = eventText == "" ? "нет сообщений" : eventText.Substring(2);
                                                        break;
                                                    case MeterModel.Milandr307_42:
                                                    case MeterModel.Milandr307_32:
                                                    case MeterModel.Milandr307_22:
                                                    case MeterModel.Milandr307_21:
                                                    case MeterModel.Milandr307_12:
                                                    case MeterModel.Milandr307_11:
                                                    case MeterModel.Milandr307_42_bidir:
                                                    case MeterModel.Milandr307_32_bidir:
                                                    case MeterModel.Milandr307_22_bidir:
                                                    case MeterModel.Milandr307_21_bidir:
                                                    case MeterModel.Milandr307_12_bidir:
                                                    case MeterModel.Milandr307_11_bidir:
                                                    case MeterModel.Milandr307_62:
                                                    case MeterModel.Milandr307_52:
                                                    case MeterModel.Milandr307_52_bidir:
                                                        // All unidirectional 307 models and the bidir models
                                                        // without S share the ans307 tables; the three S
                                                        // bidir models use ans307S below.
                                                        for (int i = 0; i < ans307.Length - 1; i++)
                                                        {
                                                            if ((flagWord & 0x8000 >> i) != 0)
                                                            {
                                                                eventText += "; " + ans307[i + 1];
                                                            }
                                                        } //Append tag
                                                        eventText = eventText == "" ? "нет сообщений" : eventText.Substring(2);
                                                        break;
                                                    case MeterModel.Milandr307S_11_bidir:
                                                    case MeterModel.Milandr307S_12_bidir:
                                                    case MeterModel.Milandr307S_52_bidir:
                                                        for (int i = 0; i < ans307S.Length - 1; i++)
                                                        {
                                                            if ((flagWord & 0x8000 >> i) != 0)
                                                            {
                                                                // This family joins texts with a comma instead of a
                                                                // semicolon. The separator is still two characters
                                                                // long, so Substring(2) removes it.
                                                                eventText += ", " + ans307S[i + 1];
                                                            }
                                                        } //Append tag
                                                        eventText = eventText == "" ? "нет сообщений" : eventText.Substring(2);
                                                        break;
                                                }
                                                // Each row holds the label, the timestamp, the
                                                // 16-character bit string and the event text.
                                                events.Rows.Add(recordLabel, dt_time, Bits, eventText);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            LogAppendRtf((english_language ?
                                                "Exception: "
                                                    :
                                                "Исключение: "
                                                ) + e.Message);
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region Responsecase17+
                            // Energy snapshot records for commands 12 and 19. The payload length
                            // depends on the model family. The date occupies offsets 4..9 and the
                            // BCD totals start at offset 10, with a stride of 36 bytes between
                            // energy types: 10, 46, 82, 118.
                            if (data[1] == 12 || data[1] == 19)   //for Entata PRofile cases
                            {
                                // The length is six date bytes followed by a fixed number of value
                                // bytes for each model family.
                                int data3Count = 0;
                                switch (meterInfo.meterModel)
                                {
                                    case MeterModel.Teridian104:
                                    case MeterModel.Teridian105:
                                    case MeterModel.Milandr104:
                                        // 26 and 46 are 6 + 20 and 6 + 2 × 20: one or two 20-byte
                                        // groups, with values read at offsets 10 and 30.
                                        data3Count = 26;
                                        break;
                                    case MeterModel.Milandr105:
                                    case MeterModel.Milandr107:
                                    case MeterModel.Milandr107S:
                                        data3Count = 46;
                                        break;
                                    case MeterModel.Milandr305_32:
                                    case MeterModel.Milandr305_12:
                                    case MeterModel.Milandr305_11:
                                    case MeterModel.Milandr306_22:
                                    case MeterModel.Milandr306_12:
                                    case MeterModel.Milandr306_11:
                                    case MeterModel.Milandr307_42:
                                    case MeterModel.Milandr307_32:
                                    case MeterModel.Milandr307_22:
                                    case MeterModel.Milandr307_21:
                                    case MeterModel.Milandr307_12:
                                    case MeterModel.Milandr307_11:
                                    case MeterModel.Milandr307_62:
                                    case MeterModel.Milandr307_52:
                                        // 78 and 150 are 6 + 2 × 36 and 6 + 4 × 36, which matches
                                        // the value offsets 10, 46, 82 and 118 used below.
                                        data3Count = 78;
                                        break;
                                    case MeterModel.Milandr307_42_bidir:
                                    case MeterModel.Milandr307_32_bidir:
                                    case MeterModel.Milandr307_22_bidir:
                                    case MeterModel.Milandr307_21_bidir:
                                    case MeterModel.Milandr307_12_bidir:
                                    case MeterModel.Milandr307_11_bidir:
                                    case MeterModel.Milandr307S_11_bidir:
                                    case MeterModel.Milandr307S_12_bidir:
                                    case MeterModel.Milandr307_52_bidir:
                                    case MeterModel.Milandr307S_52_bidir:
                                        data3Count = 150;
                                        break;
                                    default:
                                        data3Count = 26;
                                        break;
                                }
                                // A record with a wrong object, payload length or buffer length is
                                // ignored without a log line.
                                if (data[2] < MtrObjects.Length &&
                                    data[3] == data3Count &&
                                    data.Length == data[3] + 6)
                                {

                                    if (queue.Count > 0)
                                    {
                                        // Only the lists 66, 67, 17 and 200 produce rows; any
                                        // other object with a valid length is ignored.
                                        if (data[2] == 66 || data[2] == 67 ||
                                            data[2] == 17 || data[2] == 200)//PwrTresh
                                        {
                                            try
                                            {
                                                int count_index;
                                                // As elsewhere, the index column comes from the
                                                // queued request, not from the reply.
                                                count_index = BitConverter.ToUInt16(queue.Peek(), meterInfo.addressType == AddressType.OneByte ? 3 : 6);
                                                DateTime dt_time;

                                                try
                                                {
                                                    // The date has the same byte order as a journal
                                                    // record, with seconds at 4 up to the year at 9.
                                                    dt_time = new DateTime(2000 + data[9], data[8], data[7],
                                                        data[6], data[5], data[4], DateTimeKind.Local);
                                                }
                                                catch (Exception)
                                                {
                                                    dt_time = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Local);
                                                }
                                                double accum1;
                                                double accum2;
                                                double accum3;
                                                double accum4;
                                                switch (meterInfo.meterModel)
                                                {
                                                    case MeterModel.Teridian104:
                                                    case MeterModel.Teridian105:
                                                    case MeterModel.Milandr104:
                                                        // Teridian and Milandr104 rows have one BCD value
                                                        // with 2 decimal places.
                                                        accum1 = Bcd4ToDouble(new byte[] { data[10], data[11], data[12], data[13] }, 2);
                                                        // The row has three columns: requested index,
                                                        // timestamp and the single value.
                                                        entafile.Rows.Add(count_index, dt_time, accum1);//133
                                                        break;
                                                    case MeterModel.Milandr105:
                                                    case MeterModel.Milandr107:
                                                    case MeterModel.Milandr107S:
                                                        accum1 = Bcd4ToDouble(new byte[] { data[10], data[11], data[12], data[13] }, 2);
                                                        // The second value is 20 bytes after the first, at
                                                        // offset 30.
                                                        accum2 = Bcd4ToDouble(new byte[] { data[30], data[31], data[32], data[33] }, 2);
                                                        entafile.Rows.Add(count_index, dt_time, accum1, accum2);//153
                                                        break;
                                                    case MeterModel.Milandr305_32:
                                                    case MeterModel.Milandr306_22:
                                                    case MeterModel.Milandr307_42:
                                                    case MeterModel.Milandr307_32:
                                                    case MeterModel.Milandr307_62:
                                                    case MeterModel.Milandr307_52:
                                                        accum1 = Bcd4ToDouble(new byte[] { data[10], data[11], data[12], data[13] }, 2);
                                                        accum2 = Bcd4ToDouble(new byte[] { data[46], data[47], data[48], data[49] }, 2);
                                                        entafile.Rows.Add(count_index, dt_time, accum1, accum2);//189
                                                        break;
                                                    case MeterModel.Milandr305_12:
                                                    case MeterModel.Milandr305_11:
                                                    case MeterModel.Milandr306_12:
                                                    case MeterModel.Milandr306_11:
                                                    case MeterModel.Milandr307_22:
                                                    case MeterModel.Milandr307_21:
                                                    case MeterModel.Milandr307_12:
                                                    case MeterModel.Milandr307_11:
                                                        // Same offsets as the case above, with 3 decimal
                                                        // places.
                                                        accum1 = Bcd4ToDouble(new byte[] { data[10], data[11], data[12], data[13] }, 3);
                                                        accum2 = Bcd4ToDouble(new byte[] { data[46], data[47], data[48], data[49] }, 3);
                                                        entafile.Rows.Add(count_index, dt_time, accum1, accum2);//189
                                                        break;
                                                    case MeterModel.Milandr307_42_bidir:
                                                    case MeterModel.Milandr307_32_bidir:
                                                    case MeterModel.Milandr307_52_bidir:
                                                    case MeterModel.Milandr307S_52_bidir:
                                                        accum1 = Bcd4ToDouble(new byte[] { data[10], data[11], data[12], data[13] }, 2);
                                                        accum3 = Bcd4ToDouble(new byte[] { data[46], data[47], data[48], data[49] }, 2);
                                                        accum2 = Bcd4ToDouble(new byte[] { data[82], data[83], data[84], data[85] }, 2);
                                                        accum4 = Bcd4ToDouble(new byte[] { data[118], data[119], data[120], data[121] }, 2);
                                                        // The column order is intentional: the value at
                                                        // offset 46 (accum3) comes before the value at
                                                        // offset 82 (accum2).
                                                        entafile.Rows.Add(count_index, dt_time, accum1, accum3, accum2, accum4);//225
                                                        break;
                                                    case MeterModel.Milandr307_22_bidir:
                                                    case MeterModel.Milandr307_21_bidir:
                                                    case MeterModel.Milandr307_12_bidir:
                                                    case MeterModel.Milandr307_11_bidir:
                                                    case MeterModel.Milandr307S_11_bidir:
                                                    case MeterModel.Milandr307S_12_bidir:
                                                        // Same column order as the 2-decimal bidir case,
                                                        // with 3 decimal places.
                                                        accum1 = Bcd4ToDouble(new byte[] { data[10], data[11], data[12], data[13] }, 3);
                                                        accum3 = Bcd4ToDouble(new byte[] { data[46], data[47], data[48], data[49] }, 3);
                                                        accum2 = Bcd4ToDouble(new byte[] { data[82], data[83], data[84], data[85] }, 3);
                                                        accum4 = Bcd4ToDouble(new byte[] { data[118], data[119], data[120], data[121] }, 3);
                                                        entafile.Rows.Add(count_index, dt_time, accum1, accum3, accum2, accum4);//225
                                                        break;
                                                }


                                            }
                                            catch (Exception ee)
                                            {
                                                LogAppendRtf((english_language ?
                                                    "Exception: "
                                                        :
                                                    "Исключение: ") + ee.Message);
                                            }
                                        }
                                    }
                                }
                            }

                            #endregion
                            #region Responsecase20
                            // Street-light part of command 18; the maximum-power branch above
                            // handles object 52 with the same command byte.
                            if (data[1] == 18) //"Расписание уличного освещения: записать/считать"
                            {
                                // Street-light schedule reply. data[4] is the month block number
                                // and must equal the one requested. The block is copied into the
                                // local schedule array for the selected pulse output at block *
                                // 124. For example, block 2 starts at byte 248.
                                if (data[2] < MtrObjects.Length &&
                                    data[3] == st_light_object_schedule_size &&
                                    data.Length == data[3] + 6)
                                {
                                    // A queued request is required because the block number in the
                                    // reply is checked against it.
                                    if (queue.Count > 0)
                                    {
                                        if (data[2] == 54 || data[2] == 55)
                                        {
                                            // A reply whose block byte differs from the block that
                                            // was requested is ignored.
                                            if (data[4] == (meterInfo.addressType == AddressType.OneByte ? queue.Peek()[3] : queue.Peek()[6]))
                                            {
                                                try
                                                {
                                                    int _startAddr = data[4] * 124;
                                                    // n_data takes the whole payload after the block
                                                    // byte, st_light_object_schedule_size bytes starting
                                                    // at offset 5, while the per-output array takes only
                                                    // 124 bytes of it.
                                                    byte[] n_data = new byte[st_light_object_schedule_size];
                                                    Array.Copy(data, 5, n_data, 0, st_light_object_schedule_size);
                                                    // The target follows the pulse-output combo, not
                                                    // data[2]: index 0 fills st_light_A and object 54,
                                                    // any other index fills st_light_R and object 55.
                                                    if (cboStreetLightsPulseOutput.SelectedIndex == 0)
                                                    {
                                                        // Each block fills its 124-byte slot in the output's
                                                        // array, which holds all blocks read so far.
                                                        Array.Copy(data, 5, st_light_A, _startAddr, 124);
                                                        // The object value holds only the latest block, not
                                                        // the whole schedule kept in the array.
                                                        MtrObjects[54].Value = n_data;
                                                    }
                                                    else
                                                    {
                                                        Array.Copy(data, 5, st_light_R, _startAddr, 124);
                                                        MtrObjects[55].Value = n_data;
                                                    }
                                                    // The grid is redrawn for the selected month and
                                                    // output after each block arrives.
                                                    gridTableStreetLights_Show(cboMonthStreetLights.SelectedIndex, cboStreetLightsPulseOutput.SelectedIndex);
                                                }
                                                catch (Exception e)
                                                {
                                                    LogAppendRtf((english_language ?
                                                        "Exception: "
                                                            :
                                                        "Исключение: ") + e.Message);
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            #endregion
                            #region Responsecase21
                            // Command 17 carries live measurements for objects 9 and 13.
                            if (data[1] == 17)  //Diag 3phase + 1phase
                            {
                                // Live diagnostics. The model generation and the S flag select the
                                // expected payload length and therefore the field layout.
                                if (data[2] == 9 || data[2] == 13)
                                {
                                    int expectedLength = 0;
                                    // Generation M2009, or M2019 without S, uses lengths 109 and
                                    // 188; M2019 with S uses 108 and 192. Any other generation
                                    // leaves the frame unused.
                                    if (meterInfo.generation == MeterGeneration.M2009 ||
                                        (meterInfo.generation == MeterGeneration.M2019 && !meterInfo.S)) //100
                                    {
                                        // A meter type that is neither single-phase nor
                                        // three-phase leaves expectedLength at 0.
                                        if (meterInfo.meterType == MeterType.SinglePhase)
                                        {
                                            expectedLength = diagLength1Phase;
                                        }
                                        if (meterInfo.meterType == MeterType.ThreePhase)
                                        {
                                            expectedLength = diagLength3Phase;
                                        }
                                        // Both the payload length and the total buffer length must
                                        // match; otherwise the frame is ignored without a message.
                                        if (data[3] == expectedLength && data.Length == data[3] + 6)
                                        {
                                            // Three-phase layout. Per-phase P, Q and S are signed
                                            // 32-bit values from offset 94 on, and the sums are
                                            // computed here. Voltages are unsigned 24-bit values
                                            // at 76, 79 and 82. Currents are signed 24-bit values
                                            // at 85, 88 and 91. Angles and frequency are signed
                                            // 16-bit values at 182..187, or at 186..191 for S
                                            // meters.
                                            if (expectedLength == diagLength3Phase)
                                            {
                                                // arr is a 4-byte scratch buffer refilled for each
                                                // field.
                                                byte[] arr = new byte[4];
                                                Array.Copy(data, 94, arr, 0, 4);
                                                int rtPa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 98, arr, 0, 4);
                                                int rtPb = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 102, arr, 0, 4);
                                                int rtPc = BitConverter.ToInt32(arr, 0);

                                                // The totals are computed here from the three phases
                                                // rather than read from the frame.
                                                int rtPs = rtPa + rtPb + rtPc;

                                                Array.Copy(data, 106, arr, 0, 4);
                                                int rtQa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 110, arr, 0, 4);
                                                int rtQb = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 114, arr, 0, 4);
                                                int rtQc = BitConverter.ToInt32(arr, 0);
                                                int rtQs = rtQa + rtQb + rtQc;

                                                Array.Copy(data, 118, arr, 0, 4);
                                                int rtSa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 122, arr, 0, 4);
                                                int rtSb = BitConverter.ToInt32(arr, 0);
                                                Array.Copy(data, 126, arr, 0, 4);
                                                int rtSc = BitConverter.ToInt32(arr, 0);

                                                int rtSs = rtSa + rtSb + rtSc;

                                                // Voltages are three bytes with a zero top byte, so
                                                // they are never negative: 0 to 16777215.
                                                Array.Copy(data, 76, arr, 0, 3);
                                                arr[3] = 0;
                                                int rtVa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 79, arr, 0, 3);
                                                arr[3] = 0;
                                                int rtVb = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 82, arr, 0, 3);
                                                arr[3] = 0;
                                                int rtVc = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 85, arr, 0, 3);
                                                // Sign-extends a 24-bit value. If bit 23 is set, the
                                                // top byte is filled with 0xFF. For example, FF FF
                                                // FF becomes -1.
                                                arr[3] = (arr[2] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;//85
                                                // Example: the smallest value, bytes 0x00 0x00 0x80,
                                                // gets a top byte of 0xFF and becomes -8388608.
                                                int rtIa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 88, arr, 0, 3);
                                                arr[3] = (arr[2] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;//88
                                                int rtIb = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 91, arr, 0, 3);
                                                arr[3] = (arr[2] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;//91
                                                int rtIc = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 182, arr, 0, 2);
                                                // Sign-extends a 16-bit value to 32 bits the same
                                                // way.
                                                arr[2] = arr[3] = (arr[1] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;
                                                // Example: bytes 0xFF 0xFF at 182 and 183 give -1,
                                                // and 0x10 0x00 give 16.
                                                int rtPHIab = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 184, arr, 0, 2);
                                                arr[2] = arr[3] = (arr[1] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;
                                                int rtPHIac = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 186, arr, 0, 2);
                                                arr[2] = arr[3] = (arr[1] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;
                                                int rtFs = BitConverter.ToInt32(arr, 0);

                                                // All 21 values, including the three computed
                                                // totals, go to the diagram object in one call.
                                                diagrams.set_data_diagram_three_phase(rtPa, rtPb, rtPc, rtPs, rtQa, rtQb, rtQc,
                                                    rtQs, rtSa, rtSb, rtSc, rtSs, rtVa, rtVb, rtVc, rtIa, rtIb, rtIc, rtPHIab, rtPHIac, rtFs);
                                            }
                                            else if (expectedLength == diagLength1Phase)
                                            {
                                                byte[] arr = new byte[4];
                                                // Single-phase layout, shared by meters with and
                                                // without S: P, Q and S as signed 32-bit values at
                                                // 51, 55 and 59, voltage as unsigned 24-bit at 63
                                                // and current as signed 24-bit at 66.
                                                Array.Copy(data, 51, arr, 0, 4);
                                                int rtP = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 55, arr, 0, 4);
                                                int rtQ = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 59, arr, 0, 4);
                                                int rtS = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 63, arr, 0, 3);
                                                arr[3] = 0;
                                                int rtV = BitConverter.ToInt32(arr, 0);//рабочий формат массива байт = [0 0xBB][1 0xAA][2 0xXX][3 0x00] <= [0 0xAA][1 0xBB][2 0xXX]

                                                Array.Copy(data, 66, arr, 0, 3);
                                                arr[3] = (arr[2] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;
                                                // The current is sign-extended like the three-phase
                                                // currents, while the voltage above is always
                                                // zero-extended.
                                                int rtI = BitConverter.ToInt32(arr, 0);

                                                diagrams.set_data_diagram_single_phase(rtP, rtQ, rtS, rtV, rtI);
                                            }
                                            else
                                            {
                                                // This box appears only when expectedLength stayed 0
                                                // and an empty payload in a 6-byte buffer arrived.
                                                MessageBox.Show(english_language ?
                                                    "Invalid data bytes count for collection"
                                                        :
                                                    "Неверное число байт данных коллекции", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }

                                        }
                                    }
                                    else if (meterInfo.generation == MeterGeneration.M2019 && meterInfo.S) //100
                                    {
                                        if (meterInfo.meterType == MeterType.SinglePhase)
                                        {
                                            expectedLength = diagLength1PhaseS;
                                        }
                                        else
                                        {
                                            expectedLength = diagLength3PhaseS;
                                        }

                                        // Same double length check as in the branch without S.
                                        if (data[3] == expectedLength && data.Length == data[3] + 6)
                                        {
                                            if (expectedLength == diagLength3PhaseS)
                                            {
                                                // The S three-phase layout matches the layout
                                                // without S up to offset 129; only the angles and
                                                // the frequency move 4 bytes later, to 186, 188 and
                                                // 190.
                                                byte[] arr = new byte[4];
                                                Array.Copy(data, 94, arr, 0, 4);
                                                int rtPa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 98, arr, 0, 4);
                                                int rtPb = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 102, arr, 0, 4);
                                                int rtPc = BitConverter.ToInt32(arr, 0);

                                                int rtPs = rtPa + rtPb + rtPc;

                                                Array.Copy(data, 106, arr, 0, 4);
                                                int rtQa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 110, arr, 0, 4);
                                                int rtQb = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 114, arr, 0, 4);
                                                int rtQc = BitConverter.ToInt32(arr, 0);
                                                int rtQs = rtQa + rtQb + rtQc;

                                                Array.Copy(data, 118, arr, 0, 4);
                                                int rtSa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 122, arr, 0, 4);
                                                int rtSb = BitConverter.ToInt32(arr, 0);
                                                Array.Copy(data, 126, arr, 0, 4);
                                                int rtSc = BitConverter.ToInt32(arr, 0);

                                                int rtSs = rtSa + rtSb + rtSc;

                                                Array.Copy(data, 76, arr, 0, 3);
                                                arr[3] = 0;
                                                int rtVa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 79, arr, 0, 3);
                                                arr[3] = 0;
                                                int rtVb = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 82, arr, 0, 3);
                                                arr[3] = 0;
                                                int rtVc = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 85, arr, 0, 3);
                                                arr[3] = (arr[2] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;//85
                                                int rtIa = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 88, arr, 0, 3);
                                                arr[3] = (arr[2] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;//88
                                                int rtIb = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 91, arr, 0, 3);
                                                arr[3] = (arr[2] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;//91
                                                int rtIc = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 186, arr, 0, 2);
                                                arr[2] = arr[3] = (arr[1] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;
                                                int rtPHIab = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 188, arr, 0, 2);
                                                arr[2] = arr[3] = (arr[1] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;
                                                int rtPHIac = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 190, arr, 0, 2);
                                                arr[2] = arr[3] = (arr[1] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;
                                                int rtFs = BitConverter.ToInt32(arr, 0);

                                                diagrams.set_data_diagram_three_phase(rtPa, rtPb, rtPc, rtPs, rtQa, rtQb, rtQc,
                                                    rtQs, rtSa, rtSb, rtSc, rtSs, rtVa, rtVb, rtVc, rtIa, rtIb, rtIc, rtPHIab, rtPHIac, rtFs);
                                            }
                                            else if (expectedLength == diagLength1PhaseS)
                                            {
                                                // Same single-phase offsets as without S.
                                                byte[] arr = new byte[4];
                                                Array.Copy(data, 51, arr, 0, 4);
                                                int rtP = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 55, arr, 0, 4);
                                                int rtQ = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 59, arr, 0, 4);
                                                int rtS = BitConverter.ToInt32(arr, 0);

                                                Array.Copy(data, 63, arr, 0, 3);
                                                arr[3] = 0;
                                                int rtV = BitConverter.ToInt32(arr, 0);//рабочий формат массива байт = [0 0xBB][1 0xAA][2 0xXX][3 0x00] <= [0 0xAA][1 0xBB][2 0xXX]

                                                Array.Copy(data, 66, arr, 0, 3);
                                                arr[3] = (arr[2] & 0x80) == 0 ? (byte)0x00 : (byte)0xFF;
                                                int rtI = BitConverter.ToInt32(arr, 0);

                                                diagrams.set_data_diagram_single_phase(rtP, rtQ, rtS, rtV, rtI);
                                            }
                                            else
                                            {
                                                MessageBox.Show(english_language ?
                                                    "Invalid data bytes count for collection"
                                                    :
                                                    "Неверное число байт данных коллекции", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            }

                                        }
                                    }

                                }
                            }

                            #endregion
                            #region Responsecase23
                            // Open-session reply for the access level chosen in the combo. A bare
                            // acknowledgement is at most 5 bytes. A longer reply is treated as a
                            // refusal: during a group firmware update the next device is
                            // triggered, otherwise the queue is aborted and the session is marked
                            // closed.
                            if (data[1] == 8 && data[2] == cboSessionAccess.SelectedIndex)
                            {
                                #region OpenSession
                                if (data.Length > 5)
                                {
                                    if (fwUpdateObj.fwUpdateStruct.group_download_active)
                                    {
                                        // The group-update events are raised only when a handler
                                        // is attached; with no handler, nothing further happens
                                        // for this device.
                                        if (FWGroupUpdateDeviceNotAnswer != null) FWGroupUpdateDeviceNotAnswer();
                                        // Returning here skips the completion step, so the session
                                        // request is not dequeued by this frame.
                                        return;
                                    }
                                    else
                                    {
                                        // This abort message is always in Russian, whatever
                                        // english_language says.
                                        AbortQueue("Некорректные данные в ответе счетчика", true, true);
                                        UISessionClosed();
                                        return;
                                    }
                                }
                                else
                                {
                                    if (fwUpdateObj.fwUpdateStruct.group_download_active)
                                    {
                                        // During a group update the session-open event is raised
                                        // and any pending stop request is cleared.
                                        if (FWGroupUpdateSessionOpen != null) FWGroupUpdateSessionOpen();
                                        FWUpdateStopRequest = false;
                                    }

                                    // Math.Min keeps the combo index within range if the reported
                                    // level is higher than the last entry.
                                    string rdStr = cboSessionAccess.Items[Math.Min(data[2], cboSessionAccess.Items.Count - 1)].ToString();
                                    // The chosen level's combo text is shown in lower case after
                                    // the prefix, and the group turns green with Tag set to true.
                                    grpSession.Text = (english_language ? "Session open: " : "Сеанс открыт: ") + rdStr.ToLower();
                                    grpSession.ForeColor = Color.Green;
                                    grpSession.Tag = true;
                                    buttonsFWUpdateEnable();
                                }
                                #endregion
                            }

                            // A close-session reply, or a close error (0x88), marks the session as
                            // closed.
                            if (data[1] == 9 || data[1] == 0x88)
                            {
                                // 0x88 is command 8 with bit 7 set, the error echo of an
                                // open-session request, so it also marks the session closed, after
                                // any error handling above.
                                UISessionClosed();
                            }
                            #endregion
                            // Bootloader replies carry the firmware-update method number in
                            // data[2].
                            if (data[1] == (byte)RequestTypeCode.bootloaderCommand)//FW Update answer
                            {
                                try
                                {
                                    // Firmware-update reply. It is parsed only when the method is
                                    // known and the payload length equals the length expected for
                                    // that method. A length of 0 aborts the queue.
                                    if (data[2] < Enum.GetNames(typeof(FirmwareUpdate.FWMethodsEnum)).Length &&
                                    data.Length == data[3] + 6)
                                    {
                                        // arr is sized from data[3] before the checks; a zero
                                        // length gives an empty array that is never parsed.
                                        byte[] arr = new byte[data[3]];
                                        // The expected length for each method comes from
                                        // fwUpdateObj.FWMethodsDataNumber, indexed by the method
                                        // number.
                                        if ((data[3] > 0) && (data[3] == fwUpdateObj.FWMethodsDataNumber[data[2]]))
                                        {
                                            // FWUpdateAnswerParsing receives exactly the payload,
                                            // data[3] bytes starting at offset 4.
                                            Array.Copy(data, 4, arr, 0, arr.Length);
                                            FWUpdateAnswerParsing((FirmwareUpdate.FWMethodsEnum)data[2], arr);
                                        }
                                        else
                                        {
                                            AbortQueue("Некорректные данные в ответе счетчика", true, true);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception from parsing is shown in a box instead of
                                    // propagating, and the frame then continues to the steps
                                    // below.
                                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }

                            // During dialling or hang-up, the frame is modem text. Connect or
                            // disconnect status is taken from the usual result strings. NO
                            // CARRIER, BUSY or ERROR ends the attempt and clears the queue.
                            if (gsm_connection_running || gsm_disconnection_running)
                            {
                                // answer is kept in a field because the dialling and hang-up steps
                                // below read it after this block.
                                answer = Encoding.UTF8.GetString(data);

                                // A CONNECT while dialling ends the connection phase and sets
                                // drop_Command. Because gsm_connection_running becomes false, the
                                // dialling steps below are skipped for this frame.
                                if (gsm_command.ATD == gsm_current_command && answer.Contains("CONNECT"))
                                {
                                    gsm_connection_active = true; //connected
                                    gsm_connection_running = false;
                                    gsm_disconnection_running = false;
                                    drop_Command = true; // ATD, на которую пришёл CONNECT, снимается с очереди
                                }
                                // RELEASED during a hang-up marks the link down;
                                // gsm_disconnection_running is left for the ATH0 step below to
                                // clear.
                                if (gsm_command.ATH0 == gsm_current_command && answer.Contains("RELEASED"))
                                {
                                    gsm_connection_active = false; //disconnected
                                    gsm_connection_running = false;
                                }
                                // Contains compares case-sensitively, so only upper-case results
                                // match; any of the three strings anywhere in the text counts.
                                if (answer.Contains("NO CARRIER")
                                    || answer.Contains("BUSY")
                                    || answer.Contains("ERROR"))
                                {
                                    gsm_connection_active = false; //disconnected
                                    gsm_connection_running = false;
                                    gsm_disconnection_running = false;
                                    // The queue is emptied and retrans reset before the box, so
                                    // nothing is sent while it is shown.
                                    queue.Clear();
                                    drop_Command = true;
                                    retrans = 0;
                                    // This message is always in Russian, whatever english_language
                                    // says.
                                    MessageBox.Show("Не удалось подключиться к прибору учета по GSM-соединению. ПУ отвечает: " + answer,
                                        "Подключение по GSM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                // The form is told whether the link is up, and the session group
                                // receives true only when no dialling is running.
                                frm_handled_gsm(gsm_connection_active);
                                grpSession_ChangeStatus(!gsm_connection_running);
                            }

                            // Dialling moves one step per OK. The queued AT command is matched by
                            // its first bytes, then removed, and gsm_current_command moves to the
                            // next step: ATE0 → AT → dial mode → CBST (skipped when the init text
                            // is " , ,") → ATD. Each branch returns, so meter handling below does
                            // not run on modem text.
                            if (gsm_connection_running && queue.Count != 0)
                            {
                                // Each step compares only the first bytes of the queued frame with
                                // the matching command array. Without OK the branch still returns,
                                // so the request stays queued and the meter handling below is
                                // skipped.
                                if (queue.Peek()[0] == cmd_AT[0] &&
                                    queue.Peek()[1] == cmd_AT[1] &&
                                    queue.Peek()[2] == cmd_AT[2])
                                {
                                    if (answer.Contains("OK"))
                                    {
                                        // Every step repeats the same sequence: dequeue, clear
                                        // drop_Command, reset retrans, refresh the caption, then
                                        // select the next command.
                                        queue.Dequeue();
                                        drop_Command = false;
                                        retrans = 0;
                                        SetCaption();
                                        // After AT, the dial-mode command is next.
                                        gsm_current_command = gsm_command.ATDIALMODE;
                                    }
                                    return;
                                }

                                if (queue.Peek()[0] == cmd_ATE0[0] &&
                                    queue.Peek()[1] == cmd_ATE0[1] &&
                                    queue.Peek()[2] == cmd_ATE0[2] &&
                                    queue.Peek()[3] == cmd_ATE0[3] &&
                                    queue.Peek()[4] == cmd_ATE0[4])
                                {
                                    if (answer.Contains("OK"))
                                    {
                                        queue.Dequeue();
                                        drop_Command = false;
                                        retrans = 0;
                                        SetCaption();
                                        // After ATE0, AT is next.
                                        gsm_current_command = gsm_command.AT;
                                    }
                                    return;
                                }

                                if (queue.Peek()[0] == cmd_ATDIALMODE[0] &&
                                    queue.Peek()[1] == cmd_ATDIALMODE[1] &&
                                    queue.Peek()[2] == cmd_ATDIALMODE[2] &&
                                    queue.Peek()[3] == cmd_ATDIALMODE[3] &&
                                    queue.Peek()[4] == cmd_ATDIALMODE[4])
                                {
                                    if (answer.Contains("OK"))
                                    {
                                        queue.Dequeue();
                                        drop_Command = false;
                                        retrans = 0;
                                        SetCaption();
                                        // The CBST step is skipped only when the init text is
                                        // exactly " , ,"; any other text, including an empty one,
                                        // sends it.
                                        if (txtGSMModemInit.Text == " , ,")
                                        {
                                            gsm_current_command = gsm_command.ATD;
                                        }
                                        else
                                        {
                                            gsm_current_command = gsm_command.CBST;
                                        }
                                    }
                                    return;
                                }

                                if (queue.Peek()[0] == cmd_CBST[0] &&
                                    queue.Peek()[1] == cmd_CBST[1] &&
                                    queue.Peek()[2] == cmd_CBST[2] &&
                                    queue.Peek()[3] == cmd_CBST[3] &&
                                    queue.Peek()[4] == cmd_CBST[4] &&
                                    queue.Peek()[5] == cmd_CBST[5] &&
                                    queue.Peek()[6] == cmd_CBST[6] &&
                                    queue.Peek()[7] == cmd_CBST[7])
                                {
                                    if (answer.Contains("OK"))
                                    {
                                        queue.Dequeue();
                                        drop_Command = false;
                                        retrans = 0;
                                        SetCaption();
                                        // After CBST, the dial command is next.
                                        gsm_current_command = gsm_command.ATD;
                                    }
                                    return;
                                }

                                // CONNECT
                                if (queue.Peek()[0] == cmd_ATD[0] &&
                                    queue.Peek()[1] == cmd_ATD[1] &&
                                    queue.Peek()[2] == cmd_ATD[2])
                                {
                                    // DIALING, RINGING or OK all count as acceptance of the dial
                                    // command; the final CONNECT is handled by the status block
                                    // above.
                                    if (answer.Contains("DIALING") ||
                                        answer.Contains("RINGING") ||
                                        answer.Contains("OK"))
                                    {
                                        queue.Dequeue();
                                        // After the dial command is accepted, the send interval is
                                        // raised to 5000 ms to give the connection time to come
                                        // up.
                                        timerSend.Interval = 5000;
                                        drop_Command = false;
                                        retrans = 0;
                                        SetCaption();
                                        // The step stays at ATD so that the status block above
                                        // recognises a later CONNECT.
                                        gsm_current_command = gsm_command.ATD;
                                    }
                                    return;
                                }
                            }

                            // Hang-up runs two steps: cmd_PPP first, then ATH0.
                            if (gsm_disconnection_running && queue.Count != 0)
                            {
                                if (queue.Peek()[0] == cmd_PPP[0] &&
                                    queue.Peek()[1] == cmd_PPP[1] &&
                                    queue.Peek()[2] == cmd_PPP[2])
                                {
                                    if (answer.Contains("OK"))
                                    {
                                        queue.Dequeue();
                                        drop_Command = false;
                                        retrans = 0;
                                        SetCaption();
                                        gsm_current_command = gsm_command.ATH0;
                                    }
                                    return;
                                }

                                if (queue.Peek()[0] == cmd_ATH0[0] &&
                                    queue.Peek()[1] == cmd_ATH0[1] &&
                                    queue.Peek()[2] == cmd_ATH0[2])
                                {
                                    if (answer.Contains("RELEASED") ||
                                        answer.Contains("OK"))
                                    {
                                        // Either RELEASED or OK ends the hang-up, and the step
                                        // returns to AT for the next dial.
                                        gsm_disconnection_running = false;
                                        queue.Dequeue();
                                        drop_Command = false;
                                        retrans = 0;
                                        SetCaption();
                                        gsm_current_command = gsm_command.AT;
                                    }
                                    return;
                                }
                            }

                            // Normal completion. The reply's command byte, and usually its object
                            // byte, must match the head of the queue before it is removed.
                            // Close-session replies (command 9) with object 0..2 are accepted
                            // whatever the requested object was.
                            if (queue.Count > 0 &&
                                retrans > 0 &&
                                data[1] == queue.Peek()[1 + (int)meterInfo.addressType * 3]) //из-за WDT и gsm "if" переехал сюда
                            {
                                // The object byte must match too, except for close-session replies
                                // with object 0, 1 or 2, which complete the head close request
                                // whatever object it named.
                                if (data[2] == queue.Peek()[2 + (int)meterInfo.addressType * 3] ||
                                    (data[1] == 0x09 && (data[2] >= 0 && data[2] <= 2)))
                                {
                                    // For firmware block writes (21/8), bytes 9 and 10 must also
                                    // match the block number in the request. A reply for another
                                    // block leaves the request queued for resending.
                                    if (data[1] == (byte)RequestTypeCode.bootloaderCommand && data[2] == (byte)FirmwareUpdate.FWMethodsEnum.SetFWUpdateBinaryData)
                                    {
                                        // Reply bytes 9 and 10 are compared with request bytes 8
                                        // and 9, shifted by the address type. The early return
                                        // leaves drop_Command and retrans untouched.
                                        if (data[9] != queue.Peek()[8 + (int)meterInfo.addressType * 3]
                                            || data[10] != queue.Peek()[9 + (int)meterInfo.addressType * 3]
                                        ) return;
                                    }

                                    // This is the only place where the answered request is removed
                                    // after a normal reply.
                                    queue.Dequeue();
                                    // Each completed request during a firmware action advances the
                                    // progress bar by one.
                                    if (fwUpdateObj.action != FirmwareUpdate.FWAction.NoAction) fwUpdateObj.AddProgressBarValue(1);
                                    drop_Command = false;
                                    // With retrans at 0, the next frame cannot complete anything
                                    // until the sending code raises it again.
                                    retrans = 0;
                                    SetCaption();

                                    // Once the queue is empty, firmware-update state is reset and
                                    // the timers go back to idle polling.
                                    if (queue.Count == 0)// очередь данных пустая
                                    {
                                        // With the queue empty, the firmware action is reset and
                                        // the timers return to idle polling. timerSend is stopped
                                        // after StartTimers, so it stays stopped whatever
                                        // StartTimers did to it.
                                        fwUpdateObj.action = FirmwareUpdate.FWAction.NoAction;
                                        StartTimers(false, true);
                                        timerSend.Stop();
                                        FWUpdateStopRequest = false;
                                        FWUpdateIsActive(false);
                                        buttonsFWUpdateEnable();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
