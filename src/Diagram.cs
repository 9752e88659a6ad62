/*
 * Holds the vector-diagram model for the meter's power, voltage and current readings. ItemDiagram
 * carries the drawing attributes of one arrow: name, length, color, shift, a 2-pixel pen with an
 * arrow cap, and a settable end point. InterfaceDiagram keeps two static item arrays, four
 * apparent-power arrows and six voltage/current arrows, and hands them out by class id. It also
 * keeps a 21-slot reading buffer indexed by ItemDataID. The buffer is filled by a single-phase or
 * three-phase setter or zeroed by reset, and each of these then raises Change with the buffer
 * itself.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MeterTool
{
    /// <summary>
    /// Drawing attributes of one diagram arrow. Only EndPoint can be changed after construction.
    /// </summary>
    class ItemDiagram
    {
        public enum ItemDiagramID
        {
            ApparentPower_PhaseA,
            ApparentPower_PhaseB,
            ApparentPower_PhaseC,
            ApparentPower_Sum,
            Voltage_PhaseA,
            Voltage_PhaseB,
            Voltage_PhaseC,
            Current_PhaseA,
            Current_PhaseB,
            Current_PhaseC
        }
        private ItemDiagramID diagram_id;
        private String name;
        private UInt16 len;
        private Color line_color;
        private int shift;
        /// <summary>
        /// Starts at (0, 0). The setter lets drawing code store the arrow's computed tip on the
        /// shared item.
        /// </summary>
        private Point end_point;
        private Pen pen;

        public ItemDiagramID PhaseItem
        {
            get { return diagram_id; }
        }

        public String Name
        {
            get { return name; }
        }

        public UInt16 Len
        {
            get { return len; }
        }

        public Color Color
        {
            get { return line_color; }
        }

        public int Shift
        {
            get { return shift; }
        }

        public Pen Pen
        {
            get { return pen; }
        }

        public Point EndPoint
        {
            get { return end_point; }
            set { end_point = value; }
        }

        /// <summary>
        /// Every item gets its own 2-pixel pen in the given color with an arrow cap on its end.
        /// </summary>
        public ItemDiagram(ItemDiagramID diagram_id,
            String name,
            UInt16 len,
            Color line_color,
            int shift)
        {
            // An arrow cap 5 wide and 7 high, attached to the pen's line end further down.
            AdjustableArrowCap arrowCap = new AdjustableArrowCap(5, 7);

            this.diagram_id = diagram_id;
            this.name = name;
            this.len = len;
            this.line_color = line_color;
            this.shift = shift;
            pen = new Pen(line_color, 2);   
            end_point = new Point(0, 0);
            pen.CustomEndCap = arrowCap;

        }
    }

    /// <summary>
    /// Base holder for an item array. It keeps the array reference it receives, so changes to those
    /// items show here too.
    /// </summary>
    class BaseDiagram
    {
        protected ItemDiagram[] DiagramItemsArr;
        

        public BaseDiagram(ItemDiagram[] DiagramItemsArr)
        {
            this.DiagramItemsArr = DiagramItemsArr;
        }
    }

    /// <summary>
    /// Adds nothing to BaseDiagram and only passes its array to the base constructor.
    /// </summary>
    class ApparentPowerDiagram : BaseDiagram
    {
        public ApparentPowerDiagram(ItemDiagram[] DiagramItemsArr)
            : base(DiagramItemsArr)
        {
        }

    }

    /// <summary>
    /// Adds nothing to BaseDiagram and only passes its array to the base constructor.
    /// </summary>
    class PhaseDiagram : BaseDiagram
    {
        public PhaseDiagram(ItemDiagram[] DiagramItemsArr)
            : base(DiagramItemsArr)
        {
        }

    }

    /// <summary>
    /// Entry point for diagram data. Each instance owns its reading buffer and Change event, but
    /// the item arrays are static and shared by all instances.
    /// </summary>
    class InterfaceDiagram
    {
        public enum ItemClassID
        {
            app_power_class,
            phase_value_class
        }

        /// <summary>
        /// The 21 members number 0 to 20 and serve as indexes into data_diagram. A new member needs
        /// a matching increase of that array's size.
        /// </summary>
        public enum ItemDataID
        {
            active_power_phaseA,
            active_power_phaseB,
            active_power_phaseC,
            active_power_sum,

            reactive_power_phaseA,
            reactive_power_phaseB,
            reactive_power_phaseC,
            reactive_power_sum,

            apparent_power_phaseA,
            apparent_power_phaseB,
            apparent_power_phaseC,
            apparent_power_sum,

            voltage_phaseA,
            voltage_phaseB,
            voltage_phaseC,

            current_phaseA,
            current_phaseB,
            current_phaseC,

            angle_AB,
            angle_AC,
            angle_BC
        }

        /// <summary>
        /// Sized to the 21 ItemDataID members. The same array is reused for every update.
        /// </summary>
        private int[] data_diagram = new int[21];

        /// <summary>
        /// Subscribers receive the live buffer rather than a copy. A later set or reset call
        /// overwrites what they hold.
        /// </summary>
        public event Action<int[]> Change;

        public enum DiagramClass
        {
            clApparentPowerDiagram,
            clPhaseDiagram
        }

        /// <summary>
        /// Static, so every InterfaceDiagram returns these same ItemDiagram objects. The shift
        /// steps down by 8, from 24 for phase A to 0 for the sum.
        /// </summary>
        private static ItemDiagram[] ApparentPowerItems =
        {
            new ItemDiagram(
            ItemDiagram.ItemDiagramID.ApparentPower_PhaseA,
            "Полная мощность, Фаза А",
            4,
            Color.Yellow,
            24
            ),
       
            new ItemDiagram(
            ItemDiagram.ItemDiagramID.ApparentPower_PhaseB,
            "Полная мощность, Фаза B",
            4,
            Color.Green,
            16
            ),
        
            new ItemDiagram(
            ItemDiagram.ItemDiagramID.ApparentPower_PhaseC,
            "Полная мощность, Фаза C",
            4,
            Color.Red,
            8
            ),
        
            new ItemDiagram(
            ItemDiagram.ItemDiagramID.ApparentPower_Sum,
            "Полная мощность, Сумма",
            4,
            Color.Purple,
            0
            )
        };

        /// <summary>
        /// Zeros all 21 slots and then notifies. Nothing is raised when there are no subscribers.
        /// </summary>
        public void reset_data_diagram()
        {
            for(int i=0;i<data_diagram.Length;i++)
            {
                data_diagram[i] = 0;
            }
            if (Change != null)
            {
                Change(data_diagram);
            }
        }

        /// <summary>
        /// Fills the buffer for a one-phase meter. Phases B and C are set to 0, each sum copies
        /// phase A, and all three angles are 0.
        /// </summary>
        public void set_data_diagram_single_phase(int active_power_phaseA, 
            int reactive_power_phaseA, 
            int apparent_power_phaseA,
            int voltage_phaseA,
            int current_phaseA)
        {
            data_diagram[(int)ItemDataID.active_power_phaseA]=active_power_phaseA;
            data_diagram[(int)ItemDataID.active_power_phaseB]=0;
            data_diagram[(int)ItemDataID.active_power_phaseC]=0;
            data_diagram[(int)ItemDataID.active_power_sum]=active_power_phaseA;

            data_diagram[(int)ItemDataID.reactive_power_phaseA]=reactive_power_phaseA;
            data_diagram[(int)ItemDataID.reactive_power_phaseB]=0;
            data_diagram[(int)ItemDataID.reactive_power_phaseC]=0;
            data_diagram[(int)ItemDataID.reactive_power_sum]=reactive_power_phaseA;

            // Apparent power and voltage are stored as absolute values, so -150 becomes 150.
            // Math.Abs throws OverflowException for int.MinValue. Active power, reactive power and
            // current keep their sign.
            data_diagram[(int)ItemDataID.apparent_power_phaseA]=Math.Abs(apparent_power_phaseA);
            data_diagram[(int)ItemDataID.apparent_power_phaseB]=0;
            data_diagram[(int)ItemDataID.apparent_power_phaseC]=0;
            data_diagram[(int)ItemDataID.apparent_power_sum]=Math.Abs(apparent_power_phaseA);


            data_diagram[(int)ItemDataID.voltage_phaseA] = Math.Abs(voltage_phaseA);
            data_diagram[(int)ItemDataID.voltage_phaseB] = 0;
            data_diagram[(int)ItemDataID.voltage_phaseC] = 0;

            data_diagram[(int)ItemDataID.current_phaseA] = current_phaseA;
            data_diagram[(int)ItemDataID.current_phaseB] = 0;
            data_diagram[(int)ItemDataID.current_phaseC] = 0;

            data_diagram[(int)ItemDataID.angle_AB] = 0;
            data_diagram[(int)ItemDataID.angle_AC] = 0;
            data_diagram[(int)ItemDataID.angle_BC] = 0;

            if (Change != null)
            {
                Change(data_diagram);
            }
        }
        /// <summary>
        /// Copies all 21 readings in ItemDataID order, with the sign handling described below.
        /// </summary>
        public void set_data_diagram_three_phase(int active_power_phaseA,
            int active_power_phaseB,
            int active_power_phaseC,
            int active_power_sum,
            int reactive_power_phaseA,
            int reactive_power_phaseB,
            int reactive_power_phaseC,
            int reactive_power_sum,
            int apparent_power_phaseA,
            int apparent_power_phaseB,
            int apparent_power_phaseC,
            int apparent_power_sum,
            int voltage_phaseA,
            int voltage_phaseB,
            int voltage_phaseC,
            int current_phaseA,
            int current_phaseB,
            int current_phaseC,
            int angle_AB,
            int angle_AC,
            int angle_BC)
        {
            data_diagram[(int)ItemDataID.active_power_phaseA] = active_power_phaseA;
            data_diagram[(int)ItemDataID.active_power_phaseB] = active_power_phaseB;
            data_diagram[(int)ItemDataID.active_power_phaseC] = active_power_phaseC;
            data_diagram[(int)ItemDataID.active_power_sum] = active_power_sum;

            data_diagram[(int)ItemDataID.reactive_power_phaseA] =reactive_power_phaseA;
            data_diagram[(int)ItemDataID.reactive_power_phaseB] =reactive_power_phaseB;
            data_diagram[(int)ItemDataID.reactive_power_phaseC] =reactive_power_phaseC;
            data_diagram[(int)ItemDataID.reactive_power_sum]  =reactive_power_sum;

            data_diagram[(int)ItemDataID.apparent_power_phaseA] =Math.Abs(apparent_power_phaseA);
            data_diagram[(int)ItemDataID.apparent_power_phaseB] = Math.Abs(apparent_power_phaseB);
            data_diagram[(int)ItemDataID.apparent_power_phaseC] =Math.Abs(apparent_power_phaseC);
            // Unlike the per-phase values just above, the apparent-power sum is stored exactly as
            // passed, with no Math.Abs.
            data_diagram[(int)ItemDataID.apparent_power_sum] =apparent_power_sum;

            // Voltages are made non-negative. Currents and angles below keep their sign.
            data_diagram[(int)ItemDataID.voltage_phaseA] = Math.Abs(voltage_phaseA);
            data_diagram[(int)ItemDataID.voltage_phaseB] = Math.Abs(voltage_phaseB);
            data_diagram[(int)ItemDataID.voltage_phaseC] = Math.Abs(voltage_phaseC);

            data_diagram[(int)ItemDataID.current_phaseA] = current_phaseA;
            data_diagram[(int)ItemDataID.current_phaseB] = current_phaseB;
            data_diagram[(int)ItemDataID.current_phaseC] = current_phaseC;

            data_diagram[(int)ItemDataID.angle_AB] =angle_AB;
            data_diagram[(int)ItemDataID.angle_AC] =angle_AC;
            data_diagram[(int)ItemDataID.angle_BC] =angle_BC;

            if (Change != null)
            {
                Change(data_diagram);
            }
        }
        /// <summary>
        /// An instance field initializer can use the static array declared further down, because
        /// static initializers finish before any instance is created.
        /// </summary>
        private ApparentPowerDiagram clApparentPowerDiagram = new ApparentPowerDiagram(ApparentPowerItems);

        /// <summary>
        /// Voltage arrows use shifts 24, 16 and 8, and current arrows use 56, 48 and 40, each
        /// stepping down by 8 from phase A to C.
        /// </summary>
        private static ItemDiagram[] PhaseValuesItems =
         {
            new ItemDiagram(
            ItemDiagram.ItemDiagramID.Voltage_PhaseA,
            "Напряжение, Фаза А",
            4,
            Color.Goldenrod,
            24
            ),
       
            new ItemDiagram(
            ItemDiagram.ItemDiagramID.Voltage_PhaseB,
            "Напряжение, Фаза B",
            4,
            Color.YellowGreen,
            16
            ),
        
            new ItemDiagram(
            ItemDiagram.ItemDiagramID.Voltage_PhaseC,
            "Напряжение, Фаза C",
            4,
            Color.Coral,
            8
            ),

            new ItemDiagram(
            ItemDiagram.ItemDiagramID.Current_PhaseA,
            "Ток, Фаза А",
            4,
            Color.Yellow,
            56
            ),

            new ItemDiagram(
            ItemDiagram.ItemDiagramID.Current_PhaseB,
            "Ток, Фаза B",
            4,
            Color.Green,
            48
            ),

            new ItemDiagram(
            ItemDiagram.ItemDiagramID.Current_PhaseC,
            "Ток, Фаза C",
            4,
            Color.Red,
            40
            ) 

        };

        private PhaseDiagram clPhaseDiagram = new PhaseDiagram(PhaseValuesItems);

        /// <summary>
        /// Fixed at 2, the number of ItemClassID members handled by the lookups below.
        /// </summary>
        public int GetClassCount
        {
            get { return 2; }
        }

        /// <summary>
        /// Returns null for an unknown class id or when obj_index is not below that class's item
        /// count, for example index 4 in the apparent-power class.
        /// </summary>
        public ItemDiagram get_object(int class_id, 
            int obj_index)
        {
            ItemDiagram result = null;
            switch (class_id)
            {
                case (int)InterfaceDiagram.ItemClassID.app_power_class:
                    if (obj_index < ApparentPowerItems.Length)
                    {
                        result = ApparentPowerItems[obj_index];
                    }
                    break;

                case (int)InterfaceDiagram.ItemClassID.phase_value_class:
                    if (obj_index < PhaseValuesItems.Length)
                    {
                        result = PhaseValuesItems[obj_index];
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the static array itself, so setting EndPoint on its items changes them for every
        /// InterfaceDiagram. An unknown class id gives null.
        /// </summary>
        public  ItemDiagram[] get_objects_array(int class_id)
        {
            ItemDiagram[] result=null;
            switch (class_id)
            {
                case (int)InterfaceDiagram.ItemClassID.app_power_class:
                    result = ApparentPowerItems;;
                    break;

                case (int)InterfaceDiagram.ItemClassID.phase_value_class:
                    result = PhaseValuesItems;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns 4 for the apparent-power class, 6 for the phase-value class and 0 for any other
        /// id.
        /// </summary>
        public int get_item_diagramm_number(int class_id)
        {
            int result=0;
            switch(class_id)
            {
                case (int)InterfaceDiagram.ItemClassID.app_power_class:
                    result = ApparentPowerItems.Length;
                    break;

                case (int)InterfaceDiagram.ItemClassID.phase_value_class:
                    result = PhaseValuesItems.Length;
                    break;
            }
            return result;
        }
    }
}
