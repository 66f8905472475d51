using System.Collections.Generic;
using System.IO;
using VALLAREX.BasicApplicationLayer.Defines;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.EventINIFile;

namespace VALLAREX.DiagnosticLayer.E200
{
    public partial class EventDataManager
    {
        /// <summary>
        /// One stored event of a DIWA3 E200 unit with its description: location and type texts
        /// from the event descriptions (code = location * 256 + type, as for the E310), the
        /// operating state, and the trouble-shooting page of the code in the help language.
        /// Texts the descriptions do not hold are Constants.strError.
        /// </summary>
        public E200_EventData GetEventData(E200_EcuEvent ecuEvent)
        {
            E200_EventData result = new E200_EventData();
            if (ecuEvent == null)
            {
                return result;
            }

            result.ErrorLocation = ecuEvent.ErrorLocation;
            result.ErrorTyp = ecuEvent.ErrorTyp;
            result.Priority = ecuEvent.Priority;
            result.Frequency = ecuEvent.Frequency;
            result.Öltemperatur = ecuEvent.OilTemperature;
            result.Motordrehzahl = ecuEvent.EngineSpeed;
            result.Betriebszustand = ecuEvent.OperatingState.ToString();

            List<string> replaceList = new List<string>();
            replaceList.Add("|");
            EventINIDesciprtionData description = new EventINIManager().GetEventINIData(ecuEvent.ErrorLocation * 256 + ecuEvent.ErrorTyp,
                ECUHardwareTyp.KWP_DIWA3_E300, ProjectTyp.DIWA3E2, Constants.strError, replaceList);
            result.Fehlerort = description.FaultLocation;
            result.Fehlerart = description.FaultType;
            result.EventHelpPage = Path.Combine(FileNameMapping.Instance.PathDIWATroubleShooting,
                description.FaultCodeHex + "_" + Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString() + ".html");

            result.DataIsValid = true;
            return result;
        }
    }
}
