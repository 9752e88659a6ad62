/*
 * Derives a meter's characteristics from its model string and firmware version: generation, phase
 * type, controller, model variant, cover type, and flags such as relay, neutral, bidirectional and
 * S. The caller sets version first and then calls setMeterInfoStruct. That method sets the
 * version-based flags, and then SetMeterType picks the controller and model by substring matches,
 * with later matches overwriting earlier ones. setMeterCoverType runs last and reads a digit from
 * the model string, but only for S meters.
 */
namespace MeterTool
{
    using System;

    internal class MeterInfo
    {
        /// <summary>
        /// halfPeriod is not set here and keeps its default false; every other property gets an
        /// explicit starting value.
        /// </summary>
        public MeterInfo()
        {
            this.meterModel = MeterModel.Milandr107;
            this.generation = MeterGeneration.M2018;
            this.meterType = MeterType.SinglePhase;
            this.controller = Controller.Milandr_1986BE21;
            this.coverType = CoverType.Unknown;
            this.relay = false;
            this.neutral = false;
            this.bidirect = false;
            this.S = false;
            this.isLCDparameter = false;
            this.addressType = AddressType.OneByte;
            this.version = 0;
        }

        public MeterGeneration generation { get; set; }
        
        public MeterType meterType { get; set; }
        
        public Controller controller {get; set;}
        
        public MeterModel meterModel { get; set; }
        
        public CoverType coverType {get; set;}

        public bool S { get; set; }

        public bool relay { get; set; }

        public bool neutral { get; set; }

        public bool bidirect { get; set; }

        public bool isLCDparameter { get; set; }

        public bool halfPeriod { get; set; }

        public AddressType addressType { get; set; }

        public uint version { get; set; }
        

