/*
 * Drives firmware work through the meter's bootloader, for one device or for a list of devices one
 * after another. A group run starts at btnFWUpdateGroup_Click: FWGroupUpdateNextDevice picks the
 * next ticked row, fw_group_update_begin connects and opens a session, and the session-open event
 * makes FWGroupUpdateDeviceJob queue the first bootloader request. Each bootloader answer goes to
 * FWUpdateAnswerParsing, which uses fwUpdateObj.action to queue the next frame until a report or
 * FWUpdateStop ends the action. The send queue, fwUpdateStruct, FWUpdateStopRequest and the button
 * Tags are shared by these steps and by the button-enable logic.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace MeterTool
{
    // Модель счётчика и обновление ПО
    public partial class FrmMain
    {
        /// <summary>
        /// Переход к следующему отмеченному устройству группового обновления; без него (или по
        /// запросу остановки) групповое обновление завершается.
        /// </summary>
        private void FWGroupUpdateNextDevice()
        {
            // При подключении по TCP закрытие порта таймер не останавливает.
            timerClosePort.Stop();
            // order_device_number is -1 before the first device, so the scan starts at row 0;
            // otherwise it holds the row just processed.
            int order = fwUpdateObj.fwUpdateStruct.order_device_number;
            if (order >= 0)
            {
                FirmwareUpdate.FWGroupUpdateStruct done = fwUpdateObj.GetGroupFWUpdateListRecord(order);
                // Only a row still InProgress becomes Success; a row already marked Error or
                // Terminated keeps its status.
                if (done.Status == FirmwareUpdate.FWGroupUpdateStatus.InProgress)
                {
                    done.Status = FirmwareUpdate.FWGroupUpdateStatus.Success;
                    fwUpdateObj.GroupFWUpdateList(done);
                }
            }

            // Unticked rows are skipped, and a stop request ends the scan as if no rows were left.
            for (int rIndex = order + 1; rIndex < gridGroupFWUpdate.RowCount && !FWUpdateStopRequest; rIndex++)
            {
                FirmwareUpdate.FWGroupUpdateStruct row = fwUpdateObj.GetGroupFWUpdateListRecord(rIndex);
                if (!row.include)
                    continue;
                // The row is recorded and marked before the work starts, so the grid shows it in
                // progress and FWUpdateStop can find it through order_device_number.
                fwUpdateObj.fwUpdateStruct.order_device_number = row.record_number;
                row.Status = FirmwareUpdate.FWGroupUpdateStatus.InProgress;
                fwUpdateObj.GroupFWUpdateList(row);
                fw_group_update_begin(row);
                // Returns at once; the rest of this device's work continues from answers and
                // events, not from this loop.
                return;
            }

            // With no row left, all group flags are cleared and the button goes back to its start
            // state (Tag 0), ending the group run.
            fwUpdateObj.fwUpdateStruct.group_download_active = false;
            fwUpdateObj.fwUpdateStruct.group_switch_active = false;
            fwUpdateObj.fwUpdateStruct.group_saveAsmanufacture_active = false;
            // The stop request is cleared so that the next group run is not stopped at once.
            FWUpdateStopRequest = false;
            btnFWUpdateGroup.Tag = 0;
            btnFWUpdateGroup.Text = btnFWUpdateGroupText[0];
            buttonsFWUpdateEnable();
            // The RTF codes \b1 and \b0 make the completion line bold in the log.
            LogAppendRtf("\\b1 " + (english_language ? "Group firmware operation completed" : "Групповая операция с ВПО завершена") + "\\b0");
        }

        /// <summary>
        /// Разбор ответа загрузчика (команда 0x15) и следующий шаг текущего действия fwUpdateObj.action.
        /// </summary>
        private void FWUpdateAnswerParsing(FirmwareUpdate.FWMethodsEnum method, byte[] data)
        {
            // action is copied before the switch, so branches that change fwUpdateObj.action still
            // test the value current when the answer arrived.
            FirmwareUpdate.FWAction action = fwUpdateObj.action;
            // Ответ из одного байта состояния: не 0 - код ошибки интерфейса загрузчика.
            if ((method == FirmwareUpdate.FWMethodsEnum.SetAccessEnable || method == FirmwareUpdate.FWMethodsEnum.SetFWParametersUpdated ||
                method == FirmwareUpdate.FWMethodsEnum.SaveFWUpdate || method == FirmwareUpdate.FWMethodsEnum.SetFwAsManufacture) &&
                data[0] != (byte)FirmwareUpdate.FWInterfaceStatusEnum.INTERFACE_SUCCESS)
            {
                FWUpdateStopStatus(data[0]);
                return;
            }
            // For an update, the answers follow this chain: GetFWParametersUpdated,
            // SetAccessEnable, SetFWParametersUpdated, one SetFWUpdateBinaryData per block, then
            // SaveFWUpdate with action UpdateFinish. Each case queues only the next request.
            switch (method)
            {
                case FirmwareUpdate.FWMethodsEnum.GetFWParametersCurrent:
                    FWCurrentChange(data);
                    break;
                case FirmwareUpdate.FWMethodsEnum.GetFWSwitchStatus:
                    FWSwitchStatusChange(data);
                    break;
                case FirmwareUpdate.FWMethodsEnum.GetFWParametersSaved:
                    // Тип запрошенного ВПО берётся из запроса: в ответе пустой ячейки тип 0xFF.
                    switch ((FirmwareUpdate.FWTypeEnum)queue.Peek()[3 + (int)meterInfo.addressType * 3])
                    {
                        case FirmwareUpdate.FWTypeEnum.FWManufacture:
                            FWSavedManufactureChange(data);
                            break;
                        case FirmwareUpdate.FWTypeEnum.FWVellalixModbus:
                            FWSavedModbusChange(data);
                            break;
                        case FirmwareUpdate.FWTypeEnum.FWVellalixDLMS:
                            FWSavedDLMSChange(data);
                            break;
                    }
                    break;
                case FirmwareUpdate.FWMethodsEnum.GetBootLoadParams:
                    FWBootLoaderVersionChange(data);
                    break;
                case FirmwareUpdate.FWMethodsEnum.GetFWParametersUpdated:
                    FWReadUpdateParametersChange(data);
                    if (action == FirmwareUpdate.FWAction.UpdateFWAction)
                    {
                        // A null password (empty, longer than 16 characters or not printable
                        // ASCII) stops the update with an error.
                        byte[] pwd = GetPasswordArray();
                        if (pwd == null)
                        {
                            FWUpdateStop(english_language ? "Incorrect password" : "Некорректный пароль", true);
                            FWUpdateStopRequest = false;
                            return;
                        }
                        // Загрузка того же файла продолжается с первого не сохранённого блока,
                        // иначе память загрузки очищается (признак в последнем байте пароля).
                        FirmwareUpdate.FWReadUpdateParametersStruct saved = fwUpdateObj.fwReadUpdateParametersStruct;
                        // For example, if 40 of 100 blocks of the same file are saved, the next
                        // block sent is 41. If 0 or all 100 are saved, or the file differs, the
                        // update restarts from block 1 with the clear flag set.
                        if (fwUpdateObj.CheckFWContinueUpdateReady() && saved.binary_block_saved > 0 && saved.binary_block_saved < saved.binary_block_count)
                        {
                            fwUpdateObj.action = FirmwareUpdate.FWAction.UpdateFWContinueAction;
                            fwUpdateObj.fwUpdateStruct.binary_block_loaded = saved.binary_block_saved;
                        }
                        else
                        {
                            pwd[pwd.Length - 1] = 1;
                            fwUpdateObj.fwUpdateStruct.binary_block_loaded = 0;
                        }
                        // Marks the single update as active and refreshes the buttons before the
                        // first frame of the chain is queued.
                        FWUpdateIsActive(true);
                        buttonsFWUpdateEnable();
                        queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SetAccessEnable, pwd));
                    }
                    break;
                case FirmwareUpdate.FWMethodsEnum.SetAccessEnable:
                    switch (action)
                    {
                        case FirmwareUpdate.FWAction.SwitchFWAction:
                            // Switching sends the selected index of cboFirmwareType as the target
                            // firmware type.
                            queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SwitchFWType, (byte)cboFirmwareType.SelectedIndex));
                            break;
                        case FirmwareUpdate.FWAction.SaveFWAction:
                            queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SaveFWUpdate));
                            break;
                        case FirmwareUpdate.FWAction.SaveAsManufacture:
                            queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SetFwAsManufacture));
                            break;
                        case FirmwareUpdate.FWAction.UpdateFWAction:
                            FirmwareUpdate.FWUpdateParametersStruct fw = fwUpdateObj.fwUpdateStruct;
                            // The parameters frame carries the type, size, CRC-32, version as
                            // ASCII bytes and project version; its answer starts the block
                            // transfer.
                            queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SetFWParametersUpdated, (byte)fw.fw_type, fw.fw_size, fw.fw_crc32,
                                System.Text.Encoding.ASCII.GetBytes(fw.fw_version), fw.project_version));
                            break;
                        case FirmwareUpdate.FWAction.UpdateFWContinueAction:
                            // Пропущенные шаг параметров и сохранённые блоки засчитываются сразу.
                            fwUpdateObj.AddProgressBarValue(1 + fwUpdateObj.fwUpdateStruct.binary_block_loaded);
                            FWUpdateSendBlock();
                            break;
                    }
                    break;
                case FirmwareUpdate.FWMethodsEnum.SetFWParametersUpdated:
                    if (action == FirmwareUpdate.FWAction.UpdateFWAction)
                        FWUpdateSendBlock();
                    break;
                case FirmwareUpdate.FWMethodsEnum.SetFWUpdateBinaryData:
                    // fwUpdateObj checks the block answer; any status other than INTERFACE_SUCCESS
                    // stops the action.
                    FirmwareUpdate.FWInterfaceStatusEnum status = fwUpdateObj.SendBinaryDataAnswer(data);
                    if (status != FirmwareUpdate.FWInterfaceStatusEnum.INTERFACE_SUCCESS)
                    {
                        FWUpdateStopStatus((byte)status);
                        return;
                    }
                    if (action != FirmwareUpdate.FWAction.UpdateFWAction && action != FirmwareUpdate.FWAction.UpdateFWContinueAction)
                        break;
                    // The meter reports how many blocks it holds as a UInt16 read from bytes 5 and
                    // 6 of the answer; the next block sent is that count plus one.
                    fwUpdateObj.fwUpdateStruct.binary_block_loaded = BitConverter.ToUInt16(data, 5);
                    lblBlocksLoadedValue.Text = fwUpdateObj.fwUpdateStruct.binary_block_loaded.ToString();
                    // For example, with 100 blocks in the file, an answer reporting 99 sends block
                    // 100, and an answer reporting 100 queues the save request.
                    if (fwUpdateObj.fwUpdateStruct.binary_block_loaded < fwUpdateObj.fwUpdateStruct.binary_block_count)
                        FWUpdateSendBlock();
                    else
                    {
                        // Последний шаг обновления - сохранение загруженного ВПО.
                        fwUpdateObj.action = FirmwareUpdate.FWAction.UpdateFinish;
                        queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SaveFWUpdate));
                    }
                    break;
                case FirmwareUpdate.FWMethodsEnum.SaveFWUpdate:
                    // After a plain save, the saved parameters are read back for the type just
                    // saved; after an update, only the result is reported.
                    if (action == FirmwareUpdate.FWAction.SaveFWAction)
                    {
                        queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.GetFWParametersSaved, (byte)fwUpdateObj.fwReadUpdateParametersStruct.fw_type));
                        FWUpdateReport(english_language ? "Firmware saved" : "ВПО сохранено");
                    }
                    else if (action == FirmwareUpdate.FWAction.UpdateFinish)
                    {
                        FWUpdateReport((english_language ? "Firmware updated successfully. Firmware version: " : "Обновление ВПО выполнено успешно. Версия ВПО: ") + fwUpdateObj.fwUpdateStruct.fw_version);
                    }
                    break;
                case FirmwareUpdate.FWMethodsEnum.SwitchFWType:
                    // Код результата переключения: 0..4 или 0xFF (последний текст).
                    string text = (english_language ? "Firmware switch: " : "Переключение ВПО: ") + (data[0] < fwUpdateObj.FWSwitchStatusText.Length - 1 ?
                        fwUpdateObj.FWSwitchStatusText[data[0]] : fwUpdateObj.FWSwitchStatusText[fwUpdateObj.FWSwitchStatusText.Length - 1]);
                    if (data[0] != (byte)FirmwareUpdate.FWSwitchStatusEnum.SWITCH_SUCCESS)
                    {
                        FWUpdateStop(text, true);
                        FWUpdateStopRequest = false;
                        return;
                    }
                    FWUpdateReport(text);
                    break;
                case FirmwareUpdate.FWMethodsEnum.SetFwAsManufacture:
                    FWUpdateReport(english_language ? "Current firmware saved as manufacture firmware" : "Текущее ВПО сохранено как заводское");
                    break;
            }
        }

        /// <summary>
        /// Следующий блок файла: номер на единицу больше последнего загруженного (блоки с 1).
        /// </summary>
        private void FWUpdateSendBlock()
        {
            // binary_block_loaded counts the blocks the meter already holds, and blocks are
            // numbered from 1: with 0 loaded, block 1 is built.
            byte[] packet = fwUpdateObj.CreateFWUpdatePacketData((ushort)(fwUpdateObj.fwUpdateStruct.binary_block_loaded + 1));
            queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SetFWUpdateBinaryData, packet));
        }

        /// <summary>
        /// Ответ загрузчика с кодом ошибки интерфейса останавливает действие с текстом этого кода.
        /// </summary>
        private void FWUpdateStopStatus(byte status)
        {
            // Codes past the end of the text table are shown as a number.
            FWUpdateStop(status < fwUpdateObj.FWInterfaceStatusText.Length ? fwUpdateObj.FWInterfaceStatusText[status] :
                (english_language ? "Error code " : "Код ошибки ") + status.ToString(), true);
            FWUpdateStopRequest = false;            //для того, чтобы FWGroupUpdateNextDevice выполнился
        }

        /// <summary>
        /// Успешный итог действия: в журнал, а вне группового обновления - и в окно сообщения.
        /// Окно открывается после разбора ответа, когда запрос уже снят с очереди, так что сколько
        /// бы оно ни было открыто, запрос снова не посылается.
        /// </summary>
        private void FWUpdateReport(string message)
        {
            // The RTF codes set colour 3 and bold around the message in the log.
            LogAppendRtf("\\cf3\\b1 " + message + "\\b0\\cf0");
            // No box is shown during a group run, so the next device is not held up. BeginInvoke
            // lets the box open after this handler returns.
            if (!fwUpdateObj.fwUpdateStruct.group_download_active)
                BeginInvoke((Action)(() => MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information)));
        }

        /// <summary>
        /// Останавливает действие с ВПО: очередь сбрасывается, запрос остановки поднимается. При
        /// групповом обновлении ошибка отмечается в строке устройства и начинается переход к
        /// следующему, иначе сообщение выводится в окне.
        /// </summary>
        private void FWUpdateStop(string message, bool isError)
        {
            // The stop request is raised first. The queue and retransmission counter are then
            // cleared and the send timer stopped, so no further request of this action goes out.
            FWUpdateStopRequest = true;
            queue.Clear();
            retrans = 0;
            timerSend.Stop();
            SetCaption();
            // With NoAction set, later bootloader answers do not continue the chain.
            fwUpdateObj.action = FirmwareUpdate.FWAction.NoAction;
            if (isError)
                fwUpdateObj.SetProgressBarError();
            FWUpdateIsActive(false);
            LogAppendRtf("\\cf1\\b1 " + message + "\\b0\\cf0");
            if (fwUpdateObj.fwUpdateStruct.group_download_active)
            {
                if (isError)
                {
                    // During a group run with an error, the device's row is found through
                    // order_device_number, marked Error and given the message as its tooltip. A
                    // stop with isError false leaves the row status to the caller.
                    FirmwareUpdate.FWGroupUpdateStruct row = fwUpdateObj.GetGroupFWUpdateListRecord(fwUpdateObj.fwUpdateStruct.order_device_number);
                    row.Status = FirmwareUpdate.FWGroupUpdateStatus.Error;
                    fwUpdateObj.GroupFWUpdateList(row);
                    gridGroupFWUpdate.Rows[row.record_number].Cells["colState"].ToolTipText = message;
                    StartTimers(false, true);
                }
            }
            else
                MessageBox.Show(message, this.Text, MessageBoxButtons.OK, isError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
            // Buttons are refreshed on every path, after FWUpdateIsActive(false) has cleared the
            // active state.
            buttonsFWUpdateEnable();
        }

        /// <summary>
        /// Пароль загрузчика: до 16 символов ASCII, дополненных нулями, и байт признака очистки
        /// памяти загрузки (0). Пустой или неверный пароль - null.
        /// </summary>
        private byte[] GetPasswordArray()
        {
            string text = txtPasswordFWUpdate.Text;
            // Accepts 1 to 16 characters, each between space and '~', which is printable ASCII.
            if (text.Length == 0 || text.Length > 16)
                return null;
            foreach (char c in text)
                if (c < ' ' || c > '~')
                    return null;
            // 17 bytes: "abc" fills bytes 0..2, bytes 3..15 stay zero as padding, and byte 16 is
            // the flag, 0 here. FWUpdateAnswerParsing sets it to 1 to ask for the upload memory to
            // be cleared.
            byte[] pwd = new byte[17];
            System.Text.Encoding.ASCII.GetBytes(text).CopyTo(pwd, 0);
            return pwd;
        }

        /// <summary>
        /// Таблица группового обновления общая (static) и получает столбцы один раз.
        /// </summary>
        private static System.Data.DataTable groupFWUpdateTable;

        private void GroupFWUpdateTable_Init()
        {
            // The table is static, so it is created once and shared; later calls only bind the
            // grid to it.
            if (groupFWUpdateTable == null)
                groupFWUpdateTable = fwUpdateObj.GroupFWUpdateInit();
            gridGroupFWUpdate.AutoGenerateColumns = false;
            gridGroupFWUpdate.DataSource = groupFWUpdateTable;
            btnFWUpdateGroup.Tag = 0;
            btnFWUpdateGroup.Text = btnFWUpdateGroupText[0];
            // -1 means no device has been processed yet, so the next group run starts at row 0.
            fwUpdateObj.fwUpdateStruct.order_device_number = -1;

            btnOpenListGroupUpdate.Click += btnOpenListGroupUpdate_Click;
            btnFWUpdateGroup.Click += btnFWUpdateGroup_Click;
            btnSwitchFWGroup.Click += btnSwitchFWGroup_Click;
            btnFWUpdateSaveAsManufactureGroup.Click += btnFWUpdateSaveAsManufactureGroup_Click;
            chkSelectAllDevices.CheckedChanged += (s, e) =>
            {
                // Ticking "select all" sets every row's include flag at once.
                fwUpdateObj.SetFWGroupUpdateAllInclude(chkSelectAllDevices.Checked);
                buttonsFWUpdateEnable();
            };
            // Флажок "Вкл" строки таблицы переносится в список устройств.
            gridGroupFWUpdate.CurrentCellDirtyStateChanged += (s, e) => gridGroupFWUpdate.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // Thanks to the commit on dirty state, this fires right after each checkbox click
            // rather than when the cell loses focus. Header rows (index -1) and other columns are
            // ignored; the row's include flag is copied into the device list.
            gridGroupFWUpdate.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex < 0 || gridGroupFWUpdate.Columns[e.ColumnIndex].Name != "colRun")
                    return;
                FirmwareUpdate.FWGroupUpdateStruct row = fwUpdateObj.GetGroupFWUpdateListRecord(e.RowIndex);
                row.include = (bool)gridGroupFWUpdate.Rows[e.RowIndex].Cells["colRun"].Value;
                fwUpdateObj.GroupFWUpdateList(row);
                buttonsFWUpdateEnable();
            };
            gridGroupFWUpdate.CellFormatting += (s, e) =>
            {
                // Colours state cells by the row's status, as supplied by fwUpdateObj.
                if (e.RowIndex >= 0 && e.RowIndex < gridGroupFWUpdate.RowCount && gridGroupFWUpdate.Columns[e.ColumnIndex].Name == "colState")
                    e.CellStyle.ForeColor = fwUpdateObj.GetColorGroupFWUpdate(e.RowIndex);
            };

            // During a group run, an opened session leads to FWGroupUpdateDeviceJob.
            FWGroupUpdateSessionOpen += FWGroupUpdateDeviceJob;
            // A device that does not answer is handled like an error stop: the action is reset
            // and, during a group run, its row is marked Error with a tooltip.
            FWGroupUpdateDeviceNotAnswer += () =>
            {
                fwUpdateObj.SetProgressBarError();
                fwUpdateObj.action = FirmwareUpdate.FWAction.NoAction;
                FWUpdateIsActive(false);
                if (fwUpdateObj.fwUpdateStruct.group_download_active)
                {
                    FirmwareUpdate.FWGroupUpdateStruct row = fwUpdateObj.GetGroupFWUpdateListRecord(fwUpdateObj.fwUpdateStruct.order_device_number);
                    row.Status = FirmwareUpdate.FWGroupUpdateStatus.Error;
                    fwUpdateObj.GroupFWUpdateList(row);
                    gridGroupFWUpdate.Rows[row.record_number].Cells["colState"].ToolTipText = english_language ? "The device does not answer" : "Устройство не отвечает";
                    StartTimers(false, true);
                }
                buttonsFWUpdateEnable();
            };
        }

        /// <summary>
        /// Сеанс с устройством группы открыт: в очередь за чтением сведений о счётчике ставится
        /// первый шаг групповой операции (переключение, сохранение как заводское или обновление).
        /// </summary>
        private void FWGroupUpdateDeviceJob()
        {
            // Switch and save-as-manufacture both start with SetAccessEnable and need the
            // password; an update starts by reading the parameters of the firmware being uploaded.
            if (fwUpdateObj.fwUpdateStruct.group_switch_active || fwUpdateObj.fwUpdateStruct.group_saveAsmanufacture_active)
            {
                byte[] pwd = GetPasswordArray();
                if (pwd == null)
                {
                    FWUpdateStop(english_language ? "Incorrect password" : "Некорректный пароль", true);
                    FWUpdateStopRequest = false;
                    return;
                }
                fwUpdateObj.action = fwUpdateObj.fwUpdateStruct.group_switch_active ? FirmwareUpdate.FWAction.SwitchFWAction : FirmwareUpdate.FWAction.SaveAsManufacture;
                queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SetAccessEnable, pwd));
                // Progress steps are the queued frames minus one, plus access and the action
                // itself; with 3 frames queued this gives 3 - 1 + 2 = 4.
                FwUpdateProgressBarInit(queue.Count - 1 + 2);
            }
            else
            {
                fwUpdateObj.action = FirmwareUpdate.FWAction.UpdateFWAction;
                queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.GetFWParametersUpdated));
                // Update steps are the queued frames minus one, plus three, plus one per block and
                // one for the save; 3 queued and 100 blocks give 3 - 1 + 3 + 100 + 1 = 106.
                FwUpdateProgressBarInit(queue.Count - 1 + 3 + fwUpdateObj.fwUpdateStruct.binary_block_count + 1);
            }
        }

        private void btnOpenListGroupUpdate_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Список счетчиков|*.txt|Все файлы|*.*";
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;

            try
            {
                // Problems in the file's content come back as an error code whose text is shown;
                // exceptions, such as a failed read, land in the catch.
                FirmwareUpdate.FWGroupUpdateFileErrors error = fwUpdateObj.GroupFWUpdateListTableCreate(File.ReadAllLines(openFileDialog.FileName));
                if (error != FirmwareUpdate.FWGroupUpdateFileErrors.NO_ERROR)
                    MessageBox.Show(fwUpdateObj.FWGroupUpdateFileErrorsText[(int)error], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A new list restarts the group order, and "select all" is synced with the loaded
                // rows.
                fwUpdateObj.fwUpdateStruct.order_device_number = -1;
                chkSelectAllDevices.Checked = fwUpdateObj.IsFWGroupUpdateAllDeviceSelected();
                buttonsFWUpdateEnable();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// "Обновить все" / "Остановить все": Tag 1 - групповое обновление идёт.
        /// </summary>
        private void btnFWUpdateGroup_Click(object sender, EventArgs e)
        {
            // Either the Tag or the active flag means a run is in progress, so the click stops it
            // instead of starting one.
            if (((int)btnFWUpdateGroup.Tag) == 1 || fwUpdateObj.fwUpdateStruct.group_download_active)
            {
                FirmwareUpdate.FWGroupUpdateStruct row = fwUpdateObj.GetGroupFWUpdateListRecord(fwUpdateObj.fwUpdateStruct.order_device_number);
                // Only a row in progress is marked Terminated. FWUpdateStop gets isError false, so
                // the row is not marked Error and no message box appears during the group run.
                if (row.Status == FirmwareUpdate.FWGroupUpdateStatus.InProgress)
                {
                    row.Status = FirmwareUpdate.FWGroupUpdateStatus.Terminated;
                    fwUpdateObj.GroupFWUpdateList(row);
                }
                FWUpdateStop(english_language ? "Group firmware update interrupted" : "Групповое обновление ВПО прервано", false);
                FwUpdateProgressBarInit(0);
                StartTimers(false, true);
                return;
            }
            // Before starting, the queue must be empty, the firmware data filled in and at least
            // one device ticked.
            if (!AssertEmptyQueue()) return;
            string refusal = !fwUpdateObj.CheckFWUpdateReady() ? (english_language ? "Firmware data is not filled" : "Не заполнены данные параметров прошивки") :
                !fwUpdateObj.IsFWGroupUpdateAnyoneDeviceSelected() ? (english_language ? "No device is selected for the firmware update" : "Не выбрано ни одного счетчика для обновления ВПО") : null;
            if (refusal != null)
            {
                MessageBox.Show(refusal, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // GetFWUpdateEnable(true) can still refuse, in which case nothing changes.
            if (!GetFWUpdateEnable(true)) return;
            // The flags are set before the first device so that answer handling sees a group run;
            // order -1 makes FWGroupUpdateNextDevice start at row 0.
            fwUpdateObj.fwUpdateStruct.group_download_active = true;
            fwUpdateObj.fwUpdateStruct.group_switch_active = false;
            fwUpdateObj.fwUpdateStruct.group_saveAsmanufacture_active = false;
            fwUpdateObj.fwUpdateStruct.order_device_number = -1;
            FWUpdateStopRequest = false;
            btnFWUpdateGroup.Tag = 1;
            btnFWUpdateGroup.Text = btnFWUpdateGroupText[1];
            FWGroupUpdateNextDevice();
        }

        /// <summary>
        /// Переносит в форму параметры загружаемого в счетчик ВПО (метод 6); null - сброс.
        /// </summary>
        private void SetFWReadUpdateParameters(byte[] data)
        {
            FirmwareUpdate.FWReadUpdateParametersStruct p = fwUpdateObj.SetFWReadUpdateParameters(data);
            // A type of FWNotDefined shows "-" in every field.
            bool set = p.fw_type != FirmwareUpdate.FWTypeEnum.FWNotDefined;
            lblFWReadUpdateTypeValue.Text = set ? fwUpdateObj.fwTypeTextShort[(int)p.fw_type] : "-";
            lblFWReadUpdateSizeValue.Text = set ? p.fw_size.ToString() + "  байт" : "-";
            lblFWReadUpdateCRC32Value.Text = set ? "0x" + p.fw_crc32.ToString("X2") : "-";
            lblFWReadUpdateVersionValue.Text = set ? p.fw_version : "-";
            lblFWReadUpdateProjectVersionValue.Text = set ? lib.GetProjectVersionText(p.project_version) : "-";
            lblFWReadUpdateDataLengthValue.Text = set ? p.binary_block_size.ToString() : "-";
            lblReadDatablockCountValue.Text = set ? p.binary_block_count.ToString() : "-";
            lblReadBlocksLoadedValue.Text = set ? p.binary_block_saved.ToString() : "-";
            buttonsFWUpdateEnable();
        }

        /// <summary>
        /// Доступность кнопок вкладки ВПО: по сеансу, паролю, прочитанным параметрам, файлу и
        /// идущему обновлению (одиночному или групповому).
        /// </summary>
        private void buttonsFWUpdateEnable()
        {
            // A non-null grpSession.Tag means a session is open; active means a single update,
            // marked by btnFWUpdate.Tag == 1.
            bool session = grpSession.Tag != null;
            bool group = fwUpdateObj.fwUpdateStruct.group_download_active;
            bool active = btnFWUpdate.Tag is int && (int)btnFWUpdate.Tag == 1;
            bool idle = !group && !active;
            bool pwd = txtPasswordFWUpdate.Text.Length > 0;
            bool devices = fwUpdateObj.IsFWGroupUpdateAnyoneDeviceSelected();

            btnOpenBinaryFile.Enabled = idle;
            cboFWUpdateDataLengthValue.Enabled = idle;
            btnGetFWParameters.Enabled = session && idle;
            // The single and group start buttons stay enabled while their own run is active.
            btnFWUpdate.Enabled = active || (idle && fwUpdateObj.CheckFWUpdateReady());
            btnFWUpdateSave.Enabled = session && idle && pwd && fwUpdateObj.GetEnableButtonSaveUpdate();
            btnSwitchFW.Enabled = session && idle && pwd && fwUpdateObj.GetEnableButtonSwitchSW(cboFirmwareType.SelectedIndex);
            btnFWUpdateSaveAsManufacture.Enabled = session && idle && pwd && fwUpdateObj.CheckFWSaveAsManufactureReady();

            btnOpenListGroupUpdate.Enabled = idle;
            chkSelectAllDevices.Enabled = idle;
            btnFWUpdateGroup.Enabled = group || (idle && devices && fwUpdateObj.CheckFWUpdateReady());
            // The group switch needs a firmware type index above 0.
            btnSwitchFWGroup.Enabled = idle && devices && pwd && cboFirmwareType.SelectedIndex > 0;
            btnFWUpdateSaveAsManufactureGroup.Enabled = idle && devices && pwd;
        }

        /// <summary>
        /// Размер блока меняет число блоков открытого файла.
        /// </summary>
        private void cboFWUpdateDataLengthValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFWUpdateDataLengthValue.SelectedIndex < 0 || fwUpdateObj.fwUpdateStruct.binary_file_data == null)
                return;
            fwUpdateObj.fwUpdateStruct.binary_block_size = fwUpdateObj.fwBlockSize[cboFWUpdateDataLengthValue.SelectedIndex];
            // Ceiling division: 1000 bytes with 256-byte blocks gives 3 full blocks plus a
            // remainder, so 4 blocks.
            fwUpdateObj.fwUpdateStruct.binary_block_count = (ushort)(fwUpdateObj.fwUpdateStruct.fw_size / fwUpdateObj.fwUpdateStruct.binary_block_size);
            if ((fwUpdateObj.fwUpdateStruct.fw_size % fwUpdateObj.fwUpdateStruct.binary_block_size) != 0)
                fwUpdateObj.fwUpdateStruct.binary_block_count++;
            // A new block size invalidates any progress, so the loaded count restarts at 0.
            fwUpdateObj.fwUpdateStruct.binary_block_loaded = 0;
            lblDatablockCountValue.Text = fwUpdateObj.fwUpdateStruct.binary_block_count.ToString();
            lblBlocksLoadedValue.Text = "0";
            buttonsFWUpdateEnable();
        }

        /// <summary>
        /// Таблица параметров показывает выбранное ВПО (текущее или одно из загруженных).
        /// </summary>
        private void cboFirmwareType_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Data.DataTable table = fwUpdateObj.GetFwDataTable(cboFirmwareType.SelectedIndex);
            // A null table leaves the grid showing its previous data.
            if (table != null)
                gridFWParameters.DataSource = table;
            buttonsFWUpdateEnable();
        }

        /// <summary>
        /// Начало работы с устройством группы: его адрес, порт и вид адреса, затем открытие сеанса;
        /// дальше ведёт ответ на открытие сеанса (FWGroupUpdateSessionOpen).
        /// </summary>
        private void fw_group_update_begin(FirmwareUpdate.FWGroupUpdateStruct row)
        {
            // Clears the error tooltip left by a previous run.
            gridGroupFWUpdate.Rows[row.record_number].Cells["colState"].ToolTipText = "";
            // Серийный номер из 15 знаков - четырёхбайтовый адрес, иначе однобайтовый.
            if (row.serial.Length != 15)
                udnSessionAddr.Value = short.Parse(row.serial);
            else
                txtUdnSerialNumber.Text = row.serial;
            // Index 1 selects the four-byte address form and index 0 the one-byte form.
            cboAddressLength.SelectedIndex = row.serial.Length == 15 ? 1 : 0;
            // A row without an IP uses its COM port. A TCP row reconnects only when there is no
            // connection or the connection is to a different endpoint.
            if (row.ip_address == null)
                cboSerialPort.Text = row.com_port;
            else if (client_items.tcp_connection_status != tcp_connection_state.connect || !new IPEndPoint(row.ip_address, row.ip_port).Equals(server_end_point))
            {
                // Подключение к серверу устройства; сеанс открывается, когда сервер принял вход.
                if (client_items.server != null && client_items.tcp_connection_status == tcp_connection_state.connect)
                {
                    // An open connection to another endpoint is marked disconnected and closed
                    // before the new connection starts.
                    client_items.tcp_connection_status = tcp_connection_state.disconnect;
                    client_items.server.Close();
                }
                cboServerIP.Text = row.ip_address.ToString();
                cboServerPort.Text = row.ip_port.ToString();
                Socket before = client_items.server;
                btnTCPConnect_Click(this, EventArgs.Empty);
                // Waits up to 200 × 50 ms, about 10 s, pumping messages with DoEvents so
                // connection handling on the form thread can run. The loop also ends once the
                // state is connect.
                for (int wait = 0; wait < 200 && client_items.server != before && connection_thread != null && client_items.tcp_connection_status != tcp_connection_state.connect; wait++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                if (client_items.tcp_connection_status != tcp_connection_state.connect)
                {
                    // A failed connection counts as no answer and goes through the no-answer
                    // handler.
                    FWGroupUpdateDeviceNotAnswer();
                    return;
                }
            }
            FWUpdateStopRequest = false;
            btnSessionOpen_Click(this, EventArgs.Empty);
            // If opening the session queued nothing, this is reported through the no-answer
            // handler.
            if (queue.Count == 0 && FWGroupUpdateDeviceNotAnswer != null)
                FWGroupUpdateDeviceNotAnswer();
        }

        private void meterModelListInit()
        {
            // Builds the model list before the grid is bound to it; the Set button starts
            // disabled.
            modelObj.MeterModelsInit();
            gridMeterModelList.AutoGenerateColumns = false;
            gridMeterModelList.DataSource = modelObj.getTableMeterModels();
            btnSetModel.Enabled = false;
            cboMeterType.SelectedIndexChanged += cboMeterType_SelectedIndexChanged;
        }
    }
}
