/*
 * Declares the WCF contract for fettling production: a dated header per unit whose id is returned
 * on create, and line rows that attach to it by FettlingProductionId. The line rows carry vendor,
 * item, quantity, weights and PO number. Writes return an int and report errors through errorDesc.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SoldaFen
{
    [ServiceContract]
    public interface IFettlingProduction
    {
        /// <summary>
        /// UnitId is a string in this contract, and the new header id returns through ref
        /// FettlingProductionId.
        /// </summary>
        [OperationContract]
        int FettlingProduction_AddNew(
            DateTime Date,
            string UnitId,

            ref int FettlingProductionId,
            ref String errorDesc
           );

        [OperationContract]
        int FettlingProduction_Edit(
             int Id,
            DateTime Date,
            string UnitId,


            ref String errorDesc
           );

        [OperationContract]
        List<FettlingProduction> FettlingProduction_GetAll(
             int Id

          );

        /// <summary>
        /// Quantity and both weights are typed here as int and decimal, while vendor and item ids
        /// are strings.
        /// </summary>
        [OperationContract]
        int FettlingProductionone_AddNew( 
            int FettlingProductionId,
            string VendorId,
            string itemId,
            int Quantity,
            decimal ActualWeight, 
            decimal StdWeight,
            string PoNumber,
           
            ref String errorDesc
           );

        [OperationContract]
        int FettlingProductionone_Edit( int Id,
            string VendorId,
            string itemId,
            int Quantity,
            decimal ActualWeight,
            decimal StdWeight,
            string PoNumber,
           
            ref String errorDesc
           );

        /// <summary>
        /// Takes the line id first and the header FettlingProductionId second.
        /// </summary>
        [OperationContract]
        List<FettlingProductionOne> FettlingProductionOne_GetAll(
             int Id,
             int FettlingProductionId
          );
    }
}
