/*
 * Wraps a set of SQL Server stored procedures for a casting-hardness header record and its item
 * rows behind an Entity Framework 6 context. Each write method builds SqlParameter objects, runs
 * the procedure inside a DbContextTransaction, and reads the procedure's integer return value:
 * zero or positive means success and commits, while negative means failure, rolls back and looks
 * up a text description through GetErrorDescription. Any exception is caught and turned into a
 * return of -1 with the exception message in errorDesc. The two read methods run query procedures
 * and map the result columns onto the CASTINGHARDNES and CASTINGHARDNESItems classes.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace SoldaFen.ContextClass
{
    /// <summary>
    /// Context whose methods mostly bypass change tracking and call stored procedures directly,
    /// reporting failure through a return code and a ref error string instead of by throwing.
    /// </summary>
    public class CASTINGHARDNESDbContext : System.Data.Entity.DbContext
    {
        public CASTINGHARDNESDbContext()
        {
            // Passing null turns off EF's database initializer, so constructing the context never
            // tries to create or migrate the schema; the database must already hold the procedures
            // called below.
            Database.SetInitializer<CASTINGHARDNESDbContext>(null);
            // The connection string is read from the application config by name on every
            // construction; if that entry is missing, the indexer yields null and this line throws
            // a NullReferenceException before any method can run.
            this.Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;

        }

        /// <summary>
        /// The only entity set on the context, typed to the header class; the write methods below
        /// do not use it, and only matter here for what SaveChanges might flush.
        /// </summary>
        public System.Data.Entity.DbSet<CASTINGHARDNES> User { get; set; }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {

            // Tells EF to send inserts, updates and deletes of tracked CASTINGHARDNES entities to
            // stored procedures rather than generated SQL, which only comes into play if entities
            // are added to the set and SaveChanges is called.
            modelBuilder.Entity<CASTINGHARDNES>().MapToStoredProcedures();
        }

        /// <summary>
        /// Turns a negative return code from a write procedure into text by calling
        /// spErrors_GetErrorDesc; the caller's string is overwritten through the ref parameter.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter param0 = new SqlParameter("pErrorNo", ErrorNo);
            // The output parameter needs an explicit type and a size of 200, otherwise ADO.NET
            // cannot size a VarChar output buffer; longer descriptions come back cut to 200
            // characters.
            SqlParameter param1 = new SqlParameter("pErrorDesc", System.Data.SqlDbType.VarChar, 200);
            param1.Direction = System.Data.ParameterDirection.Output;
            param1.Value = "";

            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", param0, param1);
            // If the procedure leaves the output as SQL NULL, the value is DBNull, and
            // Convert.ToString turns that into an empty string rather than null.
            ErrorDesc = Convert.ToString(param1.Value);
        }
        /// <summary>
        /// Inserts a header row and then each item row under it, all in one transaction, and
        /// returns the header procedure's code or the first failing item's code. On success
        /// Casting_Id holds the new header id. Trace: header returns 0 with id 15, three items
        /// follow, and the second returns -3; everything is rolled back, errorDesc gets the text
        /// for -3, the third item is never sent, and -3 is returned.
        /// </summary>
        public virtual int CASTINGHARDNES_AddNew(string Date,
                                                                 string Unit,
                                                                 string ProcessName,
                                                                 string IsActive,
                                                                 string UserID,
                                                                 string FinalYear,
                                                                 string Status,
                                                                ref int Casting_Id,
                                                                List<CASTINGHARDNESItems> ListCASTINGHARDNESItems,
                                                                 ref string errorDesc)
        {

           
            // Cleared first so that a successful call never leaves a stale message from an earlier
            // call in the caller's variable.
            errorDesc = "";

            // Holds the procedure's RETURN value, captured by the "Exec @ReturnValue = ..." form
            // of the command text, since ExecuteSqlCommand's own result is a row count.
            SqlParameter param0 = new SqlParameter();
            param0.ParameterName = "@ReturnValue";
            param0.Direction = System.Data.ParameterDirection.Output;
            param0.SqlDbType = System.Data.SqlDbType.Int;

            SqlParameter param1 = new SqlParameter("pDate", Date);
            SqlParameter param2 = new SqlParameter("pUnit", Unit);
            SqlParameter param3 = new SqlParameter("pProcessName", ProcessName);
            SqlParameter param4 = new SqlParameter("pIsActive", IsActive);
            SqlParameter param5 = new SqlParameter("pUserID", UserID);
            SqlParameter param6 = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter param7 = new SqlParameter("pStatus", Status);
            // Output parameter through which the insert procedure hands back the new header id; it
            // is typed as Int so ADO.NET can read the value back.
            SqlParameter param8 = new SqlParameter();
            param8.ParameterName = "pCasting_Id";
            param8.Direction = System.Data.ParameterDirection.Output;
            param8.SqlDbType = System.Data.SqlDbType.Int;

      

            using (System.Data.Entity.DbContextTransaction dbContextTransaction = this.Database.BeginTransaction())
            {
                int ErrorNo = 0;

                try
                {
                    // Parameters in the command text are matched to the SqlParameter objects by
                    // name, while the procedure receives them by position, so the order in the
                    // string must follow the procedure's declared order.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_CASTINGHARDNES_AddNew @pDate, @pUnit,@pProcessName,@pIsActive,@pUserID,@pFinalYear,@pStatus,@pCasting_Id OUT"
                                                   , param0, param1, param2, param3, param4, param5, param6, param7, param8);
                    // Read only after the command has finished, because output and return values
                    // are filled in at completion.
                    ErrorNo = Convert.ToInt32(param0.Value);

                    if (ErrorNo >= 0)
                    {
                        // A non-negative code alone is not taken as proof of a row; the items are
                        // attached only when the returned id is above zero, and a zero or negative
                        // id commits the header result with no items.
                        Casting_Id = Convert.ToInt32(param8.Value);

                        if (Casting_Id > 0)
                        {
                            // A null list and an empty list are both treated as "no items", and
                            // the header is committed by itself.
                            if (ListCASTINGHARDNESItems != null)
                            {
                                if (ListCASTINGHARDNESItems.Count > 0)
                                {
                                    foreach (CASTINGHARDNESItems item in ListCASTINGHARDNESItems)
                                    {
                                        // A new set of parameters is made for every item because a
                                        // SqlParameter can belong to only one command's parameter
                                        // collection, so the header's or a previous item's objects
                                        // cannot be reused.
                                        SqlParameter param1_0 = new SqlParameter();
                                        param1_0.ParameterName = "@ReturnValue";
                                        param1_0.Direction = System.Data.ParameterDirection.Output;
                                        param1_0.SqlDbType = System.Data.SqlDbType.Int;

                                        // Every item is tied to the id just returned by the header
                                        // insert, inside the same transaction, so items become
                                        // visible only together with their header.
                                        SqlParameter param1_1 = new SqlParameter("pCasting_Id", Casting_Id);
                                        SqlParameter param1_2 = new SqlParameter("pItem", item.Item);
                                        SqlParameter param1_3 = new SqlParameter("pProductionDate", item.ProductionDate);
                                        SqlParameter param1_4 = new SqlParameter("pTotalProductionpcs", item.TotalProductionpcs);
                                        SqlParameter param1_5 = new SqlParameter("pRequiredHardness", item.RequiredHardness);
                                        SqlParameter param1_6 = new SqlParameter("pAvgCheckPoint", item.AvgCheckPoint);
                                        SqlParameter param1_7 = new SqlParameter("pHeatNo", item.HeatNo);
                                        SqlParameter param1_8 = new SqlParameter("pSample1", item.Sample1);
                                        SqlParameter param1_9 = new SqlParameter("pSample2", item.Sample2);
                                        SqlParameter param1_10 = new SqlParameter("pSample3", item.Sample3);
                                        SqlParameter param1_11 = new SqlParameter("pSample4", item.Sample4);
                                        SqlParameter param1_12 = new SqlParameter("pSample5", item.Sample5);
                                        SqlParameter param1_13 = new SqlParameter("pSample6", item.Sample6);
                                        SqlParameter param1_14= new SqlParameter("pRemarks", item.Remarks);
                                        SqlParameter param1_15 = new SqlParameter("pOther1", item.Other1);
                                        SqlParameter param1_16 = new SqlParameter("pOther2", item.Other2);
                                        SqlParameter param1_17 = new SqlParameter("pOther3", item.Other3);
                                        SqlParameter param1_18 = new SqlParameter("pOther4", item.Other4);
                                        // The same 18 procedure arguments as the Edit loop below;
                                        // CASTINGHARDNESItem_AddNew sends only the first 13 of
                                        // them to this procedure.
                                        this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_CASTINGHARDNESITEM_AddNew @pCasting_Id,@pItem,@pProductionDate, @pTotalProductionpcs,@pRequiredHardness, @pAvgCheckPoint,@pHeatNo,@pSample1,@pSample2,@pSample3,@pSample4,@pSample5,@pSample6,@pRemarks,@pOther1,@pOther2,@pOther3,@pOther4",

                                                                        param1_0, param1_1, param1_2, param1_3, param1_4, param1_5, param1_6, param1_7, param1_8, param1_9, param1_10, param1_11, param1_12, param1_13, param1_14, param1_15, param1_16, param1_17, param1_18);
                                        // ErrorNo is overwritten by each item's code, so after a
                                        // full loop it holds the last item's result, and the
                                        // commit test below relies on that.
                                        ErrorNo = Convert.ToInt32(param1_0.Value);
                                        if(ErrorNo < 0)
                                        {
                                            // Rolls back the header insert as well as the items
                                            // already added, since they share this transaction.
                                            dbContextTransaction.Rollback();
                                            GetErrorDescription(ErrorNo, ref errorDesc);
                                            // Stops at the first failing item; ErrorNo stays
                                            // negative so the commit below is skipped.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Reached both after a clean loop and after a break, so this second check
                        // is what keeps a failed item from being committed.
                        if (ErrorNo >= 0)
                        {
                            dbContextTransaction.Commit();
                            // SaveChanges runs after Commit, so any tracked entity changes it
                            // writes are not part of the transaction above.
                            this.SaveChanges();
                        }


                    }
                    else
                    {
                        // A negative code from the header procedure ends the call here, with no
                        // items sent.
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ErrorNo, ref errorDesc);
                    }
                }

                catch (System.Exception e)
                {
                    // After Commit or Rollback the underlying SqlTransaction's Connection becomes
                    // null, so this check skips a second rollback when the exception came later,
                    // for example from SaveChanges after commit or from the error lookup after
                    // rollback.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ErrorNo = -1;
                    // Exceptions are not rethrown; the caller sees -1 and the message, and cannot
                    // tell it apart from a procedure that itself returned -1.
                    errorDesc = Convert.ToString(e.Message);
                }

                return ErrorNo;
            }
        }

        /// <summary>
        /// Updates an existing header by id and then sends each supplied item to the item insert
        /// procedure, all in one transaction, with the same return-code and rollback rules as
        /// CASTINGHARDNES_AddNew. Items passed here are always inserted as new rows; the method
        /// issues no item update itself.
        /// </summary>
        public virtual int CASTINGHARDNES_Edit(int Casting_Id,
                                                                string Date,
                                                               string Unit,
                                                               string ProcessName,
                                                               string IsActive,
                                                               string UserID,
                                                               string FinalYear,
                                                               string Status,
                                                                List<CASTINGHARDNESItems> ListCASTINGHARDNESItems,
                                                                       ref string errorDesc)
        {
          
          


            errorDesc = "";

            SqlParameter param0 = new SqlParameter();
            param0.ParameterName = "@ReturnValue";
            param0.Direction = System.Data.ParameterDirection.Output;
            param0.SqlDbType = System.Data.SqlDbType.Int;

            // Unlike the add path, the header id is only an input here, and the edit procedure has
            // no output parameters.
            SqlParameter param1 = new SqlParameter("pCasting_Id", Casting_Id);
            SqlParameter param2 = new SqlParameter("pDate", Date);
            SqlParameter param3 = new SqlParameter("pUnit", Unit);
            SqlParameter param4 = new SqlParameter("pProcessName", ProcessName);
            SqlParameter param5 = new SqlParameter("pIsActive", IsActive);
            SqlParameter param6 = new SqlParameter("pUserID", UserID);
            SqlParameter param7 = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter param8 = new SqlParameter("pStatus", Status);
       

            using (System.Data.Entity.DbContextTransaction dbContextTransaction = this.Database.BeginTransaction())
            {
                int ErrorNo = 0;

                try
                {
                    // Same positional matching rule as the add path: the order of names in this
                    // string must follow the edit procedure's parameter order.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_CASTINGHARDNES_Edit @pCasting_Id,@pDate, @pUnit,@pProcessName,@pIsActive,@pUserID,@pFinalYear,@pStatus"
                                                   , param0, param1, param2, param3, param4, param5, param6, param7, param8);
                    ErrorNo = Convert.ToInt32(param0.Value);

                    if (ErrorNo >= 0)
                    {
                        // param1 is an input parameter, so this reads back the id that was passed
                        // in rather than a value produced by the procedure; the item loop
                        // therefore runs only for ids above zero.
                        Casting_Id = Convert.ToInt32(param1.Value);

                        if (Casting_Id > 0)
                        {
                            if (ListCASTINGHARDNESItems != null)
                            {
                                if (ListCASTINGHARDNESItems.Count > 0)
                                {
                                    foreach (CASTINGHARDNESItems item in ListCASTINGHARDNESItems)
                                    {
                                        SqlParameter param1_0 = new SqlParameter();
                                        param1_0.ParameterName = "@ReturnValue";
                                        param1_0.Direction = System.Data.ParameterDirection.Output;
                                        param1_0.SqlDbType = System.Data.SqlDbType.Int;

                                        // Each item is attached to the header being edited, using
                                        // the id given by the caller.
                                        SqlParameter param1_1 = new SqlParameter("pCasting_Id", Casting_Id);
                                        SqlParameter param1_2 = new SqlParameter("pItem", item.Item);
                                        SqlParameter param1_3 = new SqlParameter("pProductionDate", item.ProductionDate);
                                        SqlParameter param1_4 = new SqlParameter("pTotalProductionpcs", item.TotalProductionpcs);
                                        SqlParameter param1_5 = new SqlParameter("pRequiredHardness", item.RequiredHardness);
                                        SqlParameter param1_6 = new SqlParameter("pAvgCheckPoint", item.AvgCheckPoint);
                                        SqlParameter param1_7 = new SqlParameter("pHeatNo", item.HeatNo);
                                        SqlParameter param1_8 = new SqlParameter("pSample1", item.Sample1);
                                        SqlParameter param1_9 = new SqlParameter("pSample2", item.Sample2);
                                        SqlParameter param1_10 = new SqlParameter("pSample3", item.Sample3);
                                        SqlParameter param1_11 = new SqlParameter("pSample4", item.Sample4);
                                        SqlParameter param1_12 = new SqlParameter("pSample5", item.Sample5);
                                        SqlParameter param1_13 = new SqlParameter("pSample6", item.Sample6);
                                        SqlParameter param1_14 = new SqlParameter("pRemarks", item.Remarks);
                                        SqlParameter param1_15 = new SqlParameter("pOther1", item.Other1);
                                        SqlParameter param1_16 = new SqlParameter("pOther2", item.Other2);
                                        SqlParameter param1_17 = new SqlParameter("pOther3", item.Other3);
                                        SqlParameter param1_18 = new SqlParameter("pOther4", item.Other4);
                                        // The insert procedure is used, not
                                        // Sp_CASTINGHARDNESITEM_edit, so each list entry adds a
                                        // row; changing an existing item goes through
                                        // CASTINGHARDNESItem_edit instead.
                                        this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_CASTINGHARDNESITEM_AddNew @pCasting_Id,@pItem,@pProductionDate, @pTotalProductionpcs,@pRequiredHardness, @pAvgCheckPoint,@pHeatNo,@pSample1,@pSample2,@pSample3,@pSample4,@pSample5,@pSample6,@pRemarks,@pOther1,@pOther2,@pOther3,@pOther4",

                                                                        param1_0, param1_1, param1_2, param1_3, param1_4, param1_5, param1_6, param1_7, param1_8, param1_9, param1_10, param1_11, param1_12, param1_13, param1_14, param1_15, param1_16, param1_17, param1_18);
                                        // As in the add path, the last item's code decides the
                                        // commit check below.
                                        ErrorNo = Convert.ToInt32(param1_0.Value);
                                        if (ErrorNo < 0)
                                        {
                                            // Rolls back the header update together with any items
                                            // already inserted in this call.
                                            dbContextTransaction.Rollback();
                                            GetErrorDescription(ErrorNo, ref errorDesc);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Skipped after a break, so a failing item leaves both the header and the
                        // earlier items unchanged.
                        if (ErrorNo >= 0)
                        {
                            dbContextTransaction.Commit();
                            this.SaveChanges();
                        }
                    }
                    else
                    {
                        // A negative code from the edit procedure means no items are sent and
                        // nothing is kept.
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ErrorNo, ref errorDesc);
                    }
                }

                catch (System.Exception e)
                {
                    // The null-connection check again stops a second rollback of a transaction
                    // that was already committed or rolled back before the exception.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ErrorNo = -1;
                    errorDesc = Convert.ToString(e.Message);
                }

                return ErrorNo;
            }
        }
        /// <summary>
        /// Inserts one item row for an existing header in its own transaction and returns the
        /// procedure code, or -1 with the exception message.
        /// </summary>
        public virtual int CASTINGHARDNESItem_AddNew(int Casting_Id,
                                                      string Item,
                                                      string ProductionDate,
                                                      string TotalProductionpcs,
                                                      string RequiredHardness,
                                                      string AvgCheckPoint,
                                                      string HeatNo,
                                                      string Sample1,
                                                      string Sample2,
                                                      string Sample3,
                                                      string Sample4,
                                                      string Sample5,
                                                      string Sample6,
                                                      ref string errorDesc)
        {
            errorDesc = "";

            // Same return-value capture as above, built with the type in the constructor instead
            // of by setting properties.
            SqlParameter param0 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param0.Direction = System.Data.ParameterDirection.Output;
            SqlParameter param1 = new SqlParameter("pCasting_Id", Casting_Id);
            SqlParameter param1_1 = new SqlParameter("pItem", Item);
            SqlParameter param1_2 = new SqlParameter("pProductionDate", ProductionDate);
            SqlParameter param1_3 = new SqlParameter("pTotalProductionpcs", TotalProductionpcs);
            SqlParameter param1_4 = new SqlParameter("pRequiredHardness", RequiredHardness);
            SqlParameter param1_5 = new SqlParameter("pAvgCheckPoint", AvgCheckPoint);
            SqlParameter param1_6 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param1_7 = new SqlParameter("pSample1", Sample1);
            SqlParameter param1_8 = new SqlParameter("pSample2", Sample2);
            SqlParameter param1_9 = new SqlParameter("pSample3", Sample3);
            SqlParameter param1_10 = new SqlParameter("pSample4", Sample4);
            SqlParameter param1_11 = new SqlParameter("pSample5", Sample5);
            SqlParameter param1_12 = new SqlParameter("pSample6", Sample6);

            using (System.Data.Entity.DbContextTransaction dbContextTransaction = this.Database.BeginTransaction())
            {
                int ErrorNo = 0;

                try
                {
                    // Only 13 arguments are passed here, against 18 in the loops above (no remarks
                    // and no Other1 to Other4), so the procedure must declare defaults for the
                    // trailing parameters; otherwise SQL Server raises an error that ends up in
                    // the catch as -1.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_CASTINGHARDNESITEM_AddNew @pCasting_Id,@pItem,@pProductionDate, @pTotalProductionpcs,@pRequiredHardness, @pAvgCheckPoint,@pHeatNo,@pSample1,@pSample2,@pSample3,@pSample4,@pSample5,@pSample6"
                                                   , param0, param1, param1_1, param1_2, param1_3, param1_4, param1_5, param1_6, param1_7, param1_8, param1_9, param1_10, param1_11, param1_12);
                    ErrorNo = Convert.ToInt32(param0.Value);
                    // Zero or positive commits; there is no id check here, since the header id was
                    // supplied by the caller.
                    if (ErrorNo >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        // The rollback covers only this single insert, as no other work shares the
                        // transaction.
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ErrorNo, ref errorDesc);
                    }
                }

                catch (System.Exception e)
                {
                    // Skips the rollback when the transaction has already been finished, as in the
                    // methods above.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ErrorNo = -1;
                    errorDesc = Convert.ToString(e.Message);
                }

                return ErrorNo;
            }
        }

        /// <summary>
        /// Updates one item row, found by its own item id rather than the header id, and returns
        /// the procedure code, or -1 with the exception message.
        /// </summary>
        public virtual int CASTINGHARDNESItem_edit(int CastingHardnessItem_ID,
                                                      string Item,
                                                      string ProductionDate,
                                                      string TotalProductionpcs,
                                                      string RequiredHardness,
                                                      string AvgCheckPoint,
                                                      string HeatNo,
                                                      string Sample1,
                                                      string Sample2,
                                                      string Sample3,
                                                      string Sample4,
                                                      string Sample5,
                                                      string Sample6,
                                                      string Remarks,
                                                      ref string errorDesc)
        {
            errorDesc = "";

            SqlParameter param0 = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            param0.Direction = System.Data.ParameterDirection.Output;
            // Identifies the row by item id; which header it belongs to is not passed, so it
            // cannot be changed here.
            SqlParameter param1 = new SqlParameter("pCastingHardnessItem_ID", CastingHardnessItem_ID);
            SqlParameter param1_1 = new SqlParameter("pItem", Item);
            SqlParameter param1_2 = new SqlParameter("pProductionDate", ProductionDate);
            SqlParameter param1_3 = new SqlParameter("pTotalProductionpcs", TotalProductionpcs);
            SqlParameter param1_4 = new SqlParameter("pRequiredHardness", RequiredHardness);
            SqlParameter param1_5 = new SqlParameter("pAvgCheckPoint", AvgCheckPoint);
            SqlParameter param1_6 = new SqlParameter("pHeatNo", HeatNo);
            SqlParameter param1_7 = new SqlParameter("pSample1", Sample1);
            SqlParameter param1_8 = new SqlParameter("pSample2", Sample2);
            SqlParameter param1_9 = new SqlParameter("pSample3", Sample3);
            SqlParameter param1_10 = new SqlParameter("pSample4", Sample4);
            SqlParameter param1_11 = new SqlParameter("pSample5", Sample5);
            SqlParameter param1_12 = new SqlParameter("pSample6", Sample6);
            SqlParameter param1_13 = new SqlParameter("pRemarks", Remarks);

            using (System.Data.Entity.DbContextTransaction dbContextTransaction = this.Database.BeginTransaction())
            {
                int ErrorNo = 0;

                try
                {
                    // Sends 14 arguments, including remarks but not Other1 to Other4, so those
                    // columns can only be set through the insert paths.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_CASTINGHARDNESITEM_edit @pCastingHardnessItem_ID,@pItem,@pProductionDate, @pTotalProductionpcs,@pRequiredHardness, @pAvgCheckPoint,@pHeatNo,@pSample1,@pSample2,@pSample3,@pSample4,@pSample5,@pSample6,@pRemarks"
                                                   , param0, param1, param1_1, param1_2, param1_3, param1_4, param1_5, param1_6, param1_7, param1_8, param1_9, param1_10, param1_11, param1_12, param1_13);
                    ErrorNo = Convert.ToInt32(param0.Value);
                    // Same rule as the other writes: a negative code rolls back and fetches its
                    // description.
                    if (ErrorNo >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(ErrorNo, ref errorDesc);
                    }
                }

                catch (System.Exception e)
                {
                    // The null-connection check avoids rolling back a transaction that has already
                    // ended.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    ErrorNo = -1;
                    errorDesc = Convert.ToString(e.Message);
                }

                return ErrorNo;
            }
        }

        /// <summary>
        /// Runs the header query procedure and maps each result column to the CASTINGHARDNES
        /// property of the same name; columns with no matching property are ignored.
        /// </summary>
        public virtual List<CASTINGHARDNES> CASTINGHARDNES_GetAll(int Casting_Id)
        {
            SqlParameter param1 = new SqlParameter("pCasting_Id", Casting_Id);

            // ToList runs the query at once, so the data reader is closed before the method
            // returns and the rows are not tracked by the context.
            return this.Database.SqlQuery<CASTINGHARDNES>("Sp_CASTINGHARDNES_GetAll @pCasting_Id"
                                                    , param1).ToList();
        }
        /// <summary>
        /// Runs the item query procedure with both an item id and a header id; which rows come back
        /// for a given pair is decided by the procedure.
        /// </summary>
        public virtual List<CASTINGHARDNESItems> CASTINGHARDNESItems_GetAll(int CastingHardnessItem_ID, int Casting_Id)
        {
            SqlParameter param1 = new SqlParameter("pCastingHardnessItem_ID", CastingHardnessItem_ID);
            SqlParameter param2 = new SqlParameter("pCasting_Id", Casting_Id);

            // Parameters go in the order item id, then header id, matching the procedure's
            // positional signature; swapping them in the string would pass each value to the wrong
            // argument.
            return this.Database.SqlQuery<CASTINGHARDNESItems>("Sp_CASTINGHARDNESITEM_GetAll @pCastingHardnessItem_ID,@pCasting_Id"
                                                    , param1, param2).ToList();
        }
    }
}
