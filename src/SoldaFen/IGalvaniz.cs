using System;
using System.Collections.Generic;
using System.ServiceModel;
using LORVENEXClassLibrary;

namespace SoldaFen
{
    /// <summary>
    /// WCF contract for the galvanizing sheet and its production, breakdown and material stock
    /// rows. Operation names and parameter names make up the wire messages, so renaming either
    /// breaks clients built against the current contract. WCF allows only one operation per name in
    /// a contract, so an overload here would need a distinct Name on its OperationContract. Ref
    /// parameters travel both ways: whatever the service leaves in GalvanizId and errorDesc goes
    /// back in the reply. Each child AddNew takes a GalvanizId, and each child GetAll filters by a
    /// row id and a GalvanizId.
    /// </summary>
    [ServiceContract()]
    public interface IGalvaniz
    {
        /// <summary>
        /// Sp new crate  for Galvaniz
        /// </summary>
        [OperationContract]
        int Galvaniz_AddNew(String DocNo, int MetalType, DateTime Date, String furancestarttime, String furancemelttime, String stoptime, String tempwhenstartrts, String tempwhenmelt, String tempwhenstops, String energymtroread, String energymtrmeltread, String cread, ref int GalvanizId, ref String errorDesc);
        /// <summary>
        /// Sp new Edit  for Galvaniz
        /// </summary>
        [OperationContract]
        int Galvaniz_Edit(int GalvanizId, string DocNo, int MetalType, DateTime Date, String furancestarttime, String furancemelttime, String stoptime, String tempwhenstartrts, String tempwhenmelt, String tempwhenstops, String energymtroread, String energymtrmeltread, String cread, ref String errorDesc);
        /// <summary>
        /// sp GetAll all  for Galvaniz
        /// </summary>
        [OperationContract]
        List<Galvaniz> Galvaniz_GetAll(int GalvanizId);

        /// <summary>
        /// Sp new crate  for  Galvanizproduction
        /// </summary>
        [OperationContract]
        int Galvanizproduction_AddNew(int DrawingNo, string Qty, string mcweight, string glweight, String coatingthickness, int GalvanizId, ref String errorDesc);
        /// <summary>
        /// Sp new Edit  for Galvanizproduction
        /// </summary>
        [OperationContract]
        int Galvanizproduction_Edit(int GalvanizproductId, int DrawingNo, string Qty, string mcweight, string glweight, String coatingthickness, ref String errorDesc);
        /// <summary>
        /// sp GetAll all for Galvanizproduction
        /// </summary>
        [OperationContract]
        List<production> production_GetAll(int GalvanizproductId, int GalvanizId);

        /// <summary>
        /// Sp new Create for  Galvanizbreckdown 
        /// </summary>
        [OperationContract]
        int Galvanizbreckdown_AddNew(int GalvanizId, string Starttime, String StopTime, String Reason, String partchange, ref string errorDesc);
        /// <summary>
        /// Sp new Edit for Galvanizbreckdown
        /// </summary>
        [OperationContract]
        int Galvanizbreckdown_Edit(int GalvanizbreakkId, string Starttime, String StopTime, String Reason, String partchange, ref string errorDesc);
        /// <summary>
        /// sp GetAll all for Galvanizbreckdown
        /// </summary>
        [OperationContract]
        List<breckdown> breckdown_GetAll(int GalvanizbreakkId, int GalvanizId);
        /// <summary>
        /// Sp new Create for  Galvanizmaterialstock
        /// </summary>
        [OperationContract]
        int materialstock_AddNew(int GalvanizId, string Itemname, string received, string issue, ref string errorDesc);
        /// <summary>
        /// Sp new Edit for Galvanizmaterialstock
        /// </summary>
        [OperationContract]
        int materialstock_Edit(int GalvanizMaterialId, string Itemname, string received, string issue, ref string errorDesc);
        /// <summary>
        /// sp GetAll all  for Galvanizmaterialstock
        /// </summary>
        [OperationContract]
        List<materiyalstock> materiyalstock_GetAll(int GalvanizMaterialId, int GalvanizId);
    }
}
