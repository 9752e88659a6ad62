using System;
using System.Text;
using System.Data;	
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Generic;

namespace MeterTool
{
    class FirmwareUpdate		// Класс с переменными для работы с прошивкой
    {
		// Структура для отображения выполнения обновления ПО в ProgressBar
        public struct FwProgressBar { 	// Структура для отображения выполнения обновления ПО в ProgressBar
			public UInt16 PacketsCount;		// Количество пакетов обновления ПО
			public UInt16 done;				// Количество обработанных пакетов обновления ПО
			/// <summary>
			/// The setter raises FWProgressBarValueChange. Writing done directly skips the event.
			/// </summary>
			public UInt16 PacketsDone 		// Количество обработанных пакетов обновления ПО
			{
				get 
				{ 
					return this.done; 
				}
				set 
				{
					this.done = value;
					if (FWProgressBarValueChange != null)
						FWProgressBarValueChange();
				}
			}
			public UInt16 Value;			// Значение выполнения обновления ПО
			public Color Color;				// Цвет ProgressBar
			public bool error;				// Ошибка обновления
			/// <summary>
			/// The setter raises FWProgressBarErrorChange. Writing error directly skips the event.
			/// </summary>
			public bool Error 				// Ошибка обновления
			{
				get 
				{ 
					return this.error; 
				}
				set 
				{
					this.error = value;
					if (FWProgressBarErrorChange != null)
						FWProgressBarErrorChange();
				}
			}
        };

        public static event Action FWProgressBarValueChange;			// Событие изменения внутренней переменной обрабатываемых пакетов State.PacketsDone
        public static event Action FWProgressBarErrorChange;			// Событие изменения внутренней переменной ошибки обновления State.Error

		public struct FWGroupUpdateStruct
		{
			public int record_number;									// Порядковый номер устройства в списке
			public IPAddress ip_address;								// IP адрес
			public ushort ip_port;										// IP порт (0..65535)
			public string com_port;										// COM порт
            public string serial;                                       // Серийный номер устройства
			FWGroupUpdateStatus status;									// Статус обновления ПО устройства		
			/// <summary>
			/// The setter passes a copy of the struct to subscribers. Writing status directly does
			/// not update the table row.
			/// </summary>
			public FWGroupUpdateStatus Status 							// Статус обновления ПО устройства
			{
				get
				{
					return this.status; 
				}
				set
				{
					this.status = value;
					if (FWGroupUpdateStatusChange != null)
						FWGroupUpdateStatusChange(this);
				}
			}
			public bool include;										// Участие в группового обновления ПО устройства
		};

		public enum FWGroupUpdateStatus { Waiting, InProgress, Success, Error, Skipped, Terminated, Len };		// Статус выполнения обновления ПО
		public enum FWGroupUpdateFileErrors 	{	
													NO_ERROR,				// Файл списка для обновления прошивки прочитан успешно
													INVALID_IP_ADDRESS,		// Некорректный IP адрес в файле списка для обновления прошивки
													INVALID_IP_PORT,		// Некорректный IP порт в файле списка для обновления прошивки
													INVALID_COM_PORT,		// Выбранный COM порт не существует
													INVALID_SERIAL_NUMBER,	// Неккоректный серийный номер устройства в файле списка для обновления прошивки
													INVALID_FILE_FORMAT,	// Некорректный формат файла списка для обновления прошивки
													INVALID_TABLE_INDEX		// Неккоректный индекс строки таблицы
												}		

		public static event Action<FWGroupUpdateStruct> FWGroupUpdateStatusChange;	// Событие изменения статуса обновления ПО группы устройств

		#region  Переменные / поля класса
		Lib lib = new Lib();

		private FwProgressBar progress_state;								// Состояние ProgressBar обновления ПО

        public struct FWUpdateParametersStruct
        {
			public FWTypeEnum fw_type;										// Тип ВПО
            public string binary_file_name;                                 // Имя файла обновления ПО
            public string binary_file_fullname;                             // Полный путь к файлу обновления ПО
            public byte[] binary_file_data;                                 // Файл обновления ПО
            public UInt32 fw_size;                                          // Размер файла обновления ПО
            public UInt32 fw_crc32;                                         // Контрольная сумма
            public string fw_version;                                       // Версия ВПО
            public UInt32 project_version;                                  // Версия проекта
            public DateTime binary_create_date;                             // Дата файла обновления ПО
            public UInt16 binary_block_count;                              // Количество блоков для обновления ВПО
            public UInt16 binary_block_loaded;                             // Количество успешно загруженных блоков для обновления ВПО
            public byte binary_block_size;                                  // Размер блока данных пакета обновления ВПО 32, 64, 128, 160, 192 байта
			public bool group_download_active;								// Групповое обновление ПО
			public int order_device_number;									// Номер участвующего в групповом обновлении устройства в очереди на обновление ПО
			public bool group_switch_active;                                // Групповое переключение ВПО
			public bool group_saveAsmanufacture_active;             // Группой сохранение текущего ВПО как заводское
        };

		public struct FWReadUpdateParametersStruct
		{
			public FWTypeEnum fw_type;										// Тип ВПО
			public UInt32 fw_size;											// Размер ВПО
			public UInt32 fw_crc32;											// Контрольная сумма
			public string fw_version;										// Версия ВПО
			public UInt32 project_version;									// Версия проекта
            public UInt16 binary_block_count;                               // Количество блоков для обновления ВПО
			public UInt16 binary_block_saved;								// Количество сохраненных в EEPROM внутреннего Flash контроллера блоков для обновления ВПО
			public byte binary_block_size;
		};

		public struct FWParametersStruct
		{
			public FWTypeEnum fw_type;										// Тип ВПО								
			public UInt32 fw_size;											// Размер ВПО в байтах
			public UInt32 fw_crc32;											// Контрольная сумма
			public String fw_version;										// Номер версии ВПО
			public UInt32 project_version;									// Номер версии проекта
        };
        
		public struct FWSwitchStatusStruct
		{
			public FWTypeEnum fw_type;										// Тип ВПО
			public FWSwitchStatusEnum fw_status;							// Код результата переключения ВПО
			public byte minutes;											// Минуты	(от 0 до 59)
			public byte hours;												// Часы		(от 0 до 23)
			public byte mday;												// День		(от 1 до 31)
			public byte month;												// Месяц	(от 1 до 12)
			public byte year;												// Год		(от 0 до 99)   - 2000+'year' 
		};

