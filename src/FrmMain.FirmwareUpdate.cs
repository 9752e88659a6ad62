/*
 * Handles two parts of the meter tool form: picking a meter model through linked filter lists and
 * writing it to the meter, and reading, loading, saving and switching meter firmware.
 * cboMeterType_SelectedIndexChanged refills the filter lists, and every filter change ends in
 * ShowMeterList, which asks modelObj for matches and enables btnSetModel. Each firmware button
 * follows one pattern: return unless AssertEmptyQueue passes, set fwUpdateObj.action, enqueue
 * bootloader frames built by MakeFrame, size the progress bar, then call SendNext. Reply data
 * reaches the form through the FW…Change events, which FirmwareUpdateInit routes into fwUpdateObj
 * and the labels. File loading, single updates and group updates all share
 * fwUpdateObj.fwUpdateStruct.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Collections.Concurrent;
using System.Security.Cryptography;

namespace MeterTool
{
    public partial class FrmMain : Form
    {
        #region МОДЕЛИ СЧЕТЧИКОВ
        /// <summary>
        /// Rebuilds the four or five dependent filter lists for the chosen meter family, which is
        /// picked by whether the type text contains "107" or "307", and then refreshes the matching
        /// model list once.
        /// </summary>
        void cboMeterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handlers are detached first because clearing the lists and setting SelectedIndex
            // inside the loops below would otherwise call ShowMeterList many times against
            // half-filled lists.
            cboMeterInterface.SelectedIndexChanged -= cboMeterInterface_SelectedIndexChanged;
            cboMeterCoverType.SelectedIndexChanged -= cboMeterCoverType_SelectedIndexChanged;
            cboWireCoverType.SelectedIndexChanged -= cboWireCoverType_SelectedIndexChanged;
            cboMeterBuiltInReley.SelectedIndexChanged -= cboMeterBuiltInReley_SelectedIndexChanged;
            cboMeterTransformer.SelectedIndexChanged -= cboMeterTransformer_SelectedIndexChanged;

            cboMeterInterface.Items.Clear();
            cboMeterCoverType.Items.Clear();
            cboWireCoverType.Items.Clear();
            cboMeterBuiltInReley.Items.Clear();
            cboMeterTransformer.Items.Clear();

            if (cboMeterType.Text.Contains("107"))
            {
                // Each source table is a two-column 2D array, so Length / 2 is its row count. For
                // example, a 3×2 table has Length 6, which gives 3 rows. Only column 0, the
                // display text, goes into the list, and the list index later acts as the row index
                // in SelectModels.
                for (int i = 0; i < modelObj.MeterInterface107.Length / 2; i++)
                {
                    cboMeterInterface.Items.Add(modelObj.MeterInterface107[i, 0]);
                    cboMeterInterface.SelectedIndex = 0;
                }

                for (int i = 0; i < modelObj.MeterCoverType107.Length / 2; i++)
                {
                    cboMeterCoverType.Items.Add(modelObj.MeterCoverType107[i, 0]);
                    cboMeterCoverType.SelectedIndex = 0;
                }

                for (int i = 0; i < modelObj.WireCoverType.Length / 2; i++)
                {
                    cboWireCoverType.Items.Add(modelObj.WireCoverType[i, 0]);
                    cboWireCoverType.SelectedIndex = 0;
                }

                for (int i = 0; i < modelObj.MeterBuiltInRelay.Length / 2; i++)
                {
                    cboMeterBuiltInReley.Items.Add(modelObj.MeterBuiltInRelay[i, 0]);
                    cboMeterBuiltInReley.SelectedIndex = 0;
                }

                for (int i = 0; i < modelObj.MeterTransformer.Length / 2; i++)
                {
                    cboMeterTransformer.Items.Add(modelObj.MeterTransformer[i, 0]);
                    cboMeterTransformer.SelectedIndex = 0;
                }
                // The transformer filter applies only to the 107 family. In the 307 branch it
                // stays cleared and disabled, so ShowMeterList passes SelectedIndex -1 for it.
                cboMeterTransformer.Enabled = true;
            }
            else if (cboMeterType.Text.Contains("307"))
            {
                for (int i = 0; i < modelObj.MeterInterface307.Length / 2; i++)
                {
                    cboMeterInterface.Items.Add(modelObj.MeterInterface307[i, 0]);
                    cboMeterInterface.SelectedIndex = 0;
                }

                for (int i = 0; i < modelObj.MeterCoverType307.Length / 2; i++)
                {
                    cboMeterCoverType.Items.Add(modelObj.MeterCoverType307[i, 0]);
                    cboMeterCoverType.SelectedIndex = 0;
                }

                for (int i = 0; i < modelObj.WireCoverType.Length / 2; i++)
                {
                    cboWireCoverType.Items.Add(modelObj.WireCoverType[i, 0]);
                    cboWireCoverType.SelectedIndex = 0;
                }

                for (int i = 0; i < modelObj.MeterBuiltInRelay.Length / 2; i++)
                {
                    cboMeterBuiltInReley.Items.Add(modelObj.MeterBuiltInRelay[i, 0]);
                    cboMeterBuiltInReley.SelectedIndex = 0;
                }

                cboMeterTransformer.Enabled = false;
            }
            else
            {
                // Any type text that matches neither family shows a warning and leaves the method
                // here, after the lists have already been cleared.
                MessageBox.Show(english_language ? "Incorrect meter model" : "Неверная модель счетчика", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }


            // Handlers are reattached only after every list is filled and preselected, so the
            // single ShowMeterList call below works with a consistent set of indices.
            cboMeterInterface.SelectedIndexChanged += cboMeterInterface_SelectedIndexChanged;
            cboMeterCoverType.SelectedIndexChanged += cboMeterCoverType_SelectedIndexChanged;
            cboWireCoverType.SelectedIndexChanged += cboWireCoverType_SelectedIndexChanged;
            cboMeterBuiltInReley.SelectedIndexChanged += cboMeterBuiltInReley_SelectedIndexChanged;
            cboMeterTransformer.SelectedIndexChanged += cboMeterTransformer_SelectedIndexChanged;
            ShowMeterList();
        }

        void cboMeterInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowMeterList();
        }

        void cboMeterCoverType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowMeterList();
        }

        void cboWireCoverType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowMeterList();
        }

        void cboMeterBuiltInReley_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowMeterList();
        }

        void cboMeterTransformer_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowMeterList();
        }

        /// <summary>
        /// Sends the current type text and each filter's selected index to modelObj.SelectModels,
        /// and allows btnSetModel only when at least one model matches.
        /// </summary>
        private void ShowMeterList()
        {
            modelObj.SelectModels(
                cboMeterType.Text, 
                cboMeterInterface.SelectedIndex, 
                cboMeterCoverType.SelectedIndex, 
                cboWireCoverType.SelectedIndex, 
                cboMeterBuiltInReley.SelectedIndex, 
                cboMeterTransformer.SelectedIndex);
            if (modelObj.getFoundModelCount() > 0)
            {
                btnSetModel.Enabled = true;
            }
            else
            {
                btnSetModel.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the model name picked in gridMeterModelList to the meter as two queued frames:
        /// the name goes into a window buffer, then a model-write command follows.
        /// </summary>
        private void btnSetModel_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            try
            {
                byte[] data;
                // The buffer size depends on meterInfo.S, either 20 or 16 bytes. The name is
                // zero-padded to that fixed length because a new byte array starts zeroed.
                if (meterInfo.S)
                {
                    data = new byte[20];
                }
                else
                {
                    data = new byte[16];
                }

                // If no grid row is current, CurrentRow is null, and the resulting exception is
                // caught below and shown as a message.
                string model = modelObj.getSelectedModel(gridMeterModelList.CurrentRow.Index);
                // The byte count, not the character count, is checked against the buffer, because
                // Encoding.Default can give more than one byte per character.
                byte[] modelBytes = System.Text.Encoding.Default.GetBytes(model);

                // A name exactly as long as the buffer passes. For example, 16 bytes fit the
                // 16-byte buffer with no padding, while 17 bytes stop here.
                if (data.Length < modelBytes.Length)
                {
                    MessageBox.Show(english_language ? "The name of the assigned meter model is too long" : "Слишком длинное наименование назначаемой модели счётчика", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
                }
                Array.Copy(modelBytes, 0, data, 0, modelBytes.Length);
                // The window write is queued before the model-write command, and both frames use
                // the same 0x20 argument.
                queue.Enqueue(MakeFrame((byte)RequestTypeCode.windowWrite, (byte)0x20, data));
                queue.Enqueue(MakeFrame((byte)RequestTypeCode.modelWrite, (byte)0x20));
                // The flag is raised before SendNext so it is already set once sending starts.
                set_model_was_sent = true;
                SendNext();
            }
            catch (Exception ex)
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
#region ОБНОВЛЕНИЕ ПРОГРАММНОГО ОБЕСПЕЧЕНИЯ
        /// <summary>
        /// Each event starts with an empty delegate, so raising it never needs a null check.
        /// FirmwareUpdateInit attaches the real handlers.
        /// </summary>
        public event Action<byte[]> FWCurrentChange = delegate { };
        public event Action<byte[]> FWSavedManufactureChange = delegate { };
        public event Action<byte[]> FWSavedModbusChange = delegate { };
        public event Action<byte[]> FWSavedDLMSChange = delegate { };
        public event Action<byte[]> FWSwitchStatusChange = delegate { };
        public event Action<byte[]> FWReadUpdateParametersChange = delegate { };
        public event Action<byte[]> FWBootLoaderVersionChange = delegate { };

        /// <summary>
        /// Enables or disables the firmware controls when a session opens or closes. On close it
        /// also resets the type selection, clears every firmware table and wipes the password.
        /// Save-as-manufacture is disabled in both cases.
        /// </summary>
        void FWUpdateControlHandle(bool session_open)
        {
            if (!session_open)
            {
                cboFirmwareType.SelectedIndex = 0;
                ClearGetFWParameters(true);
                txtPasswordFWUpdate.Text = "";
            }
            btnGetFWParameters.Enabled = session_open;
            gridFWParameters.Enabled = session_open;
            btnFWUpdateSaveAsManufacture.Enabled = false;
        }

        /// <summary>
        /// Tag holds 1 while an update is running and 0 otherwise. btnFWUpdate_Click reads it to
        /// choose between stopping and starting, and the same value indexes btnFWUpdateText for the
        /// caption.
        /// </summary>
        private void FWUpdateIsActive(bool active)
        {
            btnFWUpdate.Tag = active ? 1 : 0;
            btnFWUpdate.Text = btnFWUpdateText[(int)btnFWUpdate.Tag];
        }

        /// <summary>
        /// Fills the firmware controls, attaches the button and reply handlers, and resets every
        /// label to "-". Handlers are added, not replaced, so calling this a second time would
        /// attach them twice.
        /// </summary>
        void FirmwareUpdateInit()
        {
            cboFirmwareType.DataSource = fwUpdateObj.fwTypeString_cboFwType;
            cboFirmwareType.SelectedIndex = 0;

            gridFWParameters.DataSource = fwUpdateObj.fwInit();
            gridFWParameters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridFWParameters.RowTemplate.Height = gridFWParameters.ColumnHeadersHeight;
            // The grid shows at most gridCurrentFWMaxRows rows before it scrolls. For example,
            // with 3 rows under the limit the height is 3 row heights plus the header height.
            gridFWParameters.Height = gridFWParameters.Rows.Count < gridCurrentFWMaxRows ?
                gridFWParameters.RowTemplate.Height * gridFWParameters.Rows.Count + gridFWParameters.ColumnHeadersHeight :
                gridFWParameters.RowTemplate.Height * gridCurrentFWMaxRows + gridFWParameters.ColumnHeadersHeight;

            cboFWUpdateDataLengthValue.Items.Clear();
            for (int i = 0; i < fwUpdateObj.fwBlockSize.Length; i++)
                cboFWUpdateDataLengthValue.Items.Add(fwUpdateObj.fwBlockSize[i].ToString());
            // The third block size in fwBlockSize is the default, and it later decides
            // binary_block_count when a file is opened.
            cboFWUpdateDataLengthValue.SelectedIndex = 2;

            btnOpenBinaryFile.Click += btnOpenBinaryFile_Click;
            btnGetFWParameters.Click += btnGetFWParameters_Click;
            btnFWUpdateSave.Click += btnFWUpdateSave_Click;
            btnFWUpdate.Click += btnFWUpdate_Click;
            btnSwitchFW.Click += btnSwitchFW_Click;
            btnFWUpdateSaveAsManufacture.Click += btnFWUpdateSaveAsManufacture_Click;
            txtPasswordFWUpdate.TextChanged += txtPasswordFWUpdate_TextChanged;
            cboFirmwareType.SelectedIndexChanged += cboFirmwareType_SelectedIndexChanged;
            cboFWUpdateDataLengthValue.SelectedIndexChanged += cboFWUpdateDataLengthValue_SelectedIndexChanged;

            // The target type is read from cboFirmwareType.SelectedIndex when the reply arrives,
            // not when the handler is attached. This cast to FWTypeEnum needs the combo items to
            // follow the enum order.
            FWCurrentChange += data => fwUpdateObj.SetFWData(data, FirmwareUpdate.FWTypeEnum.FWCurrent, 
                (FirmwareUpdate.FWTypeEnum)cboFirmwareType.SelectedIndex);
            FWSavedManufactureChange += data => fwUpdateObj.SetFWData(data, FirmwareUpdate.FWTypeEnum.FWManufacture, 
                (FirmwareUpdate.FWTypeEnum)cboFirmwareType.SelectedIndex);
            FWSavedModbusChange += data => fwUpdateObj.SetFWData(data, FirmwareUpdate.FWTypeEnum.FWVellalixModbus, 
                (FirmwareUpdate.FWTypeEnum)cboFirmwareType.SelectedIndex);
            FWSavedDLMSChange += data => fwUpdateObj.SetFWData(data, FirmwareUpdate.FWTypeEnum.FWVellalixDLMS, 
                (FirmwareUpdate.FWTypeEnum)cboFirmwareType.SelectedIndex);
            FWSwitchStatusChange += data => lblFWSwitchStatusValue.Text = fwUpdateObj.SetFWLastStatus(data);
            FWReadUpdateParametersChange += data => SetFWReadUpdateParameters(data);
            // A bootloader version reply is shown only when it is exactly 4 bytes. It is read as a
            // UInt32 in machine byte order, and any other length shows "-".
            FWBootLoaderVersionChange += data => lblBootloaderVersionValue.Text = (data.Length == 4) ? 
                lib.GetProjectVersionText(BitConverter.ToUInt32(data, 0)) : "-";
            // These progress events are static on FirmwareUpdate, so every form instance that runs
            // this init redraws on them.
            FirmwareUpdate.FWProgressBarValueChange += () => setProgressBarState();
            FirmwareUpdate.FWProgressBarErrorChange += () => setProgressBarState();
            
            fwUpdateObj.action = FirmwareUpdate.FWAction.NoAction;
            lblFWSwitchStatusValue.Text = "-";
            FWUpdateIsActive(false);
            lblFWUpdateTypeValue.Text = "-";
            lblFWUpdateSizeValue.Text = "-";
            lblFWUpdateCRC32Value.Text = "-";
            lblFWUpdateVersionValue.Text = "-";
            lblFWUpdateProjectVersionValue.Text = "-";
            cboFWUpdateDataLengthValue.Text = "-";
            lblDatablockCountValue.Text = "-";
            lblBlocksLoadedValue.Text = "-";
            lblFWUpdateCreateDateValue.Text = "-";
            lblFWReadUpdateTypeValue.Text = "-";
            lblFWReadUpdateSizeValue.Text = "-";
            lblFWReadUpdateCRC32Value.Text = "-";
            lblFWReadUpdateVersionValue.Text = "-";
            lblFWReadUpdateProjectVersionValue.Text = "-";
            lblFWReadUpdateDataLengthValue.Text = "-";
            lblReadDatablockCountValue.Text = "-";
            lblReadBlocksLoadedValue.Text = "-";
            lblBootloaderVersionValue.Text = "";
            buttonsFWUpdateEnable();
        }

        /// <summary>
        /// Resets the progress bar to the range that fwUpdateObj gives for the expected number of
        /// packets, and hides the percentage until the first update. Invoke runs the body on the UI
        /// thread and blocks the caller until it finishes.
        /// </summary>
        void FwUpdateProgressBarInit(int packets)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                progressBarFwUpdate.AutoSize = false;
                FirmwareUpdate.FwProgressBar progress = fwUpdateObj.GetProgressBarInit(packets);
                progressBarFwUpdate.Maximum = progress.PacketsCount;
                progressBarFwUpdate.Minimum = 0;
                progressBarFwUpdate.Value = progress.Value;
                progressBarFwUpdate.ForeColor = progress.Color;
                lblProgressBarPercent.Visible = false;
                lblProgressBarPercent.Text = "0 %";
            }));
        }

        /// <summary>
        /// Redraws the bar from fwUpdateObj's current value and colour. The percentage is
        /// truncated, not rounded: value 5 of maximum 8 is 62.5, which shows as "62 %".
        /// </summary>
        void setProgressBarState()
        {
            this.Invoke(new MethodInvoker(delegate
            {
                FirmwareUpdate.FwProgressBar progress = fwUpdateObj.GetProgressBarValue();
                progressBarFwUpdate.Value = progress.Value;
                progressBarFwUpdate.ForeColor = progress.Color;
                lblProgressBarPercent.Visible = true;
                lblProgressBarPercent.Text = ((int)(progress.Value * 100d / progressBarFwUpdate.Maximum)).ToString() + " %";

            }));
        }

        /// <summary>
        /// Loads a .bin firmware file, reads its header fields at the FW_*_SHIFT offsets, works out
        /// its size, block count and CRC-32, and shows them. A file too short for those offsets
        /// throws, and the exception lands in the catch below.
        /// </summary>
        void btnOpenBinaryFile_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Файлы прошивки счетчика|*.bin";
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;

            try
            {
                fwUpdateObj.fwUpdateStruct.binary_file_name = openFileDialog.SafeFileName;
                fwUpdateObj.fwUpdateStruct.binary_file_fullname = openFileDialog.FileName;

                fwUpdateObj.fwUpdateStruct.binary_file_data = File.ReadAllBytes(fwUpdateObj.fwUpdateStruct.binary_file_fullname);
                // A type byte that is not a defined FWTypeEnum value is stored as FWNotDefined, so
                // fwTypeTextShort is always indexed with a known enum value.
                FirmwareUpdate.FWTypeEnum type = Enum.IsDefined(typeof(FirmwareUpdate.FWTypeEnum),
                    (FirmwareUpdate.FWTypeEnum)fwUpdateObj.fwUpdateStruct.binary_file_data[FW_TYPE_SHIFT]) ?
                    (FirmwareUpdate.FWTypeEnum)fwUpdateObj.fwUpdateStruct.binary_file_data[FW_TYPE_SHIFT] :
                    FirmwareUpdate.FWTypeEnum.FWNotDefined;
                string version = System.Text.Encoding.ASCII.GetString(fwUpdateObj.fwUpdateStruct.binary_file_data, FW_VERSION_SHIFT, 4);
                // BitConverter reads the four bytes in machine byte order, which is little-endian
                // on x86 Windows.
                UInt32 projectVersion = BitConverter.ToUInt32(fwUpdateObj.fwUpdateStruct.binary_file_data, FW_PROJECT_VERSION_SHIFT);

                fwUpdateObj.fwUpdateStruct.fw_size = (UInt32)fwUpdateObj.fwUpdateStruct.binary_file_data.Length;
                fwUpdateObj.fwUpdateStruct.binary_create_date = File.GetLastWriteTime(fwUpdateObj.fwUpdateStruct.binary_file_fullname);
                fwUpdateObj.fwUpdateStruct.fw_type = type;
                fwUpdateObj.fwUpdateStruct.fw_version = version;
                fwUpdateObj.fwUpdateStruct.project_version = projectVersion;
                fwUpdateObj.fwUpdateStruct.binary_block_size = fwUpdateObj.fwBlockSize[cboFWUpdateDataLengthValue.SelectedIndex];
                // The block count rounds up. For example, a 1000-byte file with 256-byte blocks
                // gives 1000 / 256 = 3, and the remainder of 232 adds one more, for 4 blocks.
                fwUpdateObj.fwUpdateStruct.binary_block_count = (ushort)(fwUpdateObj.fwUpdateStruct.fw_size / fwUpdateObj.fwUpdateStruct.binary_block_size);
                if ((fwUpdateObj.fwUpdateStruct.binary_file_data.Length % fwUpdateObj.fwUpdateStruct.binary_block_size) != 0)
                    fwUpdateObj.fwUpdateStruct.binary_block_count++;
                fwUpdateObj.fwUpdateStruct.binary_block_loaded = 0;
                DamienG.Security.Cryptography.Crc32 crc32 = new DamienG.Security.Cryptography.Crc32();
                String hash = String.Empty;
                // The CRC is computed by reopening the file, not from binary_file_data. The hash
                // bytes are joined as hex in order, so bytes 12 34 56 78 parse as 0x12345678.
                using (FileStream fs = File.Open(fwUpdateObj.fwUpdateStruct.binary_file_fullname, FileMode.Open, FileAccess.Read, FileShare.Read))
                    foreach (byte b in crc32.ComputeHash(fs))
                        hash += b.ToString("x2").ToLower();
                fwUpdateObj.fwUpdateStruct.fw_crc32 = UInt32.Parse(hash, System.Globalization.NumberStyles.HexNumber);

                txtBinaryFile.Text = fwUpdateObj.fwUpdateStruct.binary_file_fullname;
                lblFWUpdateTypeValue.Text = fwUpdateObj.fwTypeTextShort[(int)fwUpdateObj.fwUpdateStruct.fw_type];
                lblFWUpdateSizeValue.Text = fwUpdateObj.fwUpdateStruct.fw_size.ToString() + "  байт";
                // "X2" sets a minimum of two hex digits, not eight. For example, 0x0000ABCD shows
                // as "0xABCD".
                lblFWUpdateCRC32Value.Text = "0x" + fwUpdateObj.fwUpdateStruct.fw_crc32.ToString("X2");
                lblFWUpdateVersionValue.Text = fwUpdateObj.fwUpdateStruct.fw_version;
                lblFWUpdateCreateDateValue.Text = fwUpdateObj.fwUpdateStruct.binary_create_date.ToString("dd MM yyyy HH:mm:ss");
                lblFWUpdateProjectVersionValue.Text = lib.GetProjectVersionText(fwUpdateObj.fwUpdateStruct.project_version);
                lblDatablockCountValue.Text = fwUpdateObj.fwUpdateStruct.binary_block_count.ToString();
                lblBlocksLoadedValue.Text = fwUpdateObj.fwUpdateStruct.binary_block_loaded.ToString();

                buttonsFWUpdateEnable();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Queues one read pass of every firmware parameter block: current parameters, switch
        /// status, the three saved slots (types 1 to 3), the updated block and the bootloader
        /// parameters.
        /// </summary>
        void btnGetFWParameters_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue()) return;
            fwUpdateObj.action = FirmwareUpdate.FWAction.ReadFWParametersAction;
            ClearGetFWParameters(false);
            queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.GetFWParametersCurrent)); //чтение версии загрузчика (битый firmware)
            queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.GetFWSwitchStatus)); //to see what firmware is burned, is it
            for (byte type = 1; type <= 3; type++)
            {
                queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.GetFWParametersSaved, new byte[] { type })); //to see what firmware is burned, is it
            }
            queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.GetFWParametersUpdated));
            queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.GetBootLoadParams));
            // The bar maximum is the queue length, which is the seven frames queued above when
            // nothing else was waiting.
            FwUpdateProgressBarInit(queue.Count);
            SendNext();
        }

        /// <summary>
        /// Clears table 0 and tables 1 to 3, the same indices that btnGetFWParameters_Click reads.
        /// It also passes null to reset the read-update fields. clear_table is passed straight to
        /// ClearFWTable for every table.
        /// </summary>
        private void ClearGetFWParameters(bool clear_table)
        {
            fwUpdateObj.ClearFWTable(0, clear_table);
            lblFWSwitchStatusValue.Text = "";
            for (byte type = 1; type <= 3; type++)
            {
                fwUpdateObj.ClearFWTable(type, clear_table);
            }
            SetFWReadUpdateParameters(null);
            lblBootloaderVersionValue.Text = "";
        }

        /// <summary>
        /// Starts a firmware switch. Only the access-enable frame carrying the password is queued
        /// here, although the bar is sized for two steps.
        /// </summary>
        private void btnSwitchFW_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                byte[] pwd = GetPasswordArray();
                if (pwd == null)
                {
                    FWUpdateStop(english_language ? "Incorrect password" : "Некорректный пароль", true);
                    FWUpdateStopRequest = false;            //для того, чтобы FWGroupUpdateNextDevice выполнился
                    return;
                }
                // action is set before SendNext, so the running sequence is already recorded once
                // sending begins.
                fwUpdateObj.action = FirmwareUpdate.FWAction.SwitchFWAction;
                queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SetAccessEnable, pwd)); //команда для переключения загрузчика на исполняемое ВПО
                FwUpdateProgressBarInit(2);
                SendNext();
            }
            catch(Exception ex)
            {
                // A failure here goes to AbortQueue, while the save handler below sends its
                // failures to FWUpdateStop instead.
                AbortQueue(ex.Message, false, true);
            }
        }

        /// <summary>
        /// Starts a firmware save with the same access-enable frame as the switch. The bar is sized
        /// for three steps, and action SaveFWAction tells this sequence apart from the switch.
        /// </summary>
        private void btnFWUpdateSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                byte[] pwd = GetPasswordArray();
                if (pwd == null)
                {
                    FWUpdateStop(english_language ? "Incorrect password" : "Некорректный пароль", true);
                    FWUpdateStopRequest = false;            //для того, чтобы FWGroupUpdateNextDevice выполнился
                    return;
                }
                fwUpdateObj.action = FirmwareUpdate.FWAction.SaveFWAction;
                queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SetAccessEnable, pwd)); //команда для переключения загрузчика на исполняемое ВПО
                FwUpdateProgressBarInit(3);
                SendNext();
            }
            catch (Exception ex)
            {
                FWUpdateStop(ex.Message, true);
            }
        }

        /// <summary>
        /// Works as a toggle button. While an update runs (Tag 1) it stops the update, and
        /// otherwise it checks readiness, asks for confirmation and starts an update.
        /// </summary>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (((int)btnFWUpdate.Tag) == 1)
                {
                    btnFWUpdate.Enabled = false; //чтобы не нажимали в процессе прерывания обновления
                    string term_str = english_language ? "Firmware download interrupted" : "Обновление ВПО прервано";
                    FWUpdateStop(term_str, false);
                    // In a group run, a live TCP connection is closed and marked disconnected. The
                    // current device's record is then set to Terminated, passed back to
                    // GroupFWUpdateList and given a tooltip with the reason.
                    if (fwUpdateObj.fwUpdateStruct.group_download_active)
                    {
                        if (client_items.tcp_connection_status == tcp_connection_state.connect)
                        {
                            client_items.tcp_connection_status = tcp_connection_state.disconnect; //(клиент начнет реконнект)
                            client_items.server.Close();
                            buttonsFWUpdateEnable();
                        }
                        FirmwareUpdate.FWGroupUpdateStruct row = fwUpdateObj.GetGroupFWUpdateListRecord(fwUpdateObj.fwUpdateStruct.order_device_number);
                        row.Status = FirmwareUpdate.FWGroupUpdateStatus.Terminated;
                        fwUpdateObj.GroupFWUpdateList(row);
                        gridGroupFWUpdate.Rows[row.record_number].Cells["colState"].ToolTipText = term_str;
                        StartTimers(false, true);
                    }
                    // A zero maximum leaves the bar empty after the stop.
                    FwUpdateProgressBarInit(0);
                    return;
                }
                if (!AssertEmptyQueue()) return;
                if (!fwUpdateObj.CheckFWUpdateReady())
                {
                    MessageBox.Show(english_language ? "Firmware data is not filled" : "Не заполнены данные параметров прошивки",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Passing false selects the single-meter checks, which require an open session and
                // the user's confirmation.
                if (!GetFWUpdateEnable(false)) {return;}
                fwUpdateObj.action = FirmwareUpdate.FWAction.UpdateFWAction;
                queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.GetFWParametersUpdated)); //перевод загрузчика в режим программирования ВПО
                // The bar covers three leading steps, one step per data block and one final step.
                // For example, a 4-block file gives 3 + 4 + 1 = 8.
                FwUpdateProgressBarInit(3 + fwUpdateObj.fwUpdateStruct.binary_block_count + 1);
                SendNext();
            }
            catch (Exception ex)
            {
                AbortQueue(ex.Message, false, true);
            }
        }

        /// <summary>
        /// Marks the current firmware as the manufacture firmware. It runs only when fwUpdateObj
        /// allows it and a password is given, and it queues the access-enable frame with the bar
        /// sized for two steps.
        /// </summary>
        private void btnFWUpdateSaveAsManufacture_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AssertEmptyQueue()) return;
                if (!fwUpdateObj.CheckFWSaveAsManufactureReady())
                {
                    MessageBox.Show(english_language ? "Unable to set firmware as Manufacture FW" : "Невозможно установить ВПО как заводское", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                byte[] pwd = GetPasswordArray();
                if (pwd == null)
                {
                    FWUpdateStop(english_language ? "Incorrect password" : "Некорректный пароль", true);
                    FWUpdateStopRequest = false;            //для того, чтобы FWGroupUpdateNextDevice выполнился
                    return;
                }
                fwUpdateObj.action = FirmwareUpdate.FWAction.SaveAsManufacture;
                queue.Enqueue(MakeFrame((byte)RequestTypeCode.bootloaderCommand, (byte)FirmwareUpdate.FWMethodsEnum.SetAccessEnable, pwd)); //команда для переключения текущей ВПО на заводскую
                FwUpdateProgressBarInit(2);
                SendNext();
            }
            catch (Exception ex)
            {
                AbortQueue(ex.Message, false, true);
            }
        }

        /// <summary>
        /// Starts a group switch at the first grid row marked include. It returns after starting
        /// that one device, and if no row is included nothing happens.
        /// </summary>
        private void btnSwitchFWGroup_Click(object sender, EventArgs e)
        {
            for (int rIndex = 0; rIndex < gridGroupFWUpdate.RowCount; rIndex++)
            {
                FirmwareUpdate.FWGroupUpdateStruct row = fwUpdateObj.GetGroupFWUpdateListRecord(rIndex);
                if (row.include)
                {
                    fwUpdateObj.fwUpdateStruct.order_device_number = row.record_number;
                    fwUpdateObj.fwUpdateStruct.group_download_active = true;
                    // The switch flag is set and the save-as-manufacture flag cleared, the
                    // opposite of the handler below, so only one group operation is flagged at a
                    // time.
                    fwUpdateObj.fwUpdateStruct.group_switch_active = true;
                    fwUpdateObj.fwUpdateStruct.group_saveAsmanufacture_active = false;
                    // A serial of exactly 15 characters goes into the serial-number box. Any other
                    // length is used as the session address and must parse as a short, or
                    // short.Parse throws.
                    if (row.serial.Length != 15)
                    {
                        udnSessionAddr.Value = short.Parse(row.serial);
                    }
                    else
                    {
                        txtUdnSerialNumber.Text = row.serial;
                    }
                    // The record is marked InProgress and written back before
                    // fw_group_update_begin runs, so the list already shows the device as active.
                    row.Status = FirmwareUpdate.FWGroupUpdateStatus.InProgress;
                    fwUpdateObj.GroupFWUpdateList(row);
                    fw_group_update_begin(row);
                    return;
                }
            }
        }

        /// <summary>
        /// Same row selection and addressing as btnSwitchFWGroup_Click, but it flags a group
        /// save-as-manufacture instead of a switch.
        /// </summary>
        private void btnFWUpdateSaveAsManufactureGroup_Click(object sender, EventArgs e)
        {
            for (int rIndex = 0; rIndex < gridGroupFWUpdate.RowCount; rIndex++)
            {
                FirmwareUpdate.FWGroupUpdateStruct row = fwUpdateObj.GetGroupFWUpdateListRecord(rIndex);
                if (row.include)
                {
                    fwUpdateObj.fwUpdateStruct.order_device_number = row.record_number;
                    fwUpdateObj.fwUpdateStruct.group_download_active = true;
                    fwUpdateObj.fwUpdateStruct.group_saveAsmanufacture_active = true;
                    fwUpdateObj.fwUpdateStruct.group_switch_active = false;
                    if (row.serial.Length != 15)
                    {
                        udnSessionAddr.Value = short.Parse(row.serial);
                    }
                    else
                    {
                        txtUdnSerialNumber.Text = row.serial;
                    }
                    row.Status = FirmwareUpdate.FWGroupUpdateStatus.InProgress;
                    fwUpdateObj.GroupFWUpdateList(row);
                    fw_group_update_begin(row);
                    return;
                }
            }
        }

        private void txtPasswordFWUpdate_TextChanged(object sender, EventArgs e)
        {
            buttonsFWUpdateEnable();
        }

        /// <summary>
        /// Returns true only when the user answers Yes. The text of the prompt depends on the
        /// transport and on whether a TCP connection is already live.
        /// </summary>
        private bool GetFWUpdateEnable(bool group_update)
        {
            bool res = false;
            if (group_update)
            {
                // In group mode the transport is chosen by record 0 alone. A null ip_address means
                // COM, and anything else means TCP.
                if (fwUpdateObj.GetGroupFWUpdateListRecord(0).ip_address == null)
                {
                    if (client_items.server != null && client_items.tcp_connection_status == tcp_connection_state.connect)
                    {
                        if (DialogResult.Yes == MessageBox.Show(english_language ? "The meter firmware will be update through the COM port. Current TCP connection will be disconnected. All meters with the 'On' checkbox will be downloaded. Continue?" : "Обновление ВПО счетчиков будет произведено через COM порт. Текущее TCP подключение будет разорвано. Будут обновлены все счетчики, указанные в списке обновления при наличии флажка 'Вкл'. Продолжить?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Agreeing drops the live TCP connection before the group run starts.
                            // The status is set to disconnect before Close.
                            client_items.tcp_connection_status = tcp_connection_state.disconnect;
                            client_items.server.Close();
                            res = true;
                        }
                    }
                    else
                    {
                        if (DialogResult.Yes == MessageBox.Show(english_language ? "The meter firmware will be update through the COM port. All meters with the 'On' checkbox will be downloaded. Continue?" : "Обновление ВПО счетчиков будет произведено через COM порт. Будут обновлены все счетчики, указанные в списке обновления при наличии флажка 'Вкл'. Продолжить?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            res = true;
                        }
                    }
                }
                else
                {
                    if (client_items.server != null && client_items.tcp_connection_status == tcp_connection_state.connect)
                    {
                        if (DialogResult.Yes == MessageBox.Show(english_language ? "The meter firmware will be update via TCP. Current TCP connection will be disconnected. All meters with the 'On' checkbox will be downloaded. Continue?" : "Обновление ВПО счетчиков будет произведено через TCP. Текущее TCP подключение будет разорвано. Будут обновлены все счетчики, указанные в списке обновления при наличии флажка 'Вкл'. Продолжить?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            client_items.tcp_connection_status = tcp_connection_state.disconnect;
                            client_items.server.Close();
                            res = true;
                        }
                    }
                    else
                    {
                        if (DialogResult.Yes == MessageBox.Show(english_language ? "The meter firmware will be update via TCP connection. All meters with the 'On' checkbox will be downloaded. Continue?" : "Обновление ВПО счетчиков будет произведено через TCP. Будут обновлены все счетчики, указанные в списке обновления при наличии флажка 'Вкл'. Продолжить?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            res = true;
                        }
                    }
                }
            }
            else
            {
                // A non-null grpSession.Tag counts as an open session. Without one, the user is
                // only warned and the method returns false.
                if (grpSession.Tag != null)
                {
                    if (client_items.server != null && client_items.tcp_connection_status == tcp_connection_state.connect)
                    {
                        if (DialogResult.Yes == MessageBox.Show(english_language ? "The meter firmware will be update via current TCP connection. Continue?" : "Обновление ВПО счетчика будет произведено через текущее TCP подключение. Продолжить?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            res = true;
                        }
                    }
                    else
                    {
                        if (DialogResult.Yes == MessageBox.Show(english_language ? "The meter firmware will be update through the selected COM port. Continue?" : "Обновление ВПО счетчика будет произведено через выбранный COM порт. Продолжить?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            res = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(english_language ? "To update the firmware, you must open a session" : "Для обновления ВПО необходимо открыть сеанс связи со счетчиком", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return res;
        }
        #endregion
    }
}
