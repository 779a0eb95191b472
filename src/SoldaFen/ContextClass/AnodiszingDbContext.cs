/*
 * Stores and reads anodising production records through SQL Server stored procedures called from
 * an Entity Framework context. Anodiszing holds a header record for a metal type, a date,
 * consumable quantities and energy readings. Anodiszingone holds the batch rows linked to a header
 * by Anodiszingid. Anodiszing_AddNew creates a header and returns its new id, which callers then
 * pass to Anodiszingone_AddNew for each row. Every write method wraps its procedure call in a
 * transaction and returns the procedure's return value: zero or more commits, negative rolls back
 * and looks up an error text, and an exception gives -1 with the exception message.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace SoldaFen.ContextClass
{
    public class AnodiszingDbContext : DbContext
    {
        public AnodiszingDbContext()
        {
            // Turning off the initializer stops Entity Framework from creating or checking the
            // schema. The connection string is read from configuration each time a context is
            // built.
            System.Data.Entity.Database.SetInitializer<AnodiszingDbContext>(null);
            this.Database.Connection.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        public DbSet<Anodiszing> User { get; set; }

        #region  " Unmapped Stored Procedures "

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Maps inserts, updates and deletes on Anodiszing to stored procedures by convention,
            // but only for changes saved through the User set.
            modelBuilder.Entity<Anodiszing>().MapToStoredProcedures();
        }

        #endregion

        #region  Common procedures

        /// <summary>
        /// Turns a negative return code into text through spErrors_GetErrorDesc. The 200-character
        /// output size truncates longer descriptions.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            System.Data.SqlClient.SqlParameter obj_ErrorNo = new System.Data.SqlClient.SqlParameter("pErrorNo", ErrorNo);
            System.Data.SqlClient.SqlParameter obj_ErrorDesc = new System.Data.SqlClient.SqlParameter("pErrorDesc", System.Data.SqlDbType.VarChar, 200);
            obj_ErrorDesc.Direction = ParameterDirection.Output;
            obj_ErrorDesc.Value = "";

            this.Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", obj_ErrorNo, obj_ErrorDesc);

            ErrorDesc = Convert.ToString(obj_ErrorDesc.Value);
        }

        #endregion


        /// <summary>
        /// Inserts a header row and writes the new key to Anodiszingid for use by
        /// Anodiszingone_AddNew. All measurement values except Metaltype and Date are passed as
        /// strings, so any conversion or validation happens in the procedure.
        /// </summary>
        public virtual int Anodiszing_AddNew(int Metaltype, System.DateTime Date, string Aluwire, string Titaniumbolts, string Dmwater, string SulphuricAcid, string Nitricacid, string CausticSoda, string Starttimeofchillingplant, string StartEnergyreading, string CloseEnergyreading, ref int Anodiszingid, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter obj_AnodiszingInout = new SqlParameter("@ReturnValue", SqlDbType.Int);
            obj_AnodiszingInout.Direction = ParameterDirection.Output;
            var parameterForLorvenexSP_Metaltype = new SqlParameter("pMetaltype", Metaltype);
            var parameterForLorvenexSP_Date = new SqlParameter("pDate", Date);
            var parameterForLorvenexSP_Aluwire = new SqlParameter("pAluwire", Aluwire);
            var parameterForLorvenexSP_Titaniumbolts = new SqlParameter("pTitaniumbolts", Titaniumbolts);
            var parameterForLorvenexSP_Dmwater = new SqlParameter("pDmwater", Dmwater);
            var parameterForLorvenexSP_SulphuricAcid = new SqlParameter("pSulphuricAcid", SulphuricAcid);
            var parameterForLorvenexSP_Nitricacid = new SqlParameter("pNitricacid", Nitricacid);
            var parameterForLorvenexSP_CausticSoda = new SqlParameter("pCausticSoda", CausticSoda);
            var parameterForLorvenexSP_Starttimeofchillingplant = new SqlParameter("pStarttimeofchillingplant", Starttimeofchillingplant);
            var parameterForLorvenexSP_StartEnergyreading = new SqlParameter("pStartEnergyreading", StartEnergyreading);
            var parameterForLorvenexSP_CloseEnergyreading = new SqlParameter("pCloseEnergyreading", CloseEnergyreading);
            // This is a pure output parameter, typed as Int, so nothing the caller holds is sent
            // in.
            var parameterForLorvenexSP_Anodiszingid = new SqlParameter("pAnodiszingid", System.Data.SqlDbType.Int);
            parameterForLorvenexSP_Anodiszingid.Direction = ParameterDirection.Output;



            // The transaction opens the connection and stays on it through the procedure call, so
            // the insert can be undone when the return value is negative.
            using (DbContextTransaction dbContextTransaction = this.Database.BeginTransaction())
            {
                int retValue = 0;
                try
                {

                    // Exec @ReturnValue captures the procedure's RETURN value in
                    // obj_AnodiszingInout, which is separate from its output parameters.
                    this.Database.ExecuteSqlCommand(
                    "Exec @ReturnValue = Sp_Anodiszing_AddNew  " +
                    "@pMetaltype,@pDate,@pAluwire,@pTitaniumbolts,@pDmwater,@pSulphuricAcid,@pNitricacid,@pCausticSoda,@pStarttimeofchillingplant,@pStartEnergyreading,@pCloseEnergyreading," +
                    "@pAnodiszingid OUT"
                   , obj_AnodiszingInout, parameterForLorvenexSP_Metaltype, parameterForLorvenexSP_Date, parameterForLorvenexSP_Aluwire, parameterForLorvenexSP_Titaniumbolts, parameterForLorvenexSP_Dmwater, parameterForLorvenexSP_SulphuricAcid,
                    parameterForLorvenexSP_Nitricacid, parameterForLorvenexSP_CausticSoda, parameterForLorvenexSP_Starttimeofchillingplant, parameterForLorvenexSP_StartEnergyreading, parameterForLorvenexSP_CloseEnergyreading, parameterForLorvenexSP_Anodiszingid);

                    retValue = Convert.ToInt32(obj_AnodiszingInout.Value);
                    // The id is copied before the return value is checked, so callers also get it
                    // on a negative result. If the procedure leaves the id null, Convert.ToInt32
                    // throws, and the catch below rolls back and returns -1.
                    Anodiszingid = Convert.ToInt32(parameterForLorvenexSP_Anodiszingid.Value);
                    if (retValue >= 0)
                    {
                        dbContextTransaction.Commit();
                        // SaveChanges runs after Commit, so it is outside the transaction. It only
                        // writes entities tracked through this context, not the procedure's own
                        // work.
                        this.SaveChanges();
                    }
                    else
                    {
                        // The rollback comes before the error lookup, so spErrors_GetErrorDesc
                        // runs with no open transaction.
                        dbContextTransaction.Rollback();
                        GetErrorDescription(retValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // After Commit or Rollback, the underlying SqlTransaction's Connection becomes
                    // null. This check rolls back only a transaction that is still active, for
                    // example when the procedure call threw. It skips a second rollback when
                    // SaveChanges or the error lookup failed after the transaction had already
                    // ended.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    // -1 is shared with procedure error codes, so callers can tell an exception
                    // apart only by errorDesc holding the exception message.
                    retValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return retValue;
            }

        }
    
        /// <summary>
        /// Adds one batch row under an existing header. Anodiszingid should be a value returned by
        /// Anodiszing_AddNew, and whether the procedure enforces that link is up to the procedure.
        /// No id of the new row comes back.
        /// </summary>
        public virtual int Anodiszingone_AddNew(int Anodiszingid, string StartTime, string FinishTime, string Temp, string Qty, string WeightPerPices, string ThicknessMicron, string OkPices, string Rework, string Remark, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter obj_AnodiszingoneInout = new SqlParameter("@ReturnValue", SqlDbType.Int);
            obj_AnodiszingoneInout.Direction = ParameterDirection.Output;
            var parameterForLorvenexSP_Anodiszingid = new SqlParameter("pAnodiszingid", Anodiszingid);
            var parameterForLorvenexSP_StartTime = new SqlParameter("pStartTime", StartTime);
            var parameterForLorvenexSP_FinishTime = new SqlParameter("pFinishTime", FinishTime);
            var parameterForLorvenexSP_Temp = new SqlParameter("pTemp", Temp);
            var parameterForLorvenexSP_Qty = new SqlParameter("pQty", Qty);
            var parameterForLorvenexSP_WeightPerPices = new SqlParameter("pWeightPerPices", WeightPerPices);
            var parameterForLorvenexSP_ThicknessMicron = new SqlParameter("pThicknessMicron", ThicknessMicron);
            var parameterForLorvenexSP_OkPices = new SqlParameter("pOkPices", OkPices);
            var parameterForLorvenexSP_Rework = new SqlParameter("pRework", Rework);
            var parameterForLorvenexSP_Remark = new SqlParameter("pRemark", Remark);

            using (DbContextTransaction dbContextTransaction = this.Database.BeginTransaction())
            {
                int retValue = 0;
                try
                {

                    this.Database.ExecuteSqlCommand(
                    "Exec @ReturnValue = Sp_Anodiszingone_AddNew   " +
                    " @pAnodiszingid,@pStartTime,@pFinishTime,@pTemp,@pQty,@pWeightPerPices,@pThicknessMicron,@pOkPices,@pRework,@pRemark"
                   , obj_AnodiszingoneInout, parameterForLorvenexSP_Anodiszingid,parameterForLorvenexSP_StartTime, parameterForLorvenexSP_FinishTime, parameterForLorvenexSP_Temp,
                   parameterForLorvenexSP_Qty, parameterForLorvenexSP_WeightPerPices, parameterForLorvenexSP_ThicknessMicron, parameterForLorvenexSP_OkPices, parameterForLorvenexSP_Rework,
                   parameterForLorvenexSP_Remark);

                    retValue = Convert.ToInt32(obj_AnodiszingoneInout.Value);

                    if (retValue >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(retValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    retValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return retValue;
            }

            

        }

        /// <summary>
        /// Updates one batch row, identified by Anodiszingidone rather than by its header id. The
        /// fields and the commit and rollback handling match Anodiszingone_AddNew.
        /// </summary>
        public virtual int Anodiszingone_Edit(int Anodiszingidone, string StartTime, string FinishTime, string Temp, string Qty, string WeightPerPices, string ThicknessMicron, string OkPices, string Rework, string Remark, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter obj_AnodiszingoneInout = new SqlParameter("@ReturnValue", SqlDbType.Int);
            obj_AnodiszingoneInout.Direction = ParameterDirection.Output;
            var parameterForLorvenexSP_Anodiszingidone = new SqlParameter("pAnodiszingidone", Anodiszingidone);
            var parameterForLorvenexSP_StartTime = new SqlParameter("pStartTime", StartTime);
            var parameterForLorvenexSP_FinishTime = new SqlParameter("pFinishTime", FinishTime);
            var parameterForLorvenexSP_Temp = new SqlParameter("pTemp", Temp);
            var parameterForLorvenexSP_Qty = new SqlParameter("pQty", Qty);
            var parameterForLorvenexSP_WeightPerPices = new SqlParameter("pWeightPerPices", WeightPerPices);
            var parameterForLorvenexSP_ThicknessMicron = new SqlParameter("pThicknessMicron", ThicknessMicron);
            var parameterForLorvenexSP_OkPices = new SqlParameter("pOkPices", OkPices);
            var parameterForLorvenexSP_Rework = new SqlParameter("pRework", Rework);
            var parameterForLorvenexSP_Remark = new SqlParameter("pRemark", Remark);

            using (DbContextTransaction dbContextTransaction = this.Database.BeginTransaction())
            {
                int retValue = 0;
                try
                {

                    this.Database.ExecuteSqlCommand(
                    "Exec @ReturnValue = Sp_Anodiszingone_Edit   " +
                    " @pAnodiszingidone,@pStartTime,@pFinishTime,@pTemp,@pQty,@pWeightPerPices,@pThicknessMicron,@pOkPices,@pRework,@pRemark"
                   , obj_AnodiszingoneInout, parameterForLorvenexSP_Anodiszingidone, parameterForLorvenexSP_StartTime, parameterForLorvenexSP_FinishTime, parameterForLorvenexSP_Temp,
                   parameterForLorvenexSP_Qty, parameterForLorvenexSP_WeightPerPices, parameterForLorvenexSP_ThicknessMicron, parameterForLorvenexSP_OkPices, parameterForLorvenexSP_Rework,
                   parameterForLorvenexSP_Remark);

                    retValue = Convert.ToInt32(obj_AnodiszingoneInout.Value);

                    if (retValue >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(retValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    retValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return retValue;
            }

            

        }

        /// <summary>
        /// Updates a header row identified by Anodiszingid. Unlike the insert, it has no output
        /// parameter, so only the return value and errorDesc report the result.
        /// </summary>
        public virtual int Anodiszing_Edit(int Anodiszingid, int Metaltype, System.DateTime Date, string Aluwire, string Titaniumbolts, string Dmwater, string SulphuricAcid, string Nitricacid, string CausticSoda, string Starttimeofchillingplant, string StartEnergyreading, string CloseEnergyreading, ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter obj_AnodiszingInout = new SqlParameter("@ReturnValue", SqlDbType.Int);
            obj_AnodiszingInout.Direction = ParameterDirection.Output;
            var parameterForLorvenexSP_Anodiszingid = new SqlParameter("pAnodiszingid", Anodiszingid);
            var parameterForLorvenexSP_Metaltype = new SqlParameter("pMetaltype", Metaltype);
            var parameterForLorvenexSP_Date = new SqlParameter("pDate", Date);
            var parameterForLorvenexSP_Aluwire = new SqlParameter("pAluwire", Aluwire);
            var parameterForLorvenexSP_Titaniumbolts = new SqlParameter("pTitaniumbolts", Titaniumbolts);
            var parameterForLorvenexSP_Dmwater = new SqlParameter("pDmwater", Dmwater);
            var parameterForLorvenexSP_SulphuricAcid = new SqlParameter("pSulphuricAcid", SulphuricAcid);
            var parameterForLorvenexSP_Nitricacid = new SqlParameter("pNitricacid", Nitricacid);
            var parameterForLorvenexSP_CausticSoda = new SqlParameter("pCausticSoda", CausticSoda);
            var parameterForLorvenexSP_Starttimeofchillingplant = new SqlParameter("pStarttimeofchillingplant", Starttimeofchillingplant);
            var parameterForLorvenexSP_StartEnergyreading = new SqlParameter("pStartEnergyreading", StartEnergyreading);
            var parameterForLorvenexSP_CloseEnergyreading = new SqlParameter("pCloseEnergyreading", CloseEnergyreading);



            using (DbContextTransaction dbContextTransaction = this.Database.BeginTransaction())
            {
                int retValue = 0;
                try
                {

                    this.Database.ExecuteSqlCommand(
                    "Exec @ReturnValue = Sp_Anodiszing_Edit  " +
                    "@pAnodiszingid,@pMetaltype,@pDate,@pAluwire,@pTitaniumbolts,@pDmwater,@pSulphuricAcid,@pNitricacid,@pCausticSoda,@pStarttimeofchillingplant,@pStartEnergyreading,@pCloseEnergyreading"
                   , obj_AnodiszingInout, parameterForLorvenexSP_Anodiszingid, parameterForLorvenexSP_Metaltype, parameterForLorvenexSP_Date, parameterForLorvenexSP_Aluwire, parameterForLorvenexSP_Titaniumbolts, parameterForLorvenexSP_Dmwater, parameterForLorvenexSP_SulphuricAcid,
                    parameterForLorvenexSP_Nitricacid, parameterForLorvenexSP_CausticSoda, parameterForLorvenexSP_Starttimeofchillingplant, parameterForLorvenexSP_StartEnergyreading, parameterForLorvenexSP_CloseEnergyreading);

                    retValue = Convert.ToInt32(obj_AnodiszingInout.Value);

                    if (retValue >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(retValue, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    retValue = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return retValue;
            }

        }

        /// <summary>
        /// SqlQuery maps result columns to Anodiszing properties by name, and ToList runs the query
        /// at once. No transaction or error-code handling applies here, so database errors reach
        /// the caller as exceptions.
        /// </summary>
        public virtual List<Anodiszing> Anodiszing_GetAlll(int Anodiszingid)
        {
            var parameterForLorvenexSP_Anodiszingid = new SqlParameter("pAnodiszingid", Anodiszingid);
            var returnList = this.Database.SqlQuery<Anodiszing>(
                "Sp_Anodiszing_Getall @pAnodiszingid",
                parameterForLorvenexSP_Anodiszingid).ToList();
            return returnList;
        }

        /// <summary>
        /// Sends both ids to the procedure, which decides how they filter rows. Results are mapped
        /// by column name into Anodiszingone and returned as a fully loaded list.
        /// </summary>
        public virtual List<Anodiszingone> Anodiszingone_GetAll(int Anodiszingidone, int Anodiszingid)
        {
            var parameterForLorvenexSP_Anodiszingidone = new SqlParameter("pAnodiszingidone", Anodiszingidone);
            var parameterForLorvenexSP_Anodiszingid = new SqlParameter("pAnodiszingid", Anodiszingid);

            var returnList = this.Database.SqlQuery<Anodiszingone>(
                "Sp_Anodiszingone_Getall @pAnodiszingidone,@pAnodiszingid",
                parameterForLorvenexSP_Anodiszingidone,
                parameterForLorvenexSP_Anodiszingid).ToList();
            return returnList;
        }
    }


    }