		/// <summary>
		/// Reply layout offsets in bytes: TYPE 0, SIZE 1, CRC32 5, VERSION 9, PROJECT_VERSION 13,
		/// BLOCK_SIZE 17, BLOCK_LOADED 18, BLOCK_COUNT 20. A reply to read up to BLOCK_COUNT must
		/// hold at least 22 bytes.
		/// </summary>
		private enum FWShift 	{ TYPE = 0, SIZE = FWShift.TYPE + 1, CRC32 = FWShift.SIZE + 4, VERSION = FWShift.CRC32 + 4, PROJECT_VERSION = FWShift.VERSION + 4, BLOCK_SIZE = FWShift.PROJECT_VERSION + 4, BLOCK_LOADED = FWShift.BLOCK_SIZE  + 1, BLOCK_COUNT = FWShift.BLOCK_LOADED + 2};

        public enum FWTypeEnum				{ 
											FWCurrent, 						// Тип ВПО - текущее ВПО 
											FWManufacture, 					// Тип ВПО - Загруженное заводское ВПО
                                            FWVellalixModbus,						// Тип ВПО - Загруженное VellalixModbus ВПО
											FWVellalixDLMS,						// Тип ВПО - Загруженное VellalixDLMS ВПО
											FWNotDefined = 0xFF				// Тип ВПО - ВПО не загружено 
											}; 

        public enum FWSwitchStatusEnum 		{	
											SWITCH_SUCCESS = 0x00,			// Успешное переключение (пароль, CRC32, наличие ВПО в EEPROM внешнего Flash)	
											SWITCH_INVALID_CRC32,			// Неуспешное переключение (неверная контрольная сумма)
											SWITCH_FIRMWARE_NOT_FOUND,		// Неуспешное переключение (ВПО не найдено)
											SWITCH_INTERNAL_MEMORY_WRITE_ERROR,	// Неуспешное переключение (ошибка записи во внутреннюю FLASH память контроллера)
											SWITCH_EXTERNAL_MEMORY_WRITE_ERROR,	// Неуспешное переключение (ошибка записи во внешнюю FLASH память)
											SWITCH_UNKNOWN_ERROR = 0xFF,	// Неизвестная ошибка
											}; 
            
		public enum FWInterfaceStatusEnum 	{
											INTERFACE_SUCCESS = 0x00,
											INTERFACE_INVALID_CRC32,
											INTERFACE_HARDFAULT,
											INTERFACE_WATCHDOG,
											INTERFACE_FW_NOT_LOADED,
											INTERFACE_MEMORY_LOCK,
											INTERFACE_INVALID_PASSWORD,
											INTERFACE_INVALID_BLOCK_SIZE,
											INTERFACE_INVALID_PROJECT_VERSION,
											INTERFACE_INVALID_FW_TYPE,
											INTERFACE_INVALID_PACKET_NUMBER,
											};
		public enum FWAction 				{
											NoAction,
											ReadFWParametersAction,								
											WriteFWParametersAction,
											SwitchFWAction,
                                            SaveFWAction,
                                            UpdateFWAction,
                                            UpdateFWContinueAction,
                                            SaveAsManufacture,
                                            UpdateFinish,
        									}
		public enum FWMethodsEnum 			{
											NoOperation,
											GetFWParametersCurrent,
											GetFWSwitchStatus,
											SwitchFWType,
											SetAccessEnable,
											GetFWParametersSaved,
											GetFWParametersUpdated,
											SetFWParametersUpdated,
											SetFWUpdateBinaryData,
											SaveFWUpdate,
											GetBootLoadParams,
											SetFwAsManufacture,
											}
        public static FWParametersStruct fwCurrentStruct = new FWParametersStruct();
        public static FWParametersStruct fwLoadedManufactureStruct = new FWParametersStruct();
        public static FWParametersStruct fwLoadedModbusStruct = new FWParametersStruct();
        public static FWParametersStruct fwLoadedDLMSStruct = new FWParametersStruct();

		/// <summary>
		/// The array holds copies of the static structs. Writes to fw_struct do not reach
		/// fwCurrentStruct and the others.
		/// </summary>
		public FWParametersStruct[] fw_struct = { fwCurrentStruct, fwLoadedManufactureStruct, fwLoadedModbusStruct, fwLoadedDLMSStruct };

		public FWUpdateParametersStruct fwUpdateStruct = new FWUpdateParametersStruct();
		public FWSwitchStatusStruct fwSwitchStatus = new FWSwitchStatusStruct();
		public FWReadUpdateParametersStruct fwReadUpdateParametersStruct = new FWReadUpdateParametersStruct();
        public FWAction action = FWAction.NoAction;

        public string[] FWTypeText = { "Текущее ВПО", "Заводское ВПО", "VellalixModbus ВПО", "VellalixDLMS ВПО", "ВПО не загружено" };		// Описание типа ВПО
		public string[] fwTypeTextShort = { "Текущее", "Заводское", "VellalixModbus", "VellalixDLMS", "Не загружено" };					// Описание типа ВПО
		public string[] fwTypeString_cboFwType = { "Текущее ВПО", "Загруженное ВПО Заводское", "Загруженное ВПО VellalixModbus", "Загруженное ВПО VellalixDLMS" };	//Элементы выпадающего списка типов ВПО для файла обновления ВПО вкладки ВПО
		private string[] FWParametersText = { "Тип ВПО", "Размер ВПО", "CRC32", "Версия ВПО", "Версия проекта" };						// Названия параметров ВПО
        /// <summary>
        /// Indexed by FWInterfaceStatusEnum, so the entries must follow the enum order.
        /// </summary>
        public string[] FWInterfaceStatusText = {	"Успешно", 							// Intarface сообщения 
													"Неверная контрольная сумма",
													"Hardfault",
													"Сброс по Watchdog",
													"ВПО не загружено",
													"Доступ к памяти заблокирован",
													"Неверный пароль",
													"Неверный размер блока данных",
													"Неверная версия проекта",
													"Неверный тип ВПО",
													"Неверный индекс пакета данных"
												};
		public string[] FWSwitchStatusText = { 	"успешно",										// Switch сообщения
												"неуспешно. Неверная контрольная сумма",
												"неуспешно. ВПО не найдено",
												"неуспешно. Ошибка записи во внутреннюю FLASH память контроллера",
												"неуспешно. Ошибка записи во внешнюю FLASH память",
												"неуспешно. Неизвестная ошибка"
											};

