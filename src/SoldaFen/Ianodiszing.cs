using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    /// <summary>
    /// Anodizing sheet contract with its child rows. Whatever the service leaves in Anodiszingid
    /// goes back through ref, and Anodiszingone_AddNew takes an Anodiszingid. The header GetAll is
    /// spelled Anodiszing_GetAlll, with three l's. That spelling is the wire operation name, so
    /// clients must call it exactly so.
    /// </summary>
    [ServiceContract()]
    public interface Ianodiszing
    {
        /// <summary>
        /// Sp new crate for Anodiszing
        /// </summary>
        [OperationContract]
        int Anodiszing_AddNew(int Metaltype, DateTime Date, String Aluwire, String Titaniumbolts, String Dmwater, String SulphuricAcid, String Nitricacid, String CausticSoda, String Starttimeofchillingplant, String StartEnergyreading, String CloseEnergyreading, ref int Anodiszingid, ref string errorDesc);
        /// <summary>
        /// Sp new Crate for Anodiszing one
        /// </summary>
        [OperationContract]
        int Anodiszingone_AddNew(int Anodiszingid, String StartTime, String FinishTime, String Temp, String Qty, String WeightPerPices, String ThicknessMicron, String OkPices, String Rework, String Remark, ref string errorDesc);

        /// <summary>
        /// sp new edit for Anodiszingone
        /// </summary>
        [OperationContract]
        int Anodiszingone_Edit(int Anodiszingidone, String StartTime, String FinishTime, String Temp, String Qty, String WeightPerPices, String ThicknessMicron, String OkPices, String Rework, String Remark, ref string errorDesc);
        /// <summary>
        /// Sp new Edit for Anodiszing
        /// </summary>
        [OperationContract]
        int Anodiszing_Edit(int Anodiszingid, int Metaltype, DateTime Date, String Aluwire, String Titaniumbolts, String Dmwater, String SulphuricAcid, String Nitricacid, String CausticSoda, String Starttimeofchillingplant, String StartEnergyreading, String CloseEnergyreading, ref string errorDesc);
        /// <summary>
        /// sp GetAll all  for Anodiszing
        /// </summary>
        [OperationContract]
        List<Anodiszing> Anodiszing_GetAlll(int Anodiszingid);
        /// <summary>
        /// sp GetAll all for Anodiszingone
        /// </summary>
        [OperationContract]
        List<Anodiszingone> Anodiszingone_GetAll(int Anodiszingidone, int Anodiszingid);
    }
}
