using System;

namespace MeterSim
{
    // Data of the vector diagrams (cmd 17): voltages, currents, powers and the angles between the
    // phase voltages, from the meter's load. Object 9 on meters other than S, 13 on S meters.
    public partial class Meter
    {
        /// <summary>Angles from the voltage of phase A to B, A to C and B to C, degrees.</summary>
        public double AngleAB = 120, AngleAC = 240, AngleBC = 120;

        private void InitDiagrams()
        {
            Commands[17] = DiagramsRead;
        }

        private byte[] DiagramsRead(byte[] request)
        {
            bool s = LightsS();
            if (request.Length < 2 || request[1] != (s ? 13 : 9))
                return Error(17, ErrObject);
            byte[] payload;
            if (!ThreePhase)
            {
                // P, Q, S (W, var, VA x 1000) at 47, U (V x 1000) at 59, I (A x 1000) at 62.
                payload = new byte[s ? 108 : 109];
                Join(Int(ActivePower(0) * 1000, 4), Int(ReactivePower(0) * 1000, 4), Int(DiagramsApparent(0) * 1000, 4),
                    Int(PhaseVoltage(0) * 1000, 3), Int(PhaseCurrent(0) * 1000, 3)).CopyTo(payload, 47);
            }
            else
            {
                // U (V x 1000) and I (A x 10000) of the phases at 72, P, Q, S (x 100) at 90,
                // the angles (degrees x 10) at 178, or 182 on S meters.
                payload = new byte[s ? 192 : 188];
                for (int p = 0; p < 3; p++)
                {
                    Int(PhaseVoltage(p) * 1000, 3).CopyTo(payload, 72 + 3 * p);
                    Int(PhaseCurrent(p) * 10000, 3).CopyTo(payload, 81 + 3 * p);
                    Int(ActivePower(p) * 100, 4).CopyTo(payload, 90 + 4 * p);
                    Int(ReactivePower(p) * 100, 4).CopyTo(payload, 102 + 4 * p);
                    Int(DiagramsApparent(p) * 100, 4).CopyTo(payload, 114 + 4 * p);
                }
                Join(Int(AngleAB * 10, 2), Int(AngleAC * 10, 2), Int(AngleBC * 10, 2)).CopyTo(payload, s ? 182 : 178);
            }
            return Join(new byte[] { 17, request[1], (byte)payload.Length }, payload);
        }

        private double DiagramsApparent(int phase)
        {
            return Math.Sqrt(Math.Pow(ActivePower(phase), 2) + Math.Pow(ReactivePower(phase), 2));
        }
    }
}