		/// <summary>
		/// Indexed by FWGroupUpdateFileErrors, with an empty entry for NO_ERROR.
		/// </summary>
		public string[] FWGroupUpdateFileErrorsText = {			// Ошибки при работе с файлом с параметрами обновления
														"",
														"Некорректный IP адрес в файле списка для обновления прошивки",
														"Некорректный IP порт в файле списка для обновления прошивки",
														"Выбранный COM порт не существует",
														"Некорректный серийный номер устройства в файле списка для обновления прошивки",
														"Некорректный формат файла списка для обновления прошивки",
														"Некорректный индекс строки таблицы"
														};

		/// <summary>
		/// Indexed by FWGroupUpdateStatus, so the entry order must follow the enum.
		/// </summary>
		private string[] FWGroupUpdateStateText = { "Waiting", "In progress...", "Successful", "Failed", "Skipped", "Aborted" };			// Статус операции обновления ПО (GroupFWUpdate)
		/// <summary>
		/// Indexed by FWGroupUpdateStatus in the same order as FWGroupUpdateStateText.
		/// </summary>
		public Color[] FWGroupUpdateStateColor = { Color.Black, Color.Blue, Color.Green, Color.Red, Color.Purple, Color.Red };				// Цвет операции обновления ПО (GroupFWUpdate)

		// Количество формируемых передаваемых данных по методам 
        // 0 NoOperation                    не определено
        // 1 GetFWParametersCurrent         без параметров метода
        // 2 GetFWSwitchStatus              без параметров метода
        // 3 SwitchFWType                   c одним параметром метода - тип ВПО (uint)
        // 4 SetAccessEnable                с параметром метода char[16] - пароль, 1 - признак операции - очистить внутреннюю память или нет
        // 5 GetFWParametersSaved           без параметров метода
        // 6 GetFWParametersUpdated         без параметров метода
        // 7 SetFWParametersUpdated         c параметрами метода - FWTypeEnum, UInt32, UInt32, char[4], UInt32
        // 8 SetFWUpdateBinaryData          c параметрами метода - FWTypeEnum, UInt32, UInt16, UInt16, Byte[]
        // 9 SaveFWUpdate                   без параметров метода
        // 10 GetBootLoadParams             без параметров метода
		public int[] FWMethodsDataNumber = {  0, 17, 7, 1, 1, 17, 22, 1, 10, 1, 4, 1 };	

		public byte[] fwBlockSize = { 32, 64, 128, 160, 192 };					// Размер блока данных пакета для обновления ВПО

		#region  Вкладка "Firmware"
		/// <summary>
		/// Table order must match FWTypeEnum values 0..3, because methods index fw_table by
		/// (int)fw_type.
		/// </summary>
		public System.Data.DataTable[] fw_table = { table_fwCurrent, table_fwManufacture, table_fwVellalixModbus, table_fwVellalixDLMS };
		private static System.Data.DataTable table_fwCurrent = new DataTable();
		private static System.Data.DataTable table_fwManufacture = new DataTable();
		private static System.Data.DataTable table_fwVellalixModbus = new DataTable();
		private static System.Data.DataTable table_fwVellalixDLMS = new DataTable();
		#endregion

		#region  Вкладка "Групповое обновление ПО"
		private static System.Data.DataTable GroupFWUpdTable = new DataTable();				// Таблица групового обновления ПО
		private List<FWGroupUpdateStruct> ListGroupFWUpdate = new List<FWGroupUpdateStruct>();	// Список устройств для обновленияв памяти
		#endregion

		#endregion

        #region  Функции класса

        /// <summary>
        /// Recreates the same two columns and five parameter rows in all four tables. Row order
        /// follows FWParametersText, and other methods address the rows by index 0..4.
        /// </summary>
        public DataTable fwInit() 	// Инициализация таблиц для вывода информации о ВПО устройства на форму FwStatus (Вкладка Прошивка) 
		{
			foreach (DataTable table in fw_table)
			{
				table.Clear();
				table.Columns.Clear();
				table.Rows.Clear();

				table.Columns.Add("FWCurrentParameter", typeof(string));			
				table.Columns.Add("FWCurrentValue", typeof(string));

				for (int i = 0; i < FWParametersText.Length; i++)
				   table.Rows.Add(new object[] { FWParametersText[i], "" });	
			}

            return FirmwareUpdate.table_fwCurrent;
        }


		/// <summary>
		/// Indexes 0..3 map to the four firmware tables. Any other index gives null.
		/// </summary>
		public DataTable GetFwDataTable(int index_table)
		{
			DataTable result = null;

			switch (index_table)
			{
				case 0:
					result = table_fwCurrent;
					break;
				case 1:
					result = table_fwManufacture;
					break;
                case 2:
                    result = table_fwVellalixModbus;
					break;
				case 3:
					result = table_fwVellalixDLMS;
					break;
				default:
					break;
			}

			return result;
		}

		/// <summary>
		/// table_index must be below 4, because the last FWTypeText entry is the "not loaded" text
		/// and not a table. clear_table leaves blank cells, otherwise dashes are shown.
		/// </summary>
		public void ClearFWTable(int table_index, bool clear_table)
		{
			if (table_index < (FWTypeText.Length - 1))
			{
				this.fw_struct[table_index].fw_type = FWTypeEnum.FWNotDefined;
				this.fw_struct[table_index].fw_size = lib.nsetU32;
				this.fw_struct[table_index].fw_crc32 = lib.nsetU32;
				this.fw_struct[table_index].fw_version = null;
				this.fw_struct[table_index].project_version = lib.nsetU32;

				this.fw_table[table_index].Rows[0]["FWCurrentValue"] = clear_table ? "" : this.FWTypeText[this.FWTypeText.Length - 1];
				this.fw_table[table_index].Rows[1]["FWCurrentValue"] = clear_table ? "" :"-";
				this.fw_table[table_index].Rows[2]["FWCurrentValue"] = clear_table ? "" :"-";
				this.fw_table[table_index].Rows[3]["FWCurrentValue"] = clear_table ? "" :"-";
				this.fw_table[table_index].Rows[4]["FWCurrentValue"] = clear_table ? "" :"-";
			}
		}

