/*
 * Holds one channel's synth settings and routes envelope editing to whichever of its nine Envelope
 * objects the static CurEnv names. Because CurEnv is static, it is shared by every Channel, and
 * callers must set it before using any editing, conversion or clipboard method. CopyChannel pulls
 * chosen settings from another channel, rebuilding envelope point lists point by point and then
 * restoring each envelope's line type. GenerateEnvelopeClipboardData writes the current envelope
 * as a byte array: a header, version bytes, a flags byte, then 3 bytes per point.
 * SetFromClipboardData rebuilds the points from such an array, and Form1 does the per-point
 * encoding and decoding in both directions.
 */
using System.Drawing;

namespace DalvaVel
{
    public class Channel
    {
        /// <summary>
        /// These are start values for a new channel; CopyChannel overwrites each one only when its
        /// matching flag is set.
        /// </summary>
        public int lengthvalue = 22050;
        public int delayvalue = 0;
        /// <summary>
        /// CopyChannel always copies this from the source channel, whatever flags it is given.
        /// </summary>
        public bool Enabled = false;
        public int Mfreqvalue = 44000;
        public int Mvolvalue = 5000;
        public string Mwavevalue = "Sine";
        public int Moffset = 0;
        public int Pvolvalue = 0;
        public int Pfreqvalue = 0;
        public string Pwavevalue = "Sine";
        public int Poffset = 0;
        public int Vvolvalue = 0;
        public int Vfreqvalue = 0;
        public string Vwavevalue = "Sine";
        public int Voffset = 0;
        
        /// <summary>
        /// The constructor gives each envelope its starting shape, and ResetCurrentEnvelope reuses
        /// the same Top/Mid choice, so the two must be changed together.
        /// </summary>
        public Envelope volumeEnvelope = new Envelope();
        public Envelope pitchEnvelope = new Envelope();
        public Envelope waveEnvelope = new Envelope();
        public Envelope pitchWaveEnvelope = new Envelope();
        public Envelope volumeWaveEnvelope = new Envelope();
        public Envelope freqAmpModEnvelope = new Envelope();
        public Envelope freqFreqModEnvelope = new Envelope();
        public Envelope volumeAmpModEnvelope = new Envelope();
        public Envelope volumeFreqModEnvelope = new Envelope();
        
        public Channel()
        {
            // Volume, FreqAmp and VolAmp start from ResetTop; the other six start from ResetMid.
            volumeEnvelope.ResetTop();
            pitchEnvelope.ResetMid();
            waveEnvelope.ResetMid();
            pitchWaveEnvelope.ResetMid();
            volumeWaveEnvelope.ResetMid();
            freqAmpModEnvelope.ResetTop();
            freqFreqModEnvelope.ResetMid();
            volumeAmpModEnvelope.ResetTop();
            volumeFreqModEnvelope.ResetMid();
        }
        
