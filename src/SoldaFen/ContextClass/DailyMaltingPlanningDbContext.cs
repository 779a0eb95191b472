/*
 * Runs stored procedures through an Entity Framework 6 context. One group of procedures inserts,
 * edits and lists a master record with many date, id and text fields. A second group inserts,
 * edits and lists rows keyed by MaltingplanId and Maltingplanning1. Each write opens its own
 * transaction, reads the procedure's integer return code, commits when the code is zero or more,
 * and otherwise rolls back and turns the code into text through GetErrorDescription. An exception
 * ends a write with -1 and the exception message in errorDesc. Reads use no transaction and return
 * fully loaded lists.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

namespace SoldaFen.ContextClass
{
    /// <summary>
    /// Setup runs once per instance, and every public method then sends raw SQL through Database,
    /// so no method here goes through the User set.
    /// </summary>
    public class DailyMaltingPlanningDbContext : DbContext
    {
        public DailyMaltingPlanningDbContext()
        {
            // Passing null turns off Entity Framework's database initializer, so building this
            // context never creates, checks or migrates the schema; the tables and procedures must
            // already exist.
            Database.SetInitializer<DailyMaltingPlanningDbContext>(null);
            // If the LORVENEXConnectionStrings entry is missing from configuration, the indexer
            // returns null and this line throws a NullReferenceException, so no instance can be
            // built.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }
        public DbSet<LORVENEXClassLibrary.Meltingplanng> User { get; set; }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {            
            // Tells Entity Framework to persist Meltingplanng through generated insert, update and
            // delete stored procedures whenever SaveChanges writes tracked entities of that type.
            modelBuilder.Entity<LORVENEXClassLibrary.Meltingplanng>().MapToStoredProcedures();
        }
        /// <summary>
        /// Looks up the text for a numeric code returned by a write procedure; the code goes in as
        /// pErrorNo and the text comes back through an output parameter capped at 200 characters by
        /// its VarChar size.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref String ErrorDesc)
        {
            var parameters = new[] {

                new System.Data.SqlClient.SqlParameter("pErrorNo", ErrorNo),
                new System.Data.SqlClient.SqlParameter("pErrorDesc",SqlDbType.VarChar , 200){ Direction=ParameterDirection.Output,Value=""}

            };
            // The two arguments bind by position, and the out keyword is what makes SQL Server
            // write back into pErrorDesc.
            this.Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", parameters);
            // Convert.ToString turns a database null into an empty string, so ErrorDesc is empty
            // rather than null when the procedure leaves the output null.
            ErrorDesc =Convert.ToString(parameters[1].Value);
        }

        #region DAILY MELTING PLANNING ADDNEW
        /// <summary>
        /// Inserts one master record and returns the procedure's return code, with FId set from its
        /// pFId output. If the procedure returns 5, the call commits and returns 5 with errorDesc
        /// empty. If it returns -2, the call rolls back, looks up the text for -2 and returns -2.
        /// </summary>
        public virtual int DailyMaltingMaster_AddNew(String DocNo, DateTime Date, int Unitid,int Metaltypeid,DateTime Planningdate,
            int Meltingopid, int Grindingopid, int Punchingopid, String Remarks, String Furnse, String Allowmetergrade, String Allowmetergradeqty, String Ingot,
           String Ingotqty, String Riser, String Riserqty, String Turning, String Rejection, String Anyothermetal, String Anyothermetalqty, ref int FId, ref String errorDesc)
        {
            // Cleared first so that a successful call leaves errorDesc empty even when the caller
            // passed in old text.
            errorDesc = "";
            // Receives the value of the procedure's RETURN statement through the Exec @ReturnValue
            // = form; this value, not the row count from ExecuteSqlCommand, decides between commit
            // and rollback.
            var retValueParam = new SqlParameter("@ReturnValue", SqlDbType.Int) { Direction = ParameterDirection.Output };
            // Positions matter here: the call below passes the entries by index and reads pFId
            // back from index 20, so inserting or reordering an entry shifts that index.
            var parameters = new[] {
                new System.Data.SqlClient.SqlParameter("pDocNo", DocNo),                                                                                                                                                         
                new System.Data.SqlClient.SqlParameter("pDate", Date),                                                                                                                                                                          
                new System.Data.SqlClient.SqlParameter("pUnitid", Unitid),                                                                                                                                                                                                               
                new System.Data.SqlClient.SqlParameter("pMetaltypeid", Metaltypeid),                                                                                                                 
                new System.Data.SqlClient.SqlParameter("pPlanningdate", Planningdate),                                                                                                                                                                           
                new System.Data.SqlClient.SqlParameter("pMeltingopid", Meltingopid),
                new System.Data.SqlClient.SqlParameter("pGrindingopid", Grindingopid),
                new System.Data.SqlClient.SqlParameter("pPunchingopid", Punchingopid),
                new System.Data.SqlClient.SqlParameter("pRemarks", Remarks),                                                                                                                                                                            
                new System.Data.SqlClient.SqlParameter("pFurnse", Furnse),
                new System.Data.SqlClient.SqlParameter("pAllowmetergrade", Allowmetergrade), 
                new System.Data.SqlClient.SqlParameter("pAllowmetergradeqty", Allowmetergradeqty),
                new System.Data.SqlClient.SqlParameter("pIngot", Ingot),                                                                                                                                                                            
                new System.Data.SqlClient.SqlParameter("pIngotqty", Ingotqty),
                new System.Data.SqlClient.SqlParameter("pRiser", Riser),                                                                                                                                                                              
                new System.Data.SqlClient.SqlParameter("pRiserqty", Riserqty),
                new System.Data.SqlClient.SqlParameter("pTurning", Turning),                                                                                                                                                                         
                new System.Data.SqlClient.SqlParameter("pRejection", Rejection),
                new System.Data.SqlClient.SqlParameter("pAnyothermetal", Anyothermetal), 
                new System.Data.SqlClient.SqlParameter("pAnyothermetalqty", Anyothermetalqty),
                new System.Data.SqlClient.SqlParameter("pFId", SqlDbType.Int){ Direction=ParameterDirection.Output }
            };
            // Opened before the procedure runs so that its writes can be undone on a negative
            // code; disposing it at the end of the block ends the transaction.
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    // The command text binds arguments to the procedure's parameters by position,
                    // so the list must follow the procedure's own parameter order, and pFId needs
                    // OUT to receive a value.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyMaltingPlanning_AddNew " +
                        "  @pDocNo,@pDate,@pUnitid,@pMetaltypeid,@pPlanningdate,@pMeltingopid,@pGrindingopid,@pPunchingopid,@pRemarks,@pFurnse,@pAllowmetergrade,@pAllowmetergradeqty,@pIngot,@pIngotqty,@pRiser,@pRiserqty,@pTurning,@pRejection,@pAnyothermetal,@pAnyothermetalqty,@pFId OUT",
             retValueParam, parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], parameters[5], parameters[6],
              parameters[7], parameters[8], parameters[9], parameters[10], parameters[11], parameters[12], parameters[13], parameters[14], parameters[15],
              parameters[16], parameters[17], parameters[18], parameters[19], parameters[20]);

                    result = Convert.ToInt32(retValueParam.Value);
                    // This is read before the code is checked, so FId is assigned on failure too;
                    // if pFId comes back null, Convert.ToInt32 throws InvalidCastException and the
                    // catch reports -1.
                    FId = Convert.ToInt32(parameters[20].Value);
                    if (result >= 0)
                    {
                        dbContextTransaction.Commit();
                        // This runs after Commit, so anything it saves falls outside the
                        // transaction; the methods here add no tracked entities.
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        // The negative return code doubles as the error number for the lookup; if
                        // the lookup throws, the catch replaces the code with -1 and the exception
                        // message.
                        GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // A SqlTransaction's Connection turns null once the transaction is committed
                    // or rolled back, so this skips a second rollback after Commit or after the
                    // rollback above. An exception thrown by SaveChanges therefore leaves the
                    // insert committed while -1 is returned.
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    // -1 marks any exception; a procedure that itself returns -1 gives the same
                    // value, and only errorDesc tells the two apart.
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }
        }
        #endregion

        #region DAILY MELTING PLANNING GetAll
        /// <summary>
        /// Maps each result row to Meltingplanng by column name, and ToList runs the query before
        /// returning. No transaction or error lookup is involved, so a database error reaches the
        /// caller as an exception.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.Meltingplanng> DailyMaltingMaster_GetAll(int Id)
        {
            var parameters = new[] {
            new System.Data.SqlClient.SqlParameter("pId", Id)
            };            
            return this.Database.SqlQuery<LORVENEXClassLibrary.Meltingplanng>("Sp_DailyMaltingPlanning_GetAll @pId",                                                                                             
                parameters[0]).ToList();
        }
        #endregion

        #region DAILY MELTING PLANNING Edit
        /// <summary>
        /// Updates a record through Sp_DailyMaltingPlanning_Edit under the same commit, rollback
        /// and -1 rules as the insert. Id is argument 0, and no output other than the return code
        /// is read.
        /// </summary>
        public virtual int DailyMaltingMaster_Edit(int Id, String DocNo, DateTime Date, int Unitid, int Metaltypeid, DateTime Planningdate,
            int Meltingopid, int Grindingopid, int Punchingopid, String Remarks, String Furnse, String Allowmetergrade, String Allowmetergradeqty, String Ingot,
           String Ingotqty, String Riser, String Riserqty, String Turning, String Rejection, String Anyothermetal, String Anyothermetalqty, ref String errorDesc)
        {
            errorDesc = "";
            var retValueParam = new SqlParameter("@ReturnValue", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var parameters = new[] {
                 new System.Data.SqlClient.SqlParameter("pId", Id),
                new System.Data.SqlClient.SqlParameter("pDocNo", DocNo),                                                                                                                                                         
                new System.Data.SqlClient.SqlParameter("pDate", Date),                                                                                                                                                                          
                new System.Data.SqlClient.SqlParameter("pUnitid", Unitid),                                                                                                                                                                                                               
                new System.Data.SqlClient.SqlParameter("pMetaltypeid", Metaltypeid),                                                                                                                 
                new System.Data.SqlClient.SqlParameter("pPlanningdate", Planningdate),                                                                                                                                                                           
                new System.Data.SqlClient.SqlParameter("pMeltingopid", Meltingopid),
                new System.Data.SqlClient.SqlParameter("pGrindingopid", Grindingopid),
                new System.Data.SqlClient.SqlParameter("pPunchingopid", Punchingopid),
                new System.Data.SqlClient.SqlParameter("pRemarks", Remarks),                                                                                                                                                                            
                new System.Data.SqlClient.SqlParameter("pFurnse", Furnse),
                new System.Data.SqlClient.SqlParameter("pAllowmetergrade", Allowmetergrade), 
                new System.Data.SqlClient.SqlParameter("pAllowmetergradeqty", Allowmetergradeqty),
                new System.Data.SqlClient.SqlParameter("pIngot", Ingot),                                                                                                                                                                            
                new System.Data.SqlClient.SqlParameter("pIngotqty", Ingotqty),
                new System.Data.SqlClient.SqlParameter("pRiser", Riser),                                                                                                                                                                              
                new System.Data.SqlClient.SqlParameter("pRiserqty", Riserqty),
                new System.Data.SqlClient.SqlParameter("pTurning", Turning),                                                                                                                                                                         
                new System.Data.SqlClient.SqlParameter("pRejection", Rejection),
                new System.Data.SqlClient.SqlParameter("pAnyothermetal", Anyothermetal), 
                new System.Data.SqlClient.SqlParameter("pAnyothermetalqty", Anyothermetalqty),
            };
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int result = 0;

                try
                {
                    // The 21 entries, indexes 0 to 20, pass positionally, so the array order, the
                    // command text and the procedure's parameter order must agree.
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyMaltingPlanning_Edit " +
                        "  @pId,@pDocNo,@pDate,@pUnitid,@pMetaltypeid,@pPlanningdate,@pMeltingopid,@pGrindingopid,@pPunchingopid,@pRemarks,@pFurnse,@pAllowmetergrade,@pAllowmetergradeqty,@pIngot,@pIngotqty,@pRiser,@pRiserqty,@pTurning,@pRejection,@pAnyothermetal,@pAnyothermetalqty",
             retValueParam, parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], parameters[5], parameters[6],
              parameters[7], parameters[8], parameters[9], parameters[10], parameters[11], parameters[12], parameters[13], parameters[14], parameters[15],
              parameters[16], parameters[17], parameters[18], parameters[19], parameters[20]);

                    result = Convert.ToInt32(retValueParam.Value);
                    if (result >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(result, ref errorDesc);
                    }

                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return result;
            }
        }
        #endregion

        #region DAILY MELTING PLANNING ONE ADDNEW
        /// <summary>
        /// Inserts one keyed row through Sp_DailyMaltingPlanningone_AddNew with MaltingplanId as
        /// the last argument; unlike the master insert, it reads back only the return code.
        /// </summary>
        public virtual int DailyMaltingoneMaster_AddNew(String DrawingNo, int DieoperatorName, int Planqty, int Prodqty, int MaltingplanId, ref String errorDesc)
        {
            errorDesc = "";
            var retValueParam = new SqlParameter("@ReturnValue", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var parameters = new[] {
                 new System.Data.SqlClient.SqlParameter("pDrawingNo", DrawingNo),
                new System.Data.SqlClient.SqlParameter("pDieoperatorName", DieoperatorName),
                new System.Data.SqlClient.SqlParameter("pPlanqty", Planqty),
                new System.Data.SqlClient.SqlParameter("pProdqty", Prodqty),
                new System.Data.SqlClient.SqlParameter("pMaltingplanId", MaltingplanId),
            };
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int result = 0;
                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyMaltingPlanningone_AddNew " +
                        "  @pDrawingNo,@pDieoperatorName,@pPlanqty,@pProdqty,@pMaltingplanId",
             retValueParam, parameters[0], parameters[1], parameters[2], parameters[3], parameters[4]);

                    result = Convert.ToInt32(retValueParam.Value);
                    if (result >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(result, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }

                return result;
            }
        }
        #endregion

        #region DAILY MELTING PLANNING ONE GetAll
        /// <summary>
        /// Maltingplanning1 goes first and MaltingplanId second, the reverse of this method's own
        /// parameter order, because the command text binds by position; callers follow the method's
        /// order and this array reorders them.
        /// </summary>
        public virtual List<LORVENEXClassLibrary.MeltingPlanningone> DailyMaltingoneMaster_GetAll(int MaltingplanId, int  Maltingplanning1)
        {
            var parameters = new[] {
          
            new System.Data.SqlClient.SqlParameter("pMaltingplanning1", Maltingplanning1),
             new System.Data.SqlClient.SqlParameter("pMaltingplanId", MaltingplanId)
            };
            return this.Database.SqlQuery<LORVENEXClassLibrary.MeltingPlanningone>("Sp_DailyMaltingPlanningone_GetAll @pMaltingplanning1,@pMaltingplanId",
                 parameters[0], parameters[1]).ToList();
        }
        #endregion

        #region DAILY MELTING PLANNING ONE Edit
        /// <summary>
        /// These SqlParameter names have no p prefix, and the command text refers to them by the
        /// same names, so renaming one side without the other breaks the binding.
        /// </summary>
        public virtual int DailyMaltingoneMaster_Edit(int Maltingplanning1, String DrawingNo, int DieoperatorName, int Planqty, int Prodqty, ref String errorDesc)
        {
            errorDesc = "";
            var retValueParam = new SqlParameter("@ReturnValue", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var parameters = new[] {
                 new System.Data.SqlClient.SqlParameter("Maltingplanning1", Maltingplanning1),
                new System.Data.SqlClient.SqlParameter("DrawingNo", DrawingNo),
                new System.Data.SqlClient.SqlParameter("DieoperatorName", DieoperatorName),
                new System.Data.SqlClient.SqlParameter("Planqty", Planqty),
                new System.Data.SqlClient.SqlParameter("Prodqty", Prodqty),
            };
            using (var dbContextTransaction = Database.BeginTransaction())
            {
                int result = 0;

                try
                {
                    this.Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_DailyMaltingPlanningone_Edit " +
                        "  @Maltingplanning1,@DrawingNo,@DieoperatorName,@Planqty,@Prodqty",
             retValueParam, parameters[0], parameters[1], parameters[2], parameters[3], parameters[4]);

                    result = Convert.ToInt32(retValueParam.Value);
                    if (result >= 0)
                    {
                        dbContextTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        dbContextTransaction.Rollback();
                        GetErrorDescription(result, ref errorDesc);
                    }

                }
                catch (Exception ex)
                {
                    if (dbContextTransaction.UnderlyingTransaction.Connection != null) dbContextTransaction.Rollback();
                    result = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return result;
            }
        }
        #endregion
    }
}