		/// <summary>
		/// Setting PacketsDone raises FWProgressBarValueChange. error is set directly, so resetting
		/// it does not raise the error event.
		/// </summary>
		public FwProgressBar GetProgressBarInit(int max_value)
		{
			progress_state.Color = System.Drawing.Color.Navy;
			progress_state.PacketsCount = (ushort)max_value;
			progress_state.PacketsDone = 0;
			progress_state.Value  = 0;
			progress_state.error = false;

			return progress_state;
		}

		/// <summary>
		/// Value follows PacketsDone only while it does not exceed PacketsCount. The color is red
		/// on error, green when all packets are done, and navy otherwise.
		/// </summary>
		public FwProgressBar GetProgressBarValue()
		{
			if (progress_state.PacketsCount > 0 && progress_state.PacketsDone <= progress_state.PacketsCount)
			{
				progress_state.Value = progress_state.PacketsDone;

				if (progress_state.error)
                	progress_state.Color = System.Drawing.Color.Red;
				else if (progress_state.PacketsDone == progress_state.PacketsCount)		// Обработаны все пакеты - обновление ПО выполнено успешно
					progress_state.Color = System.Drawing.Color.ForestGreen;
				else
					progress_state.Color = System.Drawing.Color.Navy;
			}

			return progress_state;
		}
		
		public void AddProgressBarValue(int add_done)
		{
			// This goes through the PacketsDone setter, so every increment raises the progress
			// event. The UInt16 sum wraps above 65535.
			this.progress_state.PacketsDone += (UInt16)add_done;
		}

		public void SetProgressBarError()
		{
			this.progress_state.Error = true;
		}

        /// <summary>
        /// Saving is allowed only when the meter reports every block as stored, that is
        /// binary_block_saved equals binary_block_count, with valid sizes and type.
        /// </summary>
        public Boolean GetEnableButtonSaveUpdate()
        {
            bool button_enable = false;

            if(fwReadUpdateParametersStruct.binary_block_count > 0 && fwReadUpdateParametersStruct.binary_block_size > 0 && fwReadUpdateParametersStruct.fw_size > 0 && 
                fwReadUpdateParametersStruct.project_version > 0 && fwReadUpdateParametersStruct.binary_block_count == fwReadUpdateParametersStruct.binary_block_saved && 
                fwReadUpdateParametersStruct.fw_type != FWTypeEnum.FWNotDefined)
                button_enable = true;

			return button_enable;
        }

        /// <summary>
        /// Enables switching only to a stored firmware slot (index above 0) whose type differs from
        /// the current one and whose parameters are all set. A slot with a null fw_version that
        /// passes the earlier checks will throw.
        /// </summary>
        public Boolean GetEnableButtonSwitchSW(int fwIndex)        		// Активация кнопки "Запуск" в зависимости от записей в таблице ВПО
        {
			bool button_enable = false;

			if (fwIndex != -1 && fwIndex != 0)	// Выбрано не текущее ВПО и не -1
			{
                if (this.fw_struct[fwIndex].fw_type != this.fw_struct[0].fw_type &&
                    this.fw_struct[fwIndex].fw_type != FWTypeEnum.FWNotDefined &&
                    this.fw_struct[fwIndex].fw_size != 0 &&
                    this.fw_struct[fwIndex].fw_crc32 != 0 &&
                    this.fw_struct[fwIndex].fw_version.Length > 0 &&
                    this.fw_struct[fwIndex].project_version != 0)

                    button_enable = true;
            }
			
			return button_enable;
        }

        /// <summary>
        /// Builds one upload packet: a 10-byte header (type, project version, block index, block
        /// count, block size) followed by that block's slice of the binary file. Block indexes are
        /// 1-based; index 0 or an index past binary_block_count gives null.
        /// </summary>
        public byte[] CreateFWUpdatePacketData(UInt16 index_block)	// Формирование пакета данных для обновления FW
        {
            byte[] packet_data;
			int block_length = 0;

			if (index_block == 0 || index_block > fwUpdateStruct.binary_block_count)
				return null;
			
            packet_data = new byte[10];				// Данные пакета FW
            packet_data[0] = (byte)this.fwUpdateStruct.fw_type;

            System.Array.Copy(BitConverter.GetBytes(this.fwUpdateStruct.project_version), 0, packet_data, 1, 4);		// Формирование пакета для обновления ВПО
            // BitConverter uses the machine's byte order, which is little-endian on the usual
            // Windows platforms. The meter reads the multi-byte fields in that same order.
            System.Array.Copy(BitConverter.GetBytes(index_block), 0, packet_data, 5, 2);
            System.Array.Copy(BitConverter.GetBytes(this.fwUpdateStruct.binary_block_count), 0, packet_data, 7, 2);
            packet_data[9] = this.fwUpdateStruct.binary_block_size;

			// Only the last block may be shorter. Example: a 1000-byte file with 64-byte blocks
			// and 16 blocks gives 64 bytes for blocks 1..15 and 1000 - 15*64 = 40 bytes for block
			// 16.
			if (index_block == this.fwUpdateStruct.binary_block_count)			// Формирование данных для обновления прошивки для последнего пакета
				block_length = this.fwUpdateStruct.binary_file_data.Length - (index_block - 1) * this.fwUpdateStruct.binary_block_size;
			else																// Формирование данных для обновления прошивки для всех пакетов кроме последнего
				block_length = this.fwUpdateStruct.binary_block_size;

			// A zero or negative length gives null instead of an empty payload. This happens when
			// the file is not longer than (count-1)*size, so binary_block_count has to match the
			// file length.
			if (block_length > 0)
			{
				byte[] buf = new byte[packet_data.Length + block_length];
				System.Array.Copy(packet_data, 0, buf, 0, packet_data.Length);
            	System.Array.Copy(this.fwUpdateStruct.binary_file_data, (index_block - 1) * this.fwUpdateStruct.binary_block_size, buf, packet_data.Length, block_length);
				return buf;
			}

			return null;
        }


		/// <summary>
		/// Adds the columns to the shared static table. A second call would try to add columns that
		/// already exist.
		/// </summary>
		public DataTable GroupFWUpdateInit()
		{
			GroupFWUpdTable.Columns.Add("colNumber", typeof(string));
			GroupFWUpdTable.Columns.Add("colIPAddress", typeof(string));
			GroupFWUpdTable.Columns.Add("colPort", typeof(string));
			GroupFWUpdTable.Columns.Add("colSerial", typeof(string));
			GroupFWUpdTable.Columns.Add("colState", typeof(string));
			GroupFWUpdTable.Columns.Add("colRun", typeof(System.Boolean));

			return GroupFWUpdTable;
		}