        /// <summary>
        /// Each flag copies one setting from prev. The F-prefixed flags write the P-prefixed
        /// fields. Mwave, Fwave and Vwave also copy waveEnvelope, pitchWaveEnvelope and
        /// volumeWaveEnvelope. The five Env flags copy the other envelopes, including
        /// linkedFirstLastPoint, which the three wave envelopes do not copy. Enabled is copied in
        /// every case.
        /// </summary>
        public void CopyChannel(Channel prev, bool length, bool delay, bool Mfreq, bool Mvol, bool Mwave, bool Moffs, bool Fvol, bool Ffreq, bool Fwave, bool Foffs, bool Vvol, bool Vfreq, bool Vwave, bool Voffs, bool Envvol, bool Envpitch, bool FAMenv, bool FFMenv, bool VAMenv, bool VFMenv)
        {
            if (length)
                this.lengthvalue = prev.lengthvalue;

            if (delay)
                this.delayvalue = prev.delayvalue;

            if (Mfreq)
                this.Mfreqvalue = prev.Mfreqvalue;

            if (Mvol)
                this.Mvolvalue = prev.Mvolvalue;

            if (Mwave)
            {
                this.Mwavevalue = prev.Mwavevalue;
                // Points are rebuilt as new values in this envelope's own list, so prev's list
                // object is not shared.
                waveEnvelope.points.Clear();
                for (int i2 = 0; i2 < prev.waveEnvelope.points.Count; i2++)
                {
                    waveEnvelope.points.Add(new Point(prev.waveEnvelope.points[i2].X, prev.waveEnvelope.points[i2].Y));
                }
                // Points and selection are set before the conversion so that ConvertToType works
                // from the copied state. Its return value replaces the field, so UpdateBeziers
                // runs on the resulting envelope.
                waveEnvelope.selectedPoint = prev.waveEnvelope.selectedPoint;
                waveEnvelope = waveEnvelope.ConvertToType(prev.waveEnvelope.lineType);
                waveEnvelope.UpdateBeziers();
            }
            if (Moffs)
                this.Moffset = prev.Moffset;

            if (Fvol)
                this.Pvolvalue = prev.Pvolvalue;

            if (Ffreq)
                this.Pfreqvalue = prev.Pfreqvalue;

            if (Fwave)
            {
                this.Pwavevalue = prev.Pwavevalue;
                pitchWaveEnvelope.points.Clear();
                for (int i2 = 0; i2 < prev.pitchWaveEnvelope.points.Count; i2++)
                {
                    pitchWaveEnvelope.points.Add(new Point(prev.pitchWaveEnvelope.points[i2].X, prev.pitchWaveEnvelope.points[i2].Y));
                }
                pitchWaveEnvelope.selectedPoint = prev.pitchWaveEnvelope.selectedPoint;
                pitchWaveEnvelope = pitchWaveEnvelope.ConvertToType(prev.pitchWaveEnvelope.lineType);
                pitchWaveEnvelope.UpdateBeziers();
            }
            if (Foffs)
                this.Poffset = prev.Poffset;

            if (Vvol)
                this.Vvolvalue = prev.Vvolvalue;

            if (Vfreq)
                this.Vfreqvalue = prev.Vfreqvalue;

            if (Vwave)
            {
                this.Vwavevalue = prev.Vwavevalue;
                volumeWaveEnvelope.points.Clear();
                for (int i2 = 0; i2 < prev.volumeWaveEnvelope.points.Count; i2++)
                {
                    volumeWaveEnvelope.points.Add(new Point(prev.volumeWaveEnvelope.points[i2].X, prev.volumeWaveEnvelope.points[i2].Y));
                }
                volumeWaveEnvelope.selectedPoint = prev.volumeWaveEnvelope.selectedPoint;
                volumeWaveEnvelope = volumeWaveEnvelope.ConvertToType(prev.volumeWaveEnvelope.lineType);
                volumeWaveEnvelope.UpdateBeziers();
            }
            if (Voffs)
                this.Voffset = prev.Voffset;

            if (Envvol)
            {
                volumeEnvelope.points.Clear();
                for (int i2 = 0; i2 < prev.volumeEnvelope.points.Count; i2++)
                {
                    volumeEnvelope.points.Add(new Point(prev.volumeEnvelope.points[i2].X, prev.volumeEnvelope.points[i2].Y));
                }
                volumeEnvelope.selectedPoint = prev.volumeEnvelope.selectedPoint;
                volumeEnvelope = volumeEnvelope.ConvertToType(prev.volumeEnvelope.lineType);
                // linkedFirstLastPoint is set after ConvertToType, so it lands on the object that
                // ConvertToType returned and is now held in the field.
                volumeEnvelope.linkedFirstLastPoint = prev.volumeEnvelope.linkedFirstLastPoint;
                volumeEnvelope.UpdateBeziers();
            }
            if (Envpitch)
            {
                pitchEnvelope.points.Clear();
                for (int i2 = 0; i2 < prev.pitchEnvelope.points.Count; i2++)
                {
                    pitchEnvelope.points.Add(new Point(prev.pitchEnvelope.points[i2].X, prev.pitchEnvelope.points[i2].Y));
                }
                pitchEnvelope.selectedPoint = prev.pitchEnvelope.selectedPoint;
                pitchEnvelope = pitchEnvelope.ConvertToType(prev.pitchEnvelope.lineType);
                pitchEnvelope.linkedFirstLastPoint = prev.pitchEnvelope.linkedFirstLastPoint;
                pitchEnvelope.UpdateBeziers();
            }
            
            if (FAMenv)
            {
                freqAmpModEnvelope.points.Clear();
                for (int i2 = 0; i2 < prev.freqAmpModEnvelope.points.Count; i2++)
                {
                    freqAmpModEnvelope.points.Add(new Point(prev.freqAmpModEnvelope.points[i2].X, prev.freqAmpModEnvelope.points[i2].Y));
                }
                freqAmpModEnvelope.selectedPoint = prev.freqAmpModEnvelope.selectedPoint;
                freqAmpModEnvelope = freqAmpModEnvelope.ConvertToType(prev.freqAmpModEnvelope.lineType);
                freqAmpModEnvelope.linkedFirstLastPoint = prev.freqAmpModEnvelope.linkedFirstLastPoint;
                freqAmpModEnvelope.UpdateBeziers();
            }
            if (FFMenv)
            {
                freqFreqModEnvelope.points.Clear();
                for (int i2 = 0; i2 < prev.freqFreqModEnvelope.points.Count; i2++)
                {
                    freqFreqModEnvelope.points.Add(new Point(prev.freqFreqModEnvelope.points[i2].X, prev.freqFreqModEnvelope.points[i2].Y));
                }
                freqFreqModEnvelope.selectedPoint = prev.freqFreqModEnvelope.selectedPoint;
                freqFreqModEnvelope = freqFreqModEnvelope.ConvertToType(prev.freqFreqModEnvelope.lineType);
                freqFreqModEnvelope.linkedFirstLastPoint = prev.freqFreqModEnvelope.linkedFirstLastPoint;
                freqFreqModEnvelope.UpdateBeziers();
            }
            if (VAMenv)
            {
                volumeAmpModEnvelope.points.Clear();
                for (int i2 = 0; i2 < prev.volumeAmpModEnvelope.points.Count; i2++)
                {
                    volumeAmpModEnvelope.points.Add(new Point(prev.volumeAmpModEnvelope.points[i2].X, prev.volumeAmpModEnvelope.points[i2].Y));
                }
                volumeAmpModEnvelope.selectedPoint = prev.volumeAmpModEnvelope.selectedPoint;
                volumeAmpModEnvelope = volumeAmpModEnvelope.ConvertToType(prev.volumeAmpModEnvelope.lineType);
                volumeAmpModEnvelope.linkedFirstLastPoint = prev.volumeAmpModEnvelope.linkedFirstLastPoint;
                volumeAmpModEnvelope.UpdateBeziers();
            }
            if (VFMenv)
            {
                volumeFreqModEnvelope.points.Clear();
                for (int i2 = 0; i2 < prev.volumeFreqModEnvelope.points.Count; i2++)
                {
                    volumeFreqModEnvelope.points.Add(new Point(prev.volumeFreqModEnvelope.points[i2].X, prev.volumeFreqModEnvelope.points[i2].Y));
                }
                volumeFreqModEnvelope.selectedPoint = prev.volumeFreqModEnvelope.selectedPoint;
                volumeFreqModEnvelope = volumeFreqModEnvelope.ConvertToType(prev.volumeFreqModEnvelope.lineType);
                volumeFreqModEnvelope.linkedFirstLastPoint = prev.volumeFreqModEnvelope.linkedFirstLastPoint;
                volumeFreqModEnvelope.UpdateBeziers();
            }

            // Enabled is not gated by any flag, so a partial copy still takes on the source
            // channel's enabled state.
            this.Enabled = prev.Enabled;
        }

