/*
 * Wraps SQL Server stored procedures on an Entity Framework 6 context for four related record
 * kinds: a main Galvaniz record plus production, breakdown and material-stock rows tied to it by a
 * GalvanizId. Every write method follows one path: build SqlParameters, open a transaction,
 * execute the procedure while capturing its RETURN value, then commit on zero or above, or roll
 * back and fetch error text through GetErrorDescription. Any exception is turned into a result of
 * -1 with the exception message in errorDesc. Galvaniz_AddNew hands back a GalvanizId output, and
 * the child AddNew and GetAll methods take a GalvanizId as their link value. Read methods run a
 * Getall procedure and materialize the rows into LORVENEXClassLibrary types.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web;

namespace SoldaFen.ContextClass
{
    public class GalvanizDbContext : DbContext
    {
        /// <summary>
        /// Each instance sets up its own connection from configuration, so callers create and
        /// dispose a context per unit of work.
        /// </summary>
        public GalvanizDbContext()
        {
            // Passing null switches off database initialization, so Entity Framework never tries
            // to create or migrate the schema; the tables and procedures must already exist.
            Database.SetInitializer<GalvanizDbContext>(null);
            // A missing "LORVENEXConnectionStrings" entry makes the indexer return null, and
            // reading ConnectionString then throws during construction.
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        /// <summary>
        /// Galvaniz is the only DbSet and so is part of the model; the procedure-based methods
        /// below never read or write through it.
        /// </summary>
        public DbSet<Galvaniz> User { get; set; }


        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Insert, update and delete of tracked Galvaniz entities go to stored procedures named
            // by Entity Framework convention instead of generated SQL.
            modelBuilder.Entity<Galvaniz>().MapToStoredProcedures();
        }


        /// <summary>
        /// Turns a negative procedure result into readable text by calling spErrors_GetErrorDesc
        /// with the number and reading its output parameter; every write method here calls it after
        /// rolling back.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter SqlParame1 = new SqlParameter("pErrorNo", ErrorNo);
            // The output buffer is sized at 200, so a longer description comes back cut to 200
            // characters.
            SqlParameter SqlParame2 = new SqlParameter("pErrorDesc", System.Data.SqlDbType.VarChar, 200);
            SqlParame2.Direction = System.Data.ParameterDirection.Output;
            SqlParame2.Value = "";

            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", SqlParame1, SqlParame2);
            // If the procedure leaves the output NULL, Convert.ToString on DBNull gives an empty
            // string, not null.
            ErrorDesc = Convert.ToString(SqlParame2.Value);
        }

        //Start  Galvaniz  Section
        public virtual int Galvaniz_AddNew(string DocNo, int MetalType, DateTime Date, string furancestarttime, string furancemelttime, string stoptime, string tempwhenstartrts, string tempwhenmelt, string tempwhenstops, string energymtroread, string energymtrmeltread, string cread, ref int GalvanizId, ref string errorDesc)
        {
            // Cleared first, so a successful call always leaves errorDesc empty.
            errorDesc = "";
            // The "Exec @ReturnValue = ..." form in the SQL text stores the procedure's RETURN
            // value in this output parameter, which is how success or failure is read.
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pDocNo", DocNo);
            SqlParameter SqlParame2 = new SqlParameter("pMetalType", MetalType);
            SqlParameter SqlParame3 = new SqlParameter("pDate", Date);
            SqlParameter SqlParame4 = new SqlParameter("pfurancestarttime", furancestarttime);
            SqlParameter SqlParame5 = new SqlParameter("pfurancemelttime", furancemelttime);
            SqlParameter SqlParame6 = new SqlParameter("pstoptime", stoptime);
            SqlParameter SqlParame7 = new SqlParameter("ptempwhenstartrts", tempwhenstartrts);
            SqlParameter SqlParame8 = new SqlParameter("ptempwhenmelt", tempwhenmelt);
            SqlParameter SqlParame9 = new SqlParameter("ptempwhenstops", tempwhenstops);
            SqlParameter SqlParame10 = new SqlParameter("penergymtroread", energymtroread);
            SqlParameter SqlParame11 = new SqlParameter("penergymtrmeltread", energymtrmeltread);
            SqlParameter SqlParame12 = new SqlParameter("pcread", cread);
            // Output filled by the procedure with the id of the new row; it is copied to the
            // GalvanizId ref argument after execution.
            SqlParameter SqlParamGalvanizId = new SqlParameter("pGalvanizId", System.Data.SqlDbType.Int);
            SqlParamGalvanizId.Direction = System.Data.ParameterDirection.Output;
            
            // Commands run through Database inside this block enlist in the transaction; disposing
            // it without Commit leaves nothing committed.
            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    // Parameters are bound by position in the SQL text, so the order of the @p
                    // names must match the procedure's parameter list. The SqlParameter names only
                    // connect the C# objects to those placeholders.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Galvanizshop_AddNew   @pDocNo,@pMetalType,@pDate,@pfurancestarttime,@pfurancemelttime,@pstoptime,@ptempwhenstartrts,@ptempwhenmelt,@ptempwhenstops,@penergymtroread,@penergymtrmeltread,@pcread,@pGalvanizId OUT", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4, SqlParame5, SqlParame6, SqlParame7, SqlParame8, SqlParame9, SqlParame10, SqlParame11, SqlParame12, SqlParamGalvanizId);
                    Res = Convert.ToInt32(ReturnValue.Value);
                    // The id is read before the result is checked, so it is assigned even on a
                    // failing result. If it comes back NULL, Convert.ToInt32 throws and the catch
                    // returns -1.
                    GalvanizId = Convert.ToInt32(SqlParamGalvanizId.Value);
                    // Zero or any positive value counts as success. For example, a return of 0
                    // commits, while -3 rolls back and fills errorDesc from error number -3.
                    if (Res >= 0)
                    {
                        DbTransaction.Commit();
                        // SaveChanges runs after Commit, so anything it writes is not part of the
                        // transaction above.
                        this.SaveChanges();
                    }
                    else
                    {
                        DbTransaction.Rollback();
                        // The lookup runs after the rollback, so the description query is not part
                        // of the rolled-back work.
                        GetErrorDescription(Res, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    // SqlTransaction.Connection becomes null once the transaction has been
                    // committed or rolled back. The check stops a second rollback when the failure
                    // came from SaveChanges after Commit or from GetErrorDescription after
                    // Rollback.
                    if (DbTransaction.UnderlyingTransaction.Connection != null) DbTransaction.Rollback();
                    // -1 marks an exception here, which a caller cannot tell apart from a
                    // procedure that itself returned -1 except by the text in errorDesc.
                    Res = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Res;
            }

        }

        /// <summary>
        /// Same commit-or-rollback flow as Galvaniz_AddNew, keyed by an existing GalvanizId and
        /// with no output id.
        /// </summary>
        public virtual int Galvaniz_Edit(int GalvanizId, string DocNo, int MetalType, DateTime Date, string furancestarttime, string furancemelttime, string stoptime, string tempwhenstartrts, string tempwhenmelt, string tempwhenstops, string energymtroread, string energymtrmeltread, string cread, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pGalvanizId", GalvanizId);
            SqlParameter SqlParame2 = new SqlParameter("pDocNo", DocNo);
            SqlParameter SqlParame3 = new SqlParameter("pMetalType", MetalType);
            SqlParameter SqlParame4 = new SqlParameter("pDate", Date);
            SqlParameter SqlParame5 = new SqlParameter("pfurancestarttime", furancestarttime);
            SqlParameter SqlParame6 = new SqlParameter("pfurancemelttime", furancemelttime);
            SqlParameter SqlParame7 = new SqlParameter("pstoptime", stoptime);
            SqlParameter SqlParame8 = new SqlParameter("ptempwhenstartrts", tempwhenstartrts);
            SqlParameter SqlParame9 = new SqlParameter("ptempwhenmelt", tempwhenmelt);
            SqlParameter SqlParame10 = new SqlParameter("ptempwhenstops", tempwhenstops);
            SqlParameter SqlParame11 = new SqlParameter("penergymtroread", energymtroread);
            SqlParameter SqlParame12 = new SqlParameter("penergymtrmeltread", energymtrmeltread);
            SqlParameter SqlParame13 = new SqlParameter("pcread", cread);

            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    // Thirteen positional arguments; the GalvanizId comes first, ahead of the
                    // fields shared with AddNew.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Galvanizshop_Edit  @pGalvanizId,@pDocNo,@pMetalType,@pDate,@pfurancestarttime,@pfurancemelttime,@pstoptime,@ptempwhenstartrts,@ptempwhenmelt,@ptempwhenstops,@penergymtroread,@penergymtrmeltread,@pcread", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4, SqlParame5, SqlParame6, SqlParame7, SqlParame8, SqlParame9, SqlParame10, SqlParame11, SqlParame12, SqlParame13);
                    Res = Convert.ToInt32(ReturnValue.Value);

                    if (Res >= 0)
                    {
                        DbTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        DbTransaction.Rollback();
                        GetErrorDescription(Res, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (DbTransaction.UnderlyingTransaction.Connection != null) DbTransaction.Rollback();
                    Res = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Res;
            }

        }

        /// <summary>
        /// Passes the single id to Sp_Galvaniz_Getall and maps result columns onto Galvaniz
        /// properties by name.
        /// </summary>
        public virtual List <Galvaniz> Galvaniz_GetAll(int GalvanizId)
        {

            SqlParameter SqlParame1 = new SqlParameter("pGalvanizId", GalvanizId);

            // ToList runs the query at once, so the rows are in memory before the method returns.
            return Database.SqlQuery<Galvaniz>("Sp_Galvaniz_Getall @pGalvanizId", SqlParame1).ToList();
        }

        //End Galvaniz Section

        #region Start Galvanizproduction Section
        public virtual int Galvanizproduction_AddNew(int DrawingNo, string Qty, string mcweight, string glweight, string coatingthickness, int GalvanizId, ref string errorDesc)
        {
            errorDesc = "";
            // The same RETURN-value capture as in the Galvaniz methods; the flow below is
            // identical.
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pDrawingNo", DrawingNo);
            SqlParameter SqlParame2 = new SqlParameter("pQty", Qty);
            SqlParameter SqlParame3 = new SqlParameter("pmcweight", mcweight);
            SqlParameter SqlParame4 = new SqlParameter("pglweight", glweight);
            SqlParameter SqlParame5 = new SqlParameter("pcoatingthickness", coatingthickness);
            // The GalvanizId goes last, after the production values, matching its place in the SQL
            // text.
            SqlParameter SqlParame6 = new SqlParameter("pGalvanizId", GalvanizId);

            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    // Qty and the weight and thickness values are strings, so they reach the
                    // procedure as text parameters, not numbers.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Galvanizproduction_AddNew   @pDrawingNo,@pQty,@pmcweight,@pglweight,@pcoatingthickness,@pGalvanizId", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4, SqlParame5, SqlParame6);
                    Res = Convert.ToInt32(ReturnValue.Value);
                    if (Res >= 0)
                    {
                        DbTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        DbTransaction.Rollback();
                        GetErrorDescription(Res, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (DbTransaction.UnderlyingTransaction.Connection != null) DbTransaction.Rollback();
                    Res = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Res;
            }

        }

        /// <summary>
        /// The row is picked by GalvanizproductId; no GalvanizId is taken, so this call cannot pass
        /// a new parent link.
        /// </summary>
        public virtual int Galvanizproduction_Edit(int GalvanizproductId, int DrawingNo, string Qty, string mcweight, string glweight, string coatingthickness, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pGalvanizproductId", GalvanizproductId);
            SqlParameter SqlParame2 = new SqlParameter("pDrawingNo", DrawingNo);
            SqlParameter SqlParame3 = new SqlParameter("pQty", Qty);
            SqlParameter SqlParame4 = new SqlParameter("pmcweight", mcweight);
            SqlParameter SqlParame5 = new SqlParameter("pglweight", glweight);
            SqlParameter SqlParame6 = new SqlParameter("pcoatingthickness", coatingthickness);

            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Galvanizproduction_Edit   @pGalvanizproductId,@pDrawingNo,@pQty,@pmcweight,@pglweight,@pcoatingthickness", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4, SqlParame5, SqlParame6);
                    Res = Convert.ToInt32(ReturnValue.Value);
                    if (Res >= 0)
                    {
                        DbTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        DbTransaction.Rollback();
                        GetErrorDescription(Res, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (DbTransaction.UnderlyingTransaction.Connection != null) DbTransaction.Rollback();
                    Res = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Res;
            }

        }

        /// <summary>
        /// Sends both ids to the procedure and maps each row onto a production object by column
        /// name; ToList runs the query immediately.
        /// </summary>
        public virtual List<production> production_GetAll(int GalvanizproductId, int GalvanizId)
        {

            SqlParameter SqlParame1 = new SqlParameter("pGalvanizproductId", GalvanizproductId);
            SqlParameter SqlParame2 = new SqlParameter("pGalvanizId", GalvanizId);

            return Database.SqlQuery<production>("Sp_Galvanizproduction_Getall @pGalvanizproductId,@pGalvanizId", SqlParame1, SqlParame2).ToList();
        }
        #endregion end  Galvanizproduction Section

        #region Start Galvanizbreckdown Section
        /// <summary>
        /// Start and stop times arrive as strings and are passed through unchanged. A null string
        /// leaves its parameter without a value, which SQL Server treats as not supplied.
        /// </summary>
        public virtual int Galvanizbreckdown_AddNew(int GalvanizId, string Starttime,string StopTime,string Reason, string partchange,ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pGalvanizId", GalvanizId);
            SqlParameter SqlParame2 = new SqlParameter("pStarttime",Starttime);
            SqlParameter SqlParame3 = new SqlParameter("pStopTime",StopTime);
            SqlParameter SqlParame4= new SqlParameter("pReason",Reason);
            SqlParameter SqlParame5 = new SqlParameter("ppartchange",partchange);

            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Galvanizbreckdown_AddNew @pGalvanizId,@pStarttime,@pStopTime,@pReason,@ppartchange", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4, SqlParame5);
                    Res = Convert.ToInt32(ReturnValue.Value);
                    if (Res >= 0)
                    {
                        DbTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        DbTransaction.Rollback();
                        GetErrorDescription(Res, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (DbTransaction.UnderlyingTransaction.Connection != null) DbTransaction.Rollback();
                    Res = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Res;
            }

        }

        /// <summary>
        /// Keyed by GalvanizbreakkId, spelled exactly as the procedure parameter; no parent id is
        /// passed.
        /// </summary>
        public virtual int Galvanizbreckdown_Edit(int GalvanizbreakkId, string Starttime, string StopTime, string Reason, string partchange,ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pGalvanizbreakkId", GalvanizbreakkId);
            SqlParameter SqlParame2 = new SqlParameter("pStarttime", Starttime);
            SqlParameter SqlParame3 = new SqlParameter("pStopTime", StopTime);
            SqlParameter SqlParame4 = new SqlParameter("pReason", Reason);
            SqlParameter SqlParame5 = new SqlParameter("ppartchange", partchange);

            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    // Same positional binding as AddNew, with the breakdown id taking the place of
                    // GalvanizId.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Galvanizbreckdown_edit @pGalvanizbreakkId,@pStarttime,@pStopTime,@pReason,@ppartchange", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4, SqlParame5);
                    Res = Convert.ToInt32(ReturnValue.Value);
                    if (Res >= 0)
                    {
                        DbTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        DbTransaction.Rollback();
                        GetErrorDescription(Res, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (DbTransaction.UnderlyingTransaction.Connection != null) DbTransaction.Rollback();
                    Res = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Res;
            }

        }

        /// <summary>
        /// Both ids go to Sp_Galvanizbreckdown_Getall in that order, and rows map onto breckdown
        /// objects by column name.
        /// </summary>
        public virtual List<breckdown> breckdown_GetAll(int GalvanizbreakkId,int GalvanizId)
        {

            SqlParameter SqlParame1 = new SqlParameter("pGalvanizbreakkId", GalvanizbreakkId);
            SqlParameter SqlParame2= new SqlParameter("pGalvanizId", GalvanizId);

            return Database.SqlQuery<breckdown>("Sp_Galvanizbreckdown_Getall @pGalvanizbreakkId,@pGalvanizId", SqlParame1, SqlParame2).ToList();
        }
        #endregion end  Galvanizbreckdown Section

        #region Start materialstock Section
        /// <summary>
        /// Received and issued amounts are passed as strings, so any numeric checking happens in
        /// the procedure, not here.
        /// </summary>
        public virtual int materialstock_AddNew(int GalvanizId, string Itemname, string received, string issue, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pGalvanizId", GalvanizId);
            SqlParameter SqlParame2 = new SqlParameter("pItemname", Itemname);
            SqlParameter SqlParame3 = new SqlParameter("preceived", received);
            SqlParameter SqlParame4 = new SqlParameter("pissue", issue);

            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Galvanizshopmateriyalstock_AddNew   @pGalvanizId,@pItemname,@preceived,@pissue", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4);
                    Res = Convert.ToInt32(ReturnValue.Value);
                    if (Res >= 0)
                    {
                        DbTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        DbTransaction.Rollback();
                        GetErrorDescription(Res, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (DbTransaction.UnderlyingTransaction.Connection != null) DbTransaction.Rollback();
                    Res = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Res;
            }

        }

        /// <summary>
        /// Keyed by GalvanizMaterialId, with the same three editable values as AddNew and no parent
        /// id.
        /// </summary>
        public virtual int materialstock_Edit(int GalvanizMaterialId, string Itemname, string received, string issue, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pGalvanizMaterialId", GalvanizMaterialId);
            SqlParameter SqlParame2 = new SqlParameter("pItemname", Itemname);
            SqlParameter SqlParame3 = new SqlParameter("preceived", received);
            SqlParameter SqlParame4 = new SqlParameter("pissue", issue);

            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_Galvanizshopmateriyalstock_edit  @pGalvanizMaterialId,@pItemname,@preceived,@pissue", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4);
                    Res = Convert.ToInt32(ReturnValue.Value);

                    if (Res >= 0)
                    {
                        DbTransaction.Commit();
                        this.SaveChanges();
                    }
                    else
                    {
                        DbTransaction.Rollback();
                        GetErrorDescription(Res, ref errorDesc);
                    }
                }
                catch (Exception ex)
                {
                    if (DbTransaction.UnderlyingTransaction.Connection != null) DbTransaction.Rollback();
                    Res = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Res;
            }

        }

        /// <summary>
        /// Material id first, then GalvanizId, matching the placeholder order in the SQL text;
        /// results are materialized with ToList.
        /// </summary>
        public virtual List<materiyalstock> materiyalstock_GetAll(int GalvanizMaterialId,int GalvanizId)
        {

            SqlParameter SqlParame1 = new SqlParameter("pGalvanizMaterialId", GalvanizMaterialId);
            SqlParameter SqlParame2 = new SqlParameter("pGalvanizId", GalvanizId);

            return Database.SqlQuery<materiyalstock>("Sp_Galvanizshopmateriyalstock_Getall @pGalvanizMaterialId,@pGalvanizId", SqlParame1, SqlParame2).ToList();
        }
        #endregion end  materialstock Section
    }
}