		/// <summary>
		/// Rebuilds the group update list from file lines. The format is "COM;serial" or
		/// "IP;port;serial", separated by ';'. Empty fields are dropped and spaces are removed. The
		/// first bad line stops parsing and returns its error, and the lines before it stay loaded.
		/// </summary>
		public FWGroupUpdateFileErrors GroupFWUpdateListTableCreate(string[] lines)			// Создание таблицы GroupFWUpdTable для обновления ПО устройств
		{
			FWGroupUpdateFileErrors error = FWGroupUpdateFileErrors.NO_ERROR;
			char[] delimiterChars = {';'};
		
			ListGroupFWUpdate.Clear();									// Сброс таблицы и списка в памяти
			GroupFWUpdTable.Rows.Clear();

			for (int i = 0; i < lines.Length; i++)						// Считывание лимитированных записей из файлового потока
			{
				string[] words = lines[i].Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);		// Очередная строка для чтения
				
				FWGroupUpdateStruct record = new FWGroupUpdateStruct();
				IPAddress buf_addr = null;
				UInt16 buf_port = 0;
				string buf_com = "";
				string buf_serial = "";
				
				// The port list is read once for every line. A COM entry is accepted only if that
				// port exists on this machine right now.
				string[] com_list = SerialPort.GetPortNames();		// Проверка на формат записи - COM порт или ip и port

				if (words.Length == 2)			// Формат записи с COM портом
				{
					bool port_found = false;
					for (int c = 0; c < com_list.Length; c++)
					{
						if (words[0].Replace(" ", "") == com_list[c])
						{
							port_found = true;
							buf_com = com_list[c];
							break;
						}
					}

					if (!port_found)
					{
						error = FWGroupUpdateFileErrors.INVALID_COM_PORT;
						break;			// Формат файла для дальнейшего обновления не корректный
					}

					// A serial number after a COM port is not length-checked. Only the IP form
					// requires exactly 15 characters.
					buf_serial = words[1].Replace(" ", "");
				}
				else if (words.Length == 3)		// Формат записи с IP и Port
				{
					if (!IPAddress.TryParse(words[0].Replace(" ", ""), out buf_addr))
					{
						error = FWGroupUpdateFileErrors.INVALID_IP_ADDRESS;
						break;			// Формат файла для дальнейшего обновления не корректный
					}

					if (!UInt16.TryParse(words[1].Replace(" ", ""), out buf_port))
					{
						error = FWGroupUpdateFileErrors.INVALID_IP_PORT;
						break;			// Формат файла для дальнейшего обновления не корректный
					}

					buf_serial = words[2].Replace(" ", "");

					if(buf_serial.Length != 15)
					{
						error = FWGroupUpdateFileErrors.INVALID_SERIAL_NUMBER;
						break;			// Формат файла для дальнейшего обновления не корректный
					}
				}
				else						// Прочая запись
				{
					error = FWGroupUpdateFileErrors.INVALID_FILE_FORMAT;
					break;			// Формат файла для дальнейшего обновления не корректный
				}


				// Subscribers are cleared before the records are built. Setting Status below would
				// otherwise raise the event for a row that does not exist yet.
				FWGroupUpdateStatusChange = null;											// Сброс события перед формировнаием таблиц и списков
				if (error == FWGroupUpdateFileErrors.NO_ERROR)								// В файле обновления записан корректный формат ПО
				{
					// record_number is the line index in the file and doubles as the row index in
					// GroupFWUpdTable and ListGroupFWUpdate. They match only because parsing stops
					// at the first bad line and no line is skipped.
					record.record_number = i;											// Запомнить порядковый номер УСПД в списке
                    record.ip_address = buf_addr;										// Запомнить IP адрес УСПД
                    record.ip_port = buf_port;											// Запомнить IP порт УСПД
                    record.com_port = buf_com;											// Запомнить COM порт УСПД
                    record.serial = buf_serial;											// Запомнить серийный номер УСПД
                    record.include = true;
					record.Status = FWGroupUpdateStatus.Waiting;							// Запомнить Статус обновления ПО
					ListGroupFWUpdate.Add(record);
					
					GroupFWUpdTable.Rows.Add(new object[] 
														{ 
														record.record_number.ToString(), 
														record.ip_address == null ? "-" : record.ip_address.ToString(), 
														record.ip_address == null ? record.com_port : record.ip_port.ToString(), 
														record.serial, 
														this.FWGroupUpdateStateText[(int)record.Status],
														record.include 
														}); 
				}
			}

			// The row-update handler is attached only after the list is complete. It replaces any
			// earlier handlers, so every later status change redraws the matching table row.
			FWGroupUpdateStatusChange += (FWGroupUpdateStruct data) =>					// Создание делегата события в таблице GroupFWUpdTable
				{
					this.GroupFWUpdateTable(data);
				};

			return error;
		}

		/// <summary>
		/// Writes every field of a record back into its table row, using record_number as the row
		/// index.
		/// </summary>
		private void GroupFWUpdateTable(FWGroupUpdateStruct data_row)			// Изменение записи таблицы GroupFWUpdTable
		{
			GroupFWUpdTable.Rows[data_row.record_number]["colNumber"] = (data_row.record_number).ToString();
			GroupFWUpdTable.Rows[data_row.record_number]["colIPAddress"] = data_row.ip_address == null ? "-" : data_row.ip_address.ToString();
			GroupFWUpdTable.Rows[data_row.record_number]["colPort"] = (data_row.ip_address == null ? data_row.com_port : data_row.ip_port.ToString());
			GroupFWUpdTable.Rows[data_row.record_number]["colSerial"] = data_row.serial;
			GroupFWUpdTable.Rows[data_row.record_number]["colState"] = this.FWGroupUpdateStateText[(int)data_row.Status];
			GroupFWUpdTable.Rows[data_row.record_number]["colRun"] = data_row.include;
		}

		public FWGroupUpdateStruct GetGroupFWUpdateListRecord(int index)					// Возврат записи из списка
		{						
			// An index past the end returns an empty record instead of throwing.
			if (index >= this.ListGroupFWUpdate.Count)
				return new FWGroupUpdateStruct();

			return this.ListGroupFWUpdate[index];
		}

		public Color GetColorGroupFWUpdate(int row_index)		// Определения цвета задачи обновления ПО устройства 
		{
			return this.FWGroupUpdateStateColor[(int)this.ListGroupFWUpdate[row_index].Status];
		}

