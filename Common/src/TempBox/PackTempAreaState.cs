/*
 * Writes one chamber area's state to the end of a shared byte list and reads it back from a byte
 * array at a given position, reporting how many bytes were taken so the caller can step to the
 * next item. Encode and Decode handle the fields in the same order, and each multi-byte value
 * passes the same false flag on both sides. Changing either side alone shifts every later field.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The state of one temperature chamber area: area (1 byte), run state (1,
    /// TempBoxEnum.TempBoxAreaRunStatus), state value (4), whether the set values apply (1, not 0 =
    /// yes), set temperature and humidity (4-byte floats), the enabled parameters (4), then the sampled
    /// temperatures and humidities, each a count (2 bytes) and 4-byte floats.
    /// </summary>
    public class PackTempAreaState
    {
        public byte AreaID { get; set; }

        public byte RunState { get; set; }

        public uint State { get; set; }

        public byte CtrlParamEnable { get; set; }

        public float CtrlTemperature { get; set; }

        public float CtrlHumidity { get; set; }

        public uint ParamEn { get; set; }

        public List<float> TemperatureSamp { get; set; } = new List<float>();

        public List<float> HumiditySamp { get; set; } = new List<float>();

        /// <summary>
        /// Appends without clearing data, so several areas can be packed into one list in turn, as
        /// PackTempBoxRunData does.
        /// </summary>
        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, AreaID);
            EncodeDecodeBase.EncodeValue(data, RunState);
            EncodeDecodeBase.EncodeValue(data, State, false);
            EncodeDecodeBase.EncodeValue(data, CtrlParamEnable);
            EncodeDecodeBase.EncodeValue(data, CtrlTemperature, false);
            EncodeDecodeBase.EncodeValue(data, CtrlHumidity, false);
            EncodeDecodeBase.EncodeValue(data, ParamEn, false);
            PackRange.EncodeList(data, TemperatureSamp);
            PackRange.EncodeList(data, HumiditySamp);
        }

        /// <summary>
        /// Returns the bytes consumed from nPos. With the layout above the fixed fields take 19
        /// bytes, so two temperature samples and one humidity sample give 19 + (2 + 8) + (2 + 4) =
        /// 35.
        /// </summary>
        public int Decode(byte[] data, int nPos)
        {
            byte btAreaID = 0, btRunState = 0, btEnable = 0;
            uint nState = 0, nParamEn = 0;
            float fTemp = 0, fHumidity = 0;
            List<float> listTemp = null, listHumidity = null;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btAreaID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btRunState);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nState, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btEnable);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref fTemp, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref fHumidity, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nParamEn, false);
            nPos += PackRange.DecodeList(data, nPos, ref listTemp);
            nPos += PackRange.DecodeList(data, nPos, ref listHumidity);
            // Properties are set only after every read, so a read that throws leaves this object's
            // earlier values in place.
            AreaID = btAreaID;
            RunState = btRunState;
            State = nState;
            CtrlParamEnable = btEnable;
            CtrlTemperature = fTemp;
            CtrlHumidity = fHumidity;
            ParamEn = nParamEn;
            TemperatureSamp = listTemp;
            HumiditySamp = listHumidity;
            return nPos - nStart;
        }
    }
}
