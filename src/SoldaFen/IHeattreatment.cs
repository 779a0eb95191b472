using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Heat treatment contract. Unlike Hardness_AddNew, HeatTreatment_AddNew returns no id through
    /// a ref parameter. DrawingNo is a string here, but an int in the hardness and CNC contracts.
    /// </summary>
    [ServiceContract()]
    public interface IHeattreatment
    {
        /// <summary>
        /// sp new Create Heat Treatment
        /// </summary>
        [OperationContract]
        int HeatTreatment_AddNew(String DocNo, int Metaltype, DateTime Date, String DrawingNo, String Noofpcs, String wtg, String Typeofcycle, String Tempsetting, String Sokinghour, String SokingMinutes, String Startcycle, String Finishcycle, String TotalHours, String Quenchingtypeof, String Remarks, ref string errorDesc);
        /// <summary>
        /// sp new Edit for Heat Treatment
        /// </summary>
        [OperationContract]
        int HeatTreatment_EditNew(int HeatId, String DocNo, int Metaltype, DateTime Date, String DrawingNo, String Noofpcs, String wtg, String Typeofcycle, String Tempsetting, String Sokinghour, String SokingMinutes, String Startcycle, String Finishcycle, String TotalHours, String Quenchingtypeof, String Remarks, ref string errorDesc);
        /// <summary>
        /// sp new Get all Heat Treatment
        /// </summary>
        [OperationContract]
        List<HeatTreatment> HeatTreatment_GetAll(int HeatId);

    }
}