		/// <summary>
		/// Replaces the list entry at record_number by inserting the new entry and removing the old
		/// one, which has shifted up by one. The index is not checked against negative values.
		/// </summary>
		public FWGroupUpdateFileErrors GroupFWUpdateList(FWGroupUpdateStruct data_row)	// Изменение записи списка GroupFWUpdTable
		{
			FWGroupUpdateFileErrors error = FWGroupUpdateFileErrors.NO_ERROR;
			if (data_row.record_number < ListGroupFWUpdate.Count)
			{
				ListGroupFWUpdate.Insert(data_row.record_number, data_row);
				ListGroupFWUpdate.RemoveAt(data_row.record_number + 1);
			}
			else
				error = FWGroupUpdateFileErrors.INVALID_TABLE_INDEX;

			return error;
		}

		public bool IsFWGroupUpdateAllDeviceSelected()
		{
			bool select_all = true;

			for (int i = 0; i < this.ListGroupFWUpdate.Count; i++)			// Проверить выбраны ли все устройства для обновленя ПО
				if (this.ListGroupFWUpdate[i].include == false)
				{
					select_all = false;
					break;
				}

			return select_all;
		}

		public bool IsFWGroupUpdateAnyoneDeviceSelected()
		{
			bool any_selected = false;

			for (int i = 0; i < this.ListGroupFWUpdate.Count; i++)			// Проверить выбрано ли хотя бы одно устройство для обновленя ПО
				if (this.ListGroupFWUpdate[i].include == true)
				{
					any_selected = true;
					break;
				}

			return any_selected;
		}

		public void SetFWGroupUpdateAllInclude(bool all_devices)
		{
			for (int i = 0; i < GroupFWUpdTable.Rows.Count; i++)
			{
				FWGroupUpdateStruct data_row = this.GetGroupFWUpdateListRecord(i);
				
				data_row.include = all_devices;
				this.GroupFWUpdateList(data_row);

				GroupFWUpdTable.Rows[i]["colRun"] = all_devices;
			}
		}

		public void SetFWData(byte[] data, FWTypeEnum fw_type, FWTypeEnum active_fw_type)				// Заполнение таблицы ВПО устройства
        {
            // The first byte gives the firmware type. 0xFF, or any byte that is not an enum value,
            // fills the slot with "not set" markers instead of parsing the rest of the reply.
            if (Enum.IsDefined(typeof(FWTypeEnum), (FWTypeEnum)data[(int)FWShift.TYPE]) && data[(int)FWShift.TYPE] != 255)
            {
                // The data goes into the slot chosen by fw_type, the table the caller asked for.
                // It does not go into the slot of the type byte carried in the reply.
                this.fw_struct[(int)fw_type].fw_type = (FWTypeEnum)data[(int)FWShift.TYPE];
                this.fw_struct[(int)fw_type].fw_size = BitConverter.ToUInt32(data, (int)FWShift.SIZE);
                this.fw_struct[(int)fw_type].fw_crc32 = BitConverter.ToUInt32(data, (int)FWShift.CRC32);
                // The version is exactly 4 ASCII bytes. Other code treats a version of length 4 as
                // valid.
                this.fw_struct[(int)fw_type].fw_version = System.Text.Encoding.ASCII.GetString(data, (int)FWShift.VERSION, 4);
                this.fw_struct[(int)fw_type].project_version = BitConverter.ToUInt32(data, (int)FWShift.PROJECT_VERSION);
            }
            else
            {
				this.fw_struct[(int)fw_type].fw_type = FWTypeEnum.FWNotDefined;
				this.fw_struct[(int)fw_type].fw_size = lib.nsetU32;
				this.fw_struct[(int)fw_type].fw_crc32 = lib.nsetU32;
				this.fw_struct[(int)fw_type].fw_version = null;
				this.fw_struct[(int)fw_type].project_version = lib.nsetU32;
            }

            this.SetFWTable(fw_type);	// Перевести показания таблицы в формат display
        }


        private void SetFWTable(FWTypeEnum fw_type)     		// Перевести в читабельный вид таблицы ВПО устройства для вывода на форму								
        {
			Int32 row_index = 0;
            if (fw_struct[(int)fw_type].fw_type == FWTypeEnum.FWNotDefined)      // Не расшифровать при типе ВПО=FWNotDefined
            {
				fw_table[(int)fw_type].Rows[row_index++]["FWCurrentValue"] = this.FWTypeText[this.FWTypeText.Length - 1];
				fw_table[(int)fw_type].Rows[row_index++]["FWCurrentValue"] = "-";
				fw_table[(int)fw_type].Rows[row_index++]["FWCurrentValue"] = "-";
				fw_table[(int)fw_type].Rows[row_index++]["FWCurrentValue"] = "-";
				fw_table[(int)fw_type].Rows[row_index++]["FWCurrentValue"] = "-";
				return;
            }

			fw_table[(int)fw_type].Rows[row_index++]["FWCurrentValue"] = fwTypeTextShort[(int)fw_struct[(int)fw_type].fw_type];
			fw_table[(int)fw_type].Rows[row_index++]["FWCurrentValue"] = fw_struct[(int)fw_type].fw_size.ToString();
			fw_table[(int)fw_type].Rows[row_index++]["FWCurrentValue"] = ("0x" + fw_struct[(int)fw_type].fw_crc32.ToString("X2"));
			fw_table[(int)fw_type].Rows[row_index++]["FWCurrentValue"] = fw_struct[(int)fw_type].fw_version;
			fw_table [(int)fw_type].Rows [row_index++] ["FWCurrentValue"] = lib.GetProjectVersionText (fw_struct [(int)fw_type].project_version);																
        }
		
