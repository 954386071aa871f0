using Common;

namespace Proto
{
    /// <summary>
    /// The control step that drives a chamber device (ControlStep.CtrlType.CrossUnitCtrl, named
    /// ChamberDevice where it is read back): its set temperature and humidity, in the fields the
    /// temperature and humidity controls use.
    /// </summary>
    public static class ProtoCtrlStep
    {
        public static void Encode(BTSPLUS.TProtoCtrlStepPara.Builder ctrlStepProto, ControlStep ctrlStepItem)
        {
            ctrlStepProto.TempVar = (float)SystemUnit.ToDisplayValue(ctrlStepItem.TempCtrlF, Unit.UnitIndex.Temp);
            // Humidity goes out in percent, as the humidity control sends it.
            ctrlStepProto.HumidityVar = (float)(ctrlStepItem.HumidityValueF / 100.0);
        }

        public static void Decode(BTSPLUS.TProtoCtrlStepPara ctrlStepProto, ControlStep ctrlStep)
        {
            ctrlStep.TempCtrlF = (float)SystemUnit.ToBaseValue(ctrlStepProto.TempVar, Unit.UnitIndex.Temperature);
            ctrlStep.HumidityValueF = (double)(ctrlStepProto.HumidityVar * 100);
        }
    }
}
