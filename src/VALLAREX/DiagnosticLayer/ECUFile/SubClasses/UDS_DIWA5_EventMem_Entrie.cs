using System.Runtime.Serialization;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// One entry of the event memory of a UDS unit: the fault (DTC, type of event), its number
    /// in the memory, priority, occurrence counter and state, and when it first occurred and
    /// last disappeared (date and time, mileage [m], seconds from start to the event and from the
    /// event to the read-out request).
    /// </summary>
    [DataContract]
    public class UDS_DIWA5_EventMem_Entrie
    {
        [DataMember]
        public int DTC { get; set; }

        [DataMember]
        public int TypOfEvent { get; set; }

        [DataMember]
        public int NumberOfDTC { get; set; }

        [DataMember]
        public int Priority { get; set; }

        [DataMember]
        public int OccurenceCounter { get; set; }

        [DataMember]
        public StatusOfDTC StatusOfDTC { get; set; }

        [DataMember]
        public int YearAtFirstOcc { get; set; }

        [DataMember]
        public int MonthAtFirstOcc { get; set; }

        [DataMember]
        public int DayAtFirstOcc { get; set; }

        [DataMember]
        public int HoursAtFirstOcc { get; set; }

        [DataMember]
        public int MinutesAtFirstOcc { get; set; }

        [DataMember]
        public int SecondsAtFirstOcc { get; set; }

        [DataMember]
        public int MileageAtFirstOcc { get; set; }

        [DataMember]
        public int TimerFromStartToEventAtFirstOcc { get; set; }

        [DataMember]
        public int YearAtLastDisappearance { get; set; }

        [DataMember]
        public int MonthAtLastDisappearance { get; set; }

        [DataMember]
        public int DayAtLastDisappearance { get; set; }

        [DataMember]
        public int HoursAtLastDisappearance { get; set; }

        [DataMember]
        public int MinutesAtLastDisappearance { get; set; }

        [DataMember]
        public int SecondsAtLastDisappearance { get; set; }

        [DataMember]
        public int MileageAtLastDisappearance { get; set; }

        [DataMember]
        public int TimerFromStartToEventAtLastDisappearance { get; set; }

        [DataMember]
        public int TimerFromEventToRequestAtFirstOcc { get; set; }

        [DataMember]
        public int TimerFromEventToRequestAtLastDisappearancec { get; set; }
    }
}