		/// <summary>
		/// Decodes the last firmware switch record. The layout is type, status, minutes, hours,
		/// day, month, year, so exactly 7 bytes are required.
		/// </summary>
		public string SetFWLastStatus(byte[] data)			// Заполнение таблицы последнего статуса переключения прошивки "Текущее на Заводское, и т.п."
		{
			if (data.Length != 7)
				return "Неверный формат данных";

			// A type byte of 4 or more is mapped to FWNotDefined (0xFF). In that case the status
			// becomes "not found" and the date fields take the not-set marker.
			this.fwSwitchStatus.fw_type = (FWTypeEnum)((data[(int)FWShift.TYPE] < ((byte)FWTypeText.Length - 1))? data[(int)FWShift.TYPE] : (byte)0xFF);	// Получим тип ВПО с которым выполнялось переключение
			this.fwSwitchStatus.fw_status = (this.fwSwitchStatus.fw_type != FWTypeEnum.FWNotDefined) ? (FWSwitchStatusEnum)data[1] : FWSwitchStatusEnum.SWITCH_FIRMWARE_NOT_FOUND;	// Получим код результата переключения ВПО
			this.fwSwitchStatus.minutes = (this.fwSwitchStatus.fw_type < FWTypeEnum.FWNotDefined) ? data[2] : lib.nset8;
			this.fwSwitchStatus.hours = (this.fwSwitchStatus.fw_type < FWTypeEnum.FWNotDefined) ? data[3] : lib.nset8;
			this.fwSwitchStatus.mday = (this.fwSwitchStatus.fw_type < FWTypeEnum.FWNotDefined) ? data[4] : lib.nset8;
			this.fwSwitchStatus.month = (this.fwSwitchStatus.fw_type < FWTypeEnum.FWNotDefined) ? data[5] : lib.nset8;
			this.fwSwitchStatus.year = (this.fwSwitchStatus.fw_type < FWTypeEnum.FWNotDefined) ? data[6] : lib.nset8;

			string text = "Переключение ";
			if (this.fwSwitchStatus.fw_status == FWSwitchStatusEnum.SWITCH_SUCCESS)			// Статус переключения успешный?
			{
				text += this.FWSwitchStatusText[(int)this.fwSwitchStatus.fw_status];		// Получение текста результата переключения ВПО
				text += "\n";

				// Indexes FWTypeText by the raw type byte. Bytes of 4 or more were already mapped
				// to FWNotDefined and take the last entry.
				text += ((this.fwSwitchStatus.fw_type < FWTypeEnum.FWNotDefined) ? this.FWTypeText[data[(int)FWShift.TYPE]] : this.FWTypeText[this.FWTypeText.Length - 1]);	// Получение текста типа ВПО

                string time_text = (this.fwSwitchStatus.hours < 10) ? "0" + this.fwSwitchStatus.hours.ToString() : this.fwSwitchStatus.hours.ToString();
                time_text += ":";
				time_text += (this.fwSwitchStatus.minutes < 10) ? "0" + this.fwSwitchStatus.minutes.ToString() : this.fwSwitchStatus.minutes.ToString();
                time_text += " ";
                time_text += (this.fwSwitchStatus.mday < 10) ? "0" + this.fwSwitchStatus.mday.ToString() : this.fwSwitchStatus.mday.ToString();
                time_text += ".";
                time_text += (this.fwSwitchStatus.month < 10) ? "0" + this.fwSwitchStatus.month.ToString() : this.fwSwitchStatus.month.ToString();
                time_text += ".";
                // The year byte counts from 2000. For example, 5 becomes "2005" and 23 becomes
                // "2023".
                time_text += (this.fwSwitchStatus.year < 10) ? "200" + this.fwSwitchStatus.year.ToString() : "20" + this.fwSwitchStatus.year.ToString();
				text += " " + time_text;															// Получение текста времени события последнего переключения ВПО
			}
			else
			{
				// SWITCH_UNKNOWN_ERROR is 0xFF, so it is mapped to the last text entry instead of
				// indexing the array. Codes 0..4 index FWSwitchStatusText directly.
				text += (this.fwSwitchStatus.fw_status == FWSwitchStatusEnum.SWITCH_UNKNOWN_ERROR) ? this.FWSwitchStatusText[this.FWSwitchStatusText.Length - 1] : this.FWSwitchStatusText[(int)this.fwSwitchStatus.fw_status];			// Получение текста результата переключения ВПО
			}

			return text;
		}

		/// <summary>
		/// Parses the update parameters stored in the meter, including BLOCK_SIZE, BLOCK_LOADED and
		/// BLOCK_COUNT. A null reply or an undefined type sets every field to its not-set marker.
		/// </summary>
		public FWReadUpdateParametersStruct SetFWReadUpdateParameters(byte[] data)
		{
			if (data != null && Enum.IsDefined(typeof(FWTypeEnum), (FWTypeEnum)data[(int)FWShift.TYPE]) && data[(int)FWShift.TYPE] != 255)
			{
				this.fwReadUpdateParametersStruct.fw_type = (FWTypeEnum)data[(int)FWShift.TYPE];
				this.fwReadUpdateParametersStruct.fw_size = BitConverter.ToUInt32(data, (int)FWShift.SIZE);
				this.fwReadUpdateParametersStruct.fw_crc32 = BitConverter.ToUInt32(data, (int)FWShift.CRC32);
				this.fwReadUpdateParametersStruct.fw_version = System.Text.Encoding.ASCII.GetString(data, (int)FWShift.VERSION, 4);
				this.fwReadUpdateParametersStruct.project_version = BitConverter.ToUInt32(data, (int)FWShift.PROJECT_VERSION);
				this.fwReadUpdateParametersStruct.binary_block_count = BitConverter.ToUInt16(data, (int)FWShift.BLOCK_COUNT);
				this.fwReadUpdateParametersStruct.binary_block_saved = BitConverter.ToUInt16(data, (int)FWShift.BLOCK_LOADED);
				this.fwReadUpdateParametersStruct.binary_block_size = data[(int)FWShift.BLOCK_SIZE];
			}
			else
			{
				this.fwReadUpdateParametersStruct.fw_type = FWTypeEnum.FWNotDefined;
				this.fwReadUpdateParametersStruct.fw_size = lib.nsetU32;
				this.fwReadUpdateParametersStruct.fw_crc32 = lib.nsetU32;
				this.fwReadUpdateParametersStruct.fw_version = null;
				this.fwReadUpdateParametersStruct.project_version = lib.nsetU32;
				this.fwReadUpdateParametersStruct.binary_block_count = lib.nsetU16;
				this.fwReadUpdateParametersStruct.binary_block_saved = lib.nsetU16;
				this.fwReadUpdateParametersStruct.binary_block_size = lib.nset8;
			}

			return this.fwReadUpdateParametersStruct;
		}