        /// <summary>
        /// There is one member per envelope field. The switch statements below map each member to
        /// its field.
        /// </summary>
        public enum EnvelopeType { Volume, Pitch, Wave, PitchWave, VolWave, FreqAmp, FreqFreq, VolAmp, VolFreq };
        /// <summary>
        /// Static, so every Channel instance edits the same kind of envelope. The default is Pitch.
        /// </summary>
        public static EnvelopeType CurEnv = EnvelopeType.Pitch;

        /// <summary>
        /// Returns the envelope object for CurEnv. A value outside the enum falls back to
        /// pitchEnvelope, whereas the ref-returning GetCurrentEnvelope falls back to
        /// volumeEnvelope.
        /// </summary>
        private Envelope getCurrentEnvelope()
        {
            switch (CurEnv)
            {
                case EnvelopeType.Volume:
                    return volumeEnvelope;
                case EnvelopeType.Pitch:
                    return pitchEnvelope;
                case EnvelopeType.Wave:
                    return waveEnvelope;
                case EnvelopeType.PitchWave:
                    return pitchWaveEnvelope;
                case EnvelopeType.VolWave:
                    return volumeWaveEnvelope;
                case EnvelopeType.FreqAmp:
                    return freqAmpModEnvelope;
                case EnvelopeType.FreqFreq:
                    return freqFreqModEnvelope;
                case EnvelopeType.VolAmp:
                    return volumeAmpModEnvelope;
                case EnvelopeType.VolFreq:
                    return volumeFreqModEnvelope;
            }
            return pitchEnvelope;
        }
        public void setSelectedEnvelopePointPos(int X, int Y)
        {
            Envelope curEnvelope = getCurrentEnvelope();
            // The edit is applied at the envelope's own selectedPoint, so selection must be set
            // first.
            curEnvelope.SetPointPos(curEnvelope.selectedPoint, X, Y);
        }
        public bool moveSelectedEnvelopePointPos(int moveX, int moveY)
        {
            Envelope curEnvelope = getCurrentEnvelope();
            // Passes MovePointPos's result straight back to the caller.
            return curEnvelope.MovePointPos(curEnvelope.selectedPoint, moveX, moveY);
        }
        /// <summary>
        /// Steps the selection by one without wrapping: with 4 points, selecting next from index 3
        /// stays at 3, and selecting previous from 0 stays at 0. With no points, the bound is Count
        /// - 1 = -1, so nothing changes.
        /// </summary>
        public void selectNextOrPreviousPoint(bool next)
        {
            Envelope curEnvelope = getCurrentEnvelope();
            if (curEnvelope.selectedPoint > 0 && next == false)
                curEnvelope.selectedPoint -= 1;
            if (curEnvelope.selectedPoint < curEnvelope.points.Count - 1 && next == true)
                curEnvelope.selectedPoint += 1;
        }
        /// <summary>
        /// This selects whichever point nearest to X lies on either side of it, with a tie going to
        /// the right-hand point. An X before the first point selects the first point. If X is at or
        /// beyond the last point, the selection does not change.
        /// </summary>
        public void SelectClosestPoint(int X)
        {
            Envelope curEnvelope = getCurrentEnvelope();
            // Starts at 1 and stops at the first point whose X exceeds X, which relies on the
            // points being ordered by X. For example, with points at X 0, 100 and 200 and X = 140,
            // the loop stops at i = 2, giving dist1 = 40 and dist2 = 60, so index 1 is selected.
            // With X = 150 the two distances are 50 and 50, so index 2 is selected.
            for (int i = 1; i < curEnvelope.points.Count; i++)
            {
                if (curEnvelope.points[i].X > X)
                {
                    int dist1 = X - curEnvelope.points[i - 1].X;
                    int dist2 = curEnvelope.points[i].X - X;
                    if (dist1 < dist2)
                        curEnvelope.selectedPoint = i - 1;
                    else
                        curEnvelope.selectedPoint = i;
                    return;
                }
            }
        }
        /// <summary>
        /// Hit-tests the visual points in an open box of 40 on each side, and the first match in
        /// index order wins. A point at (100, 200) is hit by X = 139 but not by X = 140. With
        /// selectIt false this only reports whether a hit exists. The visualPoints index is used
        /// directly as the selectedPoint index.
        /// </summary>
        public bool SelectPointAtClosePosition(int X, int Y, bool selectIt)
        {
            Envelope curEnvelope = getCurrentEnvelope();
            for (int i = 0; i < curEnvelope.visualPoints.Count; i++)
            {
                if (curEnvelope.visualPoints[i].X + 40 > X && curEnvelope.visualPoints[i].X - 40 < X)
                {
                    if (curEnvelope.visualPoints[i].Y + 40 > Y && curEnvelope.visualPoints[i].Y - 40 < Y)
                    {
                        if (selectIt == true)
                        {
                            curEnvelope.selectedPoint = i;
                        }
                        return true;
                    }
                }
            }
            return false;
        }
        public void AddEnvelopePointAtPos(int X, int Y)
        {
            Envelope curEnvelope = getCurrentEnvelope();
            int newPointIndex = curEnvelope.AddPointAtPos(X, Y);
            // AddPointAtPos returns -1 when no point was added, and in that case the selection is
            // left unchanged.
            if (newPointIndex != -1) curEnvelope.selectedPoint = newPointIndex;
        }
        /// <summary>
        /// Uses the same Top/Mid mapping as the constructor and returns the reset method's result.
        /// A CurEnv outside the enum returns false and resets nothing.
        /// </summary>
        public bool ResetCurrentEnvelope()
        {
            bool result = false;
            Envelope curEnvelope = getCurrentEnvelope();
            switch (CurEnv)
            {
                case EnvelopeType.Volume:
                    result = curEnvelope.ResetTop();
                    break;
                case EnvelopeType.Pitch:
                    result = curEnvelope.ResetMid();
                    break;
                case EnvelopeType.Wave:
                    result = curEnvelope.ResetMid();
                    break;
                case EnvelopeType.PitchWave:
                    result = curEnvelope.ResetMid();
                    break;
                case EnvelopeType.VolWave:
                    result = curEnvelope.ResetMid();
                    break;
                case EnvelopeType.FreqAmp:
                    result = curEnvelope.ResetTop();
                    break;
                case EnvelopeType.FreqFreq:
                    result = curEnvelope.ResetMid();
                    break;
                case EnvelopeType.VolAmp:
                    result = curEnvelope.ResetTop();
                    break;
                case EnvelopeType.VolFreq:
                    result = curEnvelope.ResetMid();
                    break;
            }
            return result;
        }
        public bool AddEnvelopePoint()
        {
            Envelope curEnvelope = getCurrentEnvelope();
            // Adding and removing are left to the Envelope, which works from its own state, such
            // as its selectedPoint.
            return curEnvelope.AddPoint();
        }
        public bool RemoveEnvelopePoint()
        {
            Envelope curEnvelope = getCurrentEnvelope();
            return curEnvelope.RemovePoint();
        }
        /// <summary>
        /// Clamps the index to the ends of the list. For example, with selectedPoint 1, an offset
        /// of -3 gives -2, so the first point is returned. With 5 points, an offset that reaches 7
        /// returns points[4].
        /// </summary>
        public Point GetPointRelative(int relativeIndexFromSelected)
        {
            Envelope curEnvelope = getCurrentEnvelope();

            int index = curEnvelope.selectedPoint + relativeIndexFromSelected;
            if (index < 0) return curEnvelope.points[0];
            if (index > curEnvelope.points.Count - 1) return curEnvelope.points[curEnvelope.points.Count - 1];

            return curEnvelope.points[index];
        }
        public void FlipEnvelopeH()
        {
            Envelope curEnvelope = getCurrentEnvelope();
            curEnvelope.FlipEnvelopeH();
        }
        public void FlipEnvelopeV()
        {
            Envelope curEnvelope = getCurrentEnvelope();
            curEnvelope.FlipEnvelopeV();
        }
        /// <summary>
        /// ConvertToType returns an Envelope that must be stored back into the field. Assigning it
        /// to the local from getCurrentEnvelope would leave the field untouched, which is why each
        /// case names its field. UpdateBeziers then runs on the stored result. A CurEnv outside the
        /// enum does nothing.
        /// </summary>
        public void ConvertLinesToBezier()
        {
            switch (CurEnv)
            {
                case EnvelopeType.Volume:
                    volumeEnvelope = volumeEnvelope.ConvertToType(Envelope.EnvType.Bezier);
                    volumeEnvelope.UpdateBeziers();
                    break;
                case EnvelopeType.Pitch:
                    pitchEnvelope = pitchEnvelope.ConvertToType(Envelope.EnvType.Bezier);
                    pitchEnvelope.UpdateBeziers();
                    break;
                case EnvelopeType.Wave:
                    waveEnvelope = waveEnvelope.ConvertToType(Envelope.EnvType.Bezier);
                    waveEnvelope.UpdateBeziers();
                    break;
                case EnvelopeType.PitchWave:
                    pitchWaveEnvelope = pitchWaveEnvelope.ConvertToType(Envelope.EnvType.Bezier);
                    pitchWaveEnvelope.UpdateBeziers();
                    break;
                case EnvelopeType.VolWave:
                    volumeWaveEnvelope = volumeWaveEnvelope.ConvertToType(Envelope.EnvType.Bezier);
                    volumeWaveEnvelope.UpdateBeziers();
                    break;
                case EnvelopeType.FreqAmp:
                    freqAmpModEnvelope = freqAmpModEnvelope.ConvertToType(Envelope.EnvType.Bezier);
                    freqAmpModEnvelope.UpdateBeziers();
                    break;
                case EnvelopeType.FreqFreq:
                    freqFreqModEnvelope = freqFreqModEnvelope.ConvertToType(Envelope.EnvType.Bezier);
                    freqFreqModEnvelope.UpdateBeziers();
                    break;
                case EnvelopeType.VolAmp:
                    volumeAmpModEnvelope = volumeAmpModEnvelope.ConvertToType(Envelope.EnvType.Bezier);
                    volumeAmpModEnvelope.UpdateBeziers();
                    break;
                case EnvelopeType.VolFreq:
                    volumeFreqModEnvelope = volumeFreqModEnvelope.ConvertToType(Envelope.EnvType.Bezier);
                    volumeFreqModEnvelope.UpdateBeziers();
                    break;
            }
        }
        /// <summary>
        /// The same write-back pattern as ConvertLinesToBezier, but without UpdateBeziers.
        /// </summary>
        public void ConvertBezierToLines()
        {
            switch (CurEnv)
            {
                case EnvelopeType.Volume:
                    volumeEnvelope = volumeEnvelope.ConvertToType(Envelope.EnvType.Linear);
                    break;
                case EnvelopeType.Pitch:
                    pitchEnvelope = pitchEnvelope.ConvertToType(Envelope.EnvType.Linear);
                    break;
                case EnvelopeType.Wave:
                    waveEnvelope = waveEnvelope.ConvertToType(Envelope.EnvType.Linear);
                    break;
                case EnvelopeType.PitchWave:
                    pitchWaveEnvelope = pitchWaveEnvelope.ConvertToType(Envelope.EnvType.Linear);
                    break;
                case EnvelopeType.VolWave:
                    volumeWaveEnvelope = volumeWaveEnvelope.ConvertToType(Envelope.EnvType.Linear);
                    break;
                case EnvelopeType.FreqAmp:
                    freqAmpModEnvelope = freqAmpModEnvelope.ConvertToType(Envelope.EnvType.Linear);
                    break;
                case EnvelopeType.FreqFreq:
                    freqFreqModEnvelope = freqFreqModEnvelope.ConvertToType(Envelope.EnvType.Linear);
                    break;
                case EnvelopeType.VolAmp:
                    volumeAmpModEnvelope = volumeAmpModEnvelope.ConvertToType(Envelope.EnvType.Linear);
                    break;
                case EnvelopeType.VolFreq:
                    volumeFreqModEnvelope = volumeFreqModEnvelope.ConvertToType(Envelope.EnvType.Linear);
                    break;
            }
            // This runs after the field has been reassigned, so getCurrentEnvelope returns the
            // converted envelope and its visual lines are refreshed.
            getCurrentEnvelope().UpdateVisualLines();
        }
        /// <summary>
        /// Returns a reference to the field itself, so a caller can replace the envelope (for
        /// example, with the result of ConvertToType) and the channel sees the change. Unknown
        /// CurEnv values fall back to volumeEnvelope.
        /// </summary>
        public ref Envelope GetCurrentEnvelope()
        {
            switch (CurEnv)
            {
                case EnvelopeType.Volume:
                    return ref volumeEnvelope;
                case EnvelopeType.Pitch:
                    return ref pitchEnvelope;
                case EnvelopeType.Wave:
                    return ref waveEnvelope;
                case EnvelopeType.PitchWave:
                    return ref pitchWaveEnvelope;
                case EnvelopeType.VolWave:
                    return ref volumeWaveEnvelope;
                case EnvelopeType.FreqAmp:
                    return ref freqAmpModEnvelope;
                case EnvelopeType.FreqFreq:
                    return ref freqFreqModEnvelope;
                case EnvelopeType.VolAmp:
                    return ref volumeAmpModEnvelope;
                case EnvelopeType.VolFreq:
                    return ref volumeFreqModEnvelope;
            }
            return ref volumeEnvelope;
        }
        public byte[] GenerateEnvelopeClipboardData()
        {
            Envelope Env = getCurrentEnvelope();
            //3 Bytes per entry
            //LCHENV header (6 Bytes)
            //Versioning MAJOR MINOR PATCH (3 Bytes)
            byte[] ba = new byte[Env.points.Count * 3  +  1  +  9];
            ba[0] = 0x4C;
            ba[1] = 0x43;
            ba[2] = 0x48;
            ba[3] = 0x45;
            ba[4] = 0x4E;
            ba[5] = 0x56;
            ba[6] = 0x31;
            ba[7] = 0x30;
            ba[8] = 0x34;
            // Bit 0 is set for a Bezier envelope and bit 1 when linkedFirstLastPoint is true. For
            // example, a linked Bezier envelope gives the value 3.
            ba[9] = (byte)(((Env.lineType == Envelope.EnvType.Bezier)?(1):(0)) | ((Env.linkedFirstLastPoint == true)?(1 << 1):(0)));

            // With 16 bytes the loop runs for i = 10 and 13 and stops at 16, so each triple is
            // filled exactly once.
            for (int i = 10; i < ba.Length - 1;i+=3)
            {
                // Maps the byte offset back to a point index: i = 13 gives (13 - 10) / 3 = 1.
                int pointIndex = (i - 10) / 3;
                // The 3-byte encoding of each point is produced by Form1, and SetFromClipboardData
                // decodes it with Form1.BytesToEnvelopePoint.
                byte[] thisPointBa = Form1.GetEnvelopePointsArray(Env.points[pointIndex]);
                ba[i] = thisPointBa[0];
                ba[i+1] = thisPointBa[1];
                ba[i+2] = thisPointBa[2];
            }

            return ba;
        }
        /// <summary>
        /// The caller supplies the version number and the point data starts at index 10. Points are
        /// cleared and the selection reset before the version is checked, so a version other than
        /// 100 or 104 leaves the current envelope with no points.
        /// </summary>
        public void SetFromClipboardData(byte[] pasteData, int lchenvVersion)
        {
            Envelope Env = getCurrentEnvelope();
            Env.points.Clear();
            Env.selectedPoint = 0;
            //Version 1.0.0
            if(lchenvVersion == 100)
            {
                // Each point takes 2 bytes, read high byte first. The top 9 bits become the time
                // and the low 7 bits the value, and both are scaled by 10. For example, bytes
                // 0x01, 0x05 give 261, so the time is 261 >> 7 = 2 and the value is 261 % 128 = 5,
                // producing Point(20, 50). A trailing odd byte is skipped by the j < Length - 1
                // test.
                for(int j = 10; j < pasteData.Length-1; j+=2)
                {
                    ushort dataUshort = (ushort)((pasteData[j] * 256)+pasteData[j+1]);
                    int eventTime = dataUshort >> 7;
                    int volume = dataUshort % 128;
                    Env.points.Add(new Point(eventTime*10,volume*10));
                }
                return;
            }
            //Version 1.4.0
            if(lchenvVersion == 104)
            {
                // Each point takes 3 bytes, matching GenerateEnvelopeClipboardData. For a 16-byte
                // array, j visits 10 and 13, decoding two points.
                for(int j = 10; j < pasteData.Length-1; j+=3)
                {
                    Env.points.Add(Form1.BytesToEnvelopePoint(pasteData[j],pasteData[j+1],pasteData[j+2], true));
                }
                return;
            }
        }
    }
}
