/*
 * Declares the WCF contract for DailyMalting planning: a master plan whose id is returned on
 * create, and planning lines that point back to it through MaltingplanId. The region groups the
 * operations for those lines. Writes return an int and report errors through errorDesc.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    [ServiceContract]
    public interface IDailyMaltingPlanning
    {
        /// <summary>
        /// DocNo comes before Date here, the reverse of the foundry production header, and the new
        /// plan id comes back through ref FId.
        /// </summary>
        [OperationContract]
        int DailyMaltingMaster_AddNew(

            string DocNo,
           DateTime Date,
           int Unitid,
           int Metaltypeid,
           DateTime Planningdate,
           int Meltingopid,
           int Grindingopid,
           int Punchingopid,
           string Remarks,
           string Furnse,
           string Allowmetergrade,
           string Allowmetergradeqty,
           string Ingot,
           string Ingotqty,
           string Riser,
           string Riserqty,
           string Turning,
           string Rejection,
           string Anyothermetal,
           string Anyothermetalqty,


           ref int FId,
            ref String errorDesc);

        /// <summary>
        /// Takes the plan Id first and then the create fields in the same order, with no ref id.
        /// </summary>
        [OperationContract]
        int DailyMaltingMaster_Edit(

           int Id,
           string DocNo,
           DateTime Date,
           int Unitid,
           int Metaltypeid,
           DateTime Planningdate,
           int Meltingopid,
           int Grindingopid,
           int Punchingopid,
           string Remarks,
           string Furnse,
           string Allowmetergrade,
           string Allowmetergradeqty,
           string Ingot,
           string Ingotqty,
           string Riser,
           string Riserqty,
           string Turning,
           string Rejection,
           string Anyothermetal,
           string Anyothermetalqty,
            
            ref String errorDesc);
        [OperationContract]
        List<Meltingplanng> DailyMaltingMaster_GetAll(int Id);
        #region
        /// <summary>
        /// The parent MaltingplanId is the last data argument, after the drawing, operator and
        /// quantity values.
        /// </summary>
        [OperationContract]
        int DailyMaltingoneMaster_AddNew(
            string DrawingNo, int DieoperatorName, int Planqty, int Prodqty, int MaltingplanId,
            ref String errorDesc);

        /// <summary>
        /// Unlike most reads in this service set, the parent id comes first and the line id second.
        /// </summary>
        [OperationContract]
        List<MeltingPlanningone> DailyMaltingoneMaster_GetAll(int MaltingplanId, int Maltingplanning1);

        /// <summary>
        /// Edits a line by Maltingplanning1 without its parent id, so the line keeps its plan.
        /// </summary>
        [OperationContract]
        int DailyMaltingoneMaster_Edit( int Maltingplanning1,string DrawingNo, int DieoperatorName, int Planqty, int Prodqty,
           
            ref String errorDesc);
        #endregion
    }
}