		/// <summary>
		/// Checks that a new upload can start. A type of 0 (FWCurrent) is refused as well, so only
		/// stored firmware slots can be targets.
		/// </summary>
		public bool CheckFWUpdateReady()				// Проверка заполнения полей структуры обновления ПО fwUpdateStruct
		{
			bool ready = true;

			if(this.fwUpdateStruct.binary_block_count == 0)
				ready = false;
			if (this.fwUpdateStruct.binary_block_size == 0)
				ready = false;
			if (this.fwUpdateStruct.binary_file_data == null || this.fwUpdateStruct.binary_file_data.Length == 0)
				ready = false;
			if (this.fwUpdateStruct.binary_file_fullname == null || this.fwUpdateStruct.binary_file_fullname.Length == 0)
				ready = false;
			if (this.fwUpdateStruct.binary_file_name == null || this.fwUpdateStruct.binary_file_name.Length == 0)
				ready = false;
			if (this.fwUpdateStruct.fw_crc32 == 0) 
				ready = false;
			if (this.fwUpdateStruct.fw_size == 0) 
				ready = false;
			if (this.fwUpdateStruct.fw_type == FWTypeEnum.FWNotDefined || this.fwUpdateStruct.fw_type == FWTypeEnum.FWCurrent) 
				ready = false;
			if (this.fwUpdateStruct.fw_version == null || this.fwUpdateStruct.fw_version.Length != 4) 
				ready = false;
			if (this.fwUpdateStruct.project_version == 0)
				ready = false;

			return ready;
		}
		
		/// <summary>
		/// Resuming is allowed only if the file matches the meter's stored update parameters field
		/// by field, so blocks stored earlier belong to the same image.
		/// </summary>
		public bool CheckFWContinueUpdateReady()		// Проверка для продолжения обновления ВПО
		{
			bool ready = true;

			if(this.fwUpdateStruct.fw_type != this.fwReadUpdateParametersStruct.fw_type)
				ready = false;
			if(this.fwUpdateStruct.fw_size != this.fwReadUpdateParametersStruct.fw_size)
				ready = false;
			if(this.fwUpdateStruct.fw_crc32 != this.fwReadUpdateParametersStruct.fw_crc32)
				ready = false;
			if(this.fwUpdateStruct.fw_version != this.fwReadUpdateParametersStruct.fw_version)
				ready = false;
			if(this.fwUpdateStruct.project_version != this.fwReadUpdateParametersStruct.project_version)
				ready = false;
            if(this.fwUpdateStruct.binary_block_size != this.fwReadUpdateParametersStruct.binary_block_size)
                ready = false;
            if(this.fwUpdateStruct.binary_block_count != this.fwReadUpdateParametersStruct.binary_block_count)
				ready = false;

			return ready;
		}
		   
		/// <summary>
		/// The current firmware can be saved as the manufacture firmware only if it is not already
		/// the manufacture firmware and all of its parameters are real values. Zero and the not-set
		/// markers do not count.
		/// </summary>
		public bool CheckFWSaveAsManufactureReady()					// Проверка готовности текущей прошивки для сохранения как "Заводская"
		{
			bool ready = false;

			if (this.fw_struct[(int)FWTypeEnum.FWCurrent].fw_type != FWTypeEnum.FWManufacture &&		// Тип ВПО - Текущая не должна быть Заводской
				this.fw_struct[(int)FWTypeEnum.FWCurrent].fw_type != FWTypeEnum.FWNotDefined &&			// Тип ВПО не должен быть "не определен"
				this.fw_struct[(int)FWTypeEnum.FWCurrent].fw_crc32 > 0 &&								// Контрольная сумма должна быть больше 0
				this.fw_struct[(int)FWTypeEnum.FWCurrent].fw_crc32 != lib.nsetU32 &&							// Контрольная сумма не должна быть not set 
				this.fw_struct[(int)FWTypeEnum.FWCurrent].fw_size > 0 &&								// Размер ВПО должен быть больше 0
				this.fw_struct[(int)FWTypeEnum.FWCurrent].fw_size != lib.nsetU32 &&							// Размер ВПО не должен быть not set
				this.fw_struct[(int)FWTypeEnum.FWCurrent].fw_version != "" &&							// Строка версия ПО должна быть заполнена
				this.fw_struct[(int)FWTypeEnum.FWCurrent].fw_version != null &&							// Строка версия ПО не должна быть null
				this.fw_struct[(int)FWTypeEnum.FWCurrent].project_version > 0 &&						// Версия проекта должна быть больше 0
				this.fw_struct[(int)FWTypeEnum.FWCurrent].project_version != lib.nsetU32 )						// Версия проекта не должна быть not set
			{
				ready = true;
			}
  
			return ready;
		}
		#endregion


		#region  Ответы устройства при работе с обновление ПО
		/// <summary>
		/// Checks the meter's echo of an upload packet against the current update. Every check
		/// runs, and the last failing one sets the result. A nonzero status byte at offset 9
		/// overrides all earlier checks. data needs at least 10 bytes.
		/// </summary>
		public FWInterfaceStatusEnum SendBinaryDataAnswer(byte[] data)
		{
			FWInterfaceStatusEnum result = FWInterfaceStatusEnum.INTERFACE_SUCCESS;

            if (data[0] != (byte)fwUpdateStruct.fw_type)								// Сравнение типа ВПО пришедом с типом ВПО в тексущем обновлении
				result = FWInterfaceStatusEnum.INTERFACE_INVALID_FW_TYPE;

			if (BitConverter.ToUInt32(data, 1) != fwUpdateStruct.project_version)		// Сравнение версии проекта пришедом с типом ВПО в текущем обновлении
				result = FWInterfaceStatusEnum.INTERFACE_INVALID_PROJECT_VERSION;

			if (BitConverter.ToUInt16(data, 5) > fwUpdateStruct.binary_block_count)				// Сравнение индекса ВПО пришедом с типом ВПО в тексущем обновлении
				result = FWInterfaceStatusEnum.INTERFACE_INVALID_PACKET_NUMBER;

			if (BitConverter.ToUInt16(data, 7) != fwUpdateStruct.binary_block_count)				// Сравнение количества блоков обновления пришедом с типом ВПО в тексущем обновлении
				result = FWInterfaceStatusEnum.INTERFACE_INVALID_PACKET_NUMBER;

			// Offset 9 holds the device's own status code, cast straight to FWInterfaceStatusEnum.
			// That is why the enum order has to match the device's numbering.
			if (data[9] != 0)
				result = (FWInterfaceStatusEnum)data[9];

			return result;
		}

		#endregion

    }
}