        /// <summary>
        /// version must already be set, because every threshold below reads it. model must be
        /// non-null, since Contains is called on it before the null check.
        /// </summary>
        public void setMeterInfoStruct(string model)
        {
            this.generation = MeterGeneration.M2018;
            // Any "T" or "D" anywhere in the model string sets these flags.
            this.neutral = model.Contains("T");
            this.relay = model.Contains("D");
            // bidirect is true for versions in [20000, 30000) or (40000, 50000), or when the model
            // contains "W". For example, 25000 gives true, while exactly 40000 gives false.
            this.bidirect = ((this.version >= 20000) && (this.version < 30000)) || ((this.version > 40000) && (this.version < 50000)) || (model.IndexOf("W") >= 0);
            
            // Models containing 105 or 107 use small version numbers. For example, version 814
            // gives M2019, S and isLCDparameter, but not halfPeriod, which needs 823.
            if ((model != null) && (model.Contains("105") || model.Contains("107")))
            {
                if (this.version >= 600)
                {
                    this.generation = MeterGeneration.M2019;
                }
                if (this.version >= 800)
                {
                    this.S = true;
                }
                if (this.version >= 814)
                {
                    this.isLCDparameter = true;
                }
                if (this.version >= 823)
                {
                    this.halfPeriod = true;
                }
            }
            else
            {
                // Other models use thresholds of 30000, 100000 (0x186a0), 101400 and 102300
                // (0x18f9c). These flags are only ever set to true, so a second call on the same
                // instance keeps earlier true values.
                if (this.version >= 30000)
                {
                    this.generation = MeterGeneration.M2019;
                }
                if (this.version >= 0x186a0)
                {
                    this.S = true;
                }
                if (this.version >= 101400)
                {
                    this.isLCDparameter = true;
                }
                if (this.version >= 0x18f9c)
                {
                    this.halfPeriod = true;
                    
                }
            }
            // Must run after the flags above, since it reads version, bidirect and S.
            this.SetMeterType(model);
        }

        
        /// <summary>
        /// Starts from single phase, and each matching block overwrites controller and meterModel.
        /// A model string matching no block leaves them at their previous values.
        /// </summary>
        private void SetMeterType(string model)
        {
            this.meterType = MeterType.SinglePhase;
            if (model.Contains("104"))
            {
                if (model.IndexOf("104 S1")>= 0)
                {
                    this.controller = Controller.Teridian;
                    this.meterModel = MeterModel.Milandr107;
                }
                else if (model.IndexOf("104") >= 0)
                {
                    // 104 models with a version outside 100 to 299 keep their previous controller
                    // and model.
                    if ((this.version >= 100) && (this.version < 200))
                    {
                        this.controller = Controller.Teridian;
                        this.meterModel = MeterModel.Teridian104;
                    }
                    else if ((this.version >= 200) && (this.version < 300))
                    {
                        this.controller = Controller.Milandr_1986BE23;
                        this.meterModel = MeterModel.Milandr104;
                    }
                }
            }
            // With a version outside 200 to 299, the calls run in order and the last matching
            // pattern wins. "107S.22" does not contain "107.22", so the two patterns do not clash.
            if (model.Contains("107") || model.Contains("105"))
            {
                if ((this.version >= 200) && (this.version < 300))
                {
                    this.controller = Controller.Teridian;
                    this.meterModel = MeterModel.Teridian105;
                }
                else
                {
                    this.controller = Controller.Milandr_1986BE23;
                    this.setMeterModel(model, "107.22", MeterModel.Milandr107, MeterModel.Milandr107);
                    this.setMeterModel(model, "107S.22", MeterModel.Milandr107S, MeterModel.Milandr107S);
                    this.setMeterModel(model, "105", MeterModel.Milandr105, MeterModel.Milandr105);
                }
            }
            // Any 305, 306 or 307 model becomes three-phase. The bidirect value computed earlier
            // chooses between the paired variants, and patterns with an identical pair ignore it.
            if (model.Contains("307") || model.Contains("306") || model.Contains("305"))
            {
                this.controller = Controller.Milandr_1986BE21;
                this.meterType = MeterType.ThreePhase;

                this.setMeterModel(model, "307.11", MeterModel.Milandr307_11, MeterModel.Milandr307_11_bidir);
                this.setMeterModel(model, "307.12", MeterModel.Milandr307_12, MeterModel.Milandr307_12_bidir);
                this.setMeterModel(model, "307.21", MeterModel.Milandr307_21, MeterModel.Milandr307_21_bidir);
                this.setMeterModel(model, "307.22", MeterModel.Milandr307_22, MeterModel.Milandr307_22_bidir);
                this.setMeterModel(model, "307.32", MeterModel.Milandr307_32, MeterModel.Milandr307_32_bidir);
                this.setMeterModel(model, "307.42", MeterModel.Milandr307_42, MeterModel.Milandr307_42_bidir);
                this.setMeterModel(model, "306.22", MeterModel.Milandr306_22, MeterModel.Milandr306_22);
                this.setMeterModel(model, "306.12", MeterModel.Milandr306_12, MeterModel.Milandr306_12);
                this.setMeterModel(model, "306.11", MeterModel.Milandr306_11, MeterModel.Milandr306_11);
                this.setMeterModel(model, "305.32", MeterModel.Milandr305_32, MeterModel.Milandr305_32);
                this.setMeterModel(model, "305.12", MeterModel.Milandr305_12, MeterModel.Milandr305_12);
                this.setMeterModel(model, "305.11", MeterModel.Milandr305_11, MeterModel.Milandr305_11);
                
                
                this.setMeterModel(model, "307S.11", MeterModel.Milandr307S_11_bidir, MeterModel.Milandr307S_11_bidir);
                this.setMeterModel(model, "307S.12", MeterModel.Milandr307S_12_bidir, MeterModel.Milandr307S_12_bidir);

                this.setMeterModel(model, "307.52", MeterModel.Milandr307_52, MeterModel.Milandr307_52_bidir);
                this.setMeterModel(model, "307S.52", MeterModel.Milandr307S_52_bidir, MeterModel.Milandr307S_52_bidir);
                this.setMeterModel(model, "307.62", MeterModel.Milandr307_62, MeterModel.Milandr307_62);
            }
            // These adjustments come after model selection, so an S three-phase meter's model
            // choice still used the bidirect value derived from version and "W".
            if (this.S && (this.meterType == MeterType.SinglePhase))
            {
                this.neutral = true;
            }
            if (this.S && (this.meterType == MeterType.ThreePhase))
            {
                this.bidirect = true;
            }
            this.setMeterCoverType(model);
        }
        
        /// <summary>
        /// Plain substring test: when parse_name occurs in model_name, the variant is chosen by the
        /// current bidirect value; otherwise nothing changes.
        /// </summary>
        private void setMeterModel(string model_name, string parse_name, MeterModel singleDirectionModel, MeterModel biDirectionModel)
        {
            if (model_name.Contains(parse_name))
            {
                this.meterModel = this.bidirect ? biDirectionModel : singleDirectionModel;
            }
        }

        /// <summary>
        /// Takes the first character of the third '-'-separated part of the model name. For
        /// example, "A-B-2X" gives 2, which means S2 for single phase or S2_4PhReactHole for three
        /// phase. A name with fewer than three parts, or an empty third part, throws an index
        /// exception. A non-digit gives -1 and leaves Unknown.
        /// </summary>
        private void setMeterCoverType(string model_name)
        {
            this.coverType = CoverType.Unknown;
            
            if (!S)
                return;

            switch ((int)char.GetNumericValue(model_name.Split('-')[2].ToCharArray()[0]))
            {
                case 1:
                    this.coverType = (this.meterType == MeterType.SinglePhase) ? CoverType.S1 : CoverType.S1_3PhReactHole;
                    return;

                case 2:
                    this.coverType =  (this.meterType == MeterType.SinglePhase) ? CoverType.S2: CoverType.S2_4PhReactHole;
                    return;

                case 3:
                    this.coverType = CoverType.SPLIT;
                    return;
            }

            this.coverType = CoverType.Unknown;
        }


        

        

    }
}
