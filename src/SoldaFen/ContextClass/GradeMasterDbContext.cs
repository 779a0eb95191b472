/*
 * Wraps the GradeMaster stored procedures on an Entity Framework 6 context that reads the same
 * "LORVENEXConnectionStrings" configuration entry. Add and edit each run their procedure inside a
 * transaction, commit when the RETURN value is zero or more, and otherwise roll back and look up
 * the error text through GetErrorDescription. Exceptions become a -1 result with the exception
 * message. GradeMaster_GetAll reads rows back through Sp_GradeMaster_GetAll.
 */
using LORVENEXClassLibrary;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

namespace SoldaFen.ContextClass
{
    public class GradeMasterDbContext : DbContext
    {
        public GradeMasterDbContext()
        {
            // A null initializer stops Entity Framework from creating or changing the schema.
            Database.SetInitializer<GradeMasterDbContext>(null);
            Database.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["LORVENEXConnectionStrings"].ConnectionString;
        }

        public DbSet<GradeMaster> User { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Tracked GradeMaster entities are written through convention-named insert, update and
            // delete procedures.
            modelBuilder.Entity<GradeMaster>().MapToStoredProcedures();
        }
        /// <summary>
        /// Fills ErrorDesc with up to 200 characters from spErrors_GetErrorDesc; a NULL output
        /// becomes an empty string.
        /// </summary>
        public void GetErrorDescription(int ErrorNo, ref string ErrorDesc)
        {
            SqlParameter SqlParame1 = new SqlParameter("pErrorNo", ErrorNo);
            SqlParameter SqlParame2 = new SqlParameter("pErrorDesc", System.Data.SqlDbType.VarChar, 200);
            SqlParame2.Direction = System.Data.ParameterDirection.Output;
            SqlParame2.Value = "";

            Database.ExecuteSqlCommand("spErrors_GetErrorDesc @pErrorNo, @pErrorDesc out", SqlParame1, SqlParame2);
            ErrorDesc = Convert.ToString(SqlParame2.Value);
        }

        //Start GradeMaster  Section
        public virtual int GradeMaster_AddNew(string Grade_Name, string IsActive, string UserID, string FinalYear, string Status, ref string errorDesc)
        {
            errorDesc = "";
            // "Exec @ReturnValue = ..." captures the procedure's RETURN value here; it decides
            // commit or rollback below.
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pGrade_Name", Grade_Name);
            SqlParameter SqlParame2 = new SqlParameter("pIsActive", IsActive);
            SqlParameter SqlParame3 = new SqlParameter("pUserID", UserID);
            SqlParameter SqlParame4 = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter SqlParame5 = new SqlParameter("pStatus", Status);


            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    // IsActive, UserID, FinalYear and Status all go as strings, bound by position
                    // to the procedure's parameters.
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_GradeMaster_AddNew @pGrade_Name,@pIsActive,@pUserID,@pFinalYear,@pStatus", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4, SqlParame5);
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
                    // The Connection check skips a second rollback once the transaction has
                    // already ended, for example when SaveChanges throws after Commit.
                    if (DbTransaction.UnderlyingTransaction.Connection != null) DbTransaction.Rollback();
                    Res = -1;
                    errorDesc = Convert.ToString(ex.Message);
                }
                return Res;
            }

        }

        /// <summary>
        /// Same flow as GradeMaster_AddNew, with Grade_ID passed first to select the row.
        /// </summary>
        public virtual int GradeMaster_Edit(int Grade_ID, string Grade_Name, string IsActive, string UserID, string FinalYear,string Status, ref string errorDesc)
        {
            errorDesc = "";
            SqlParameter ReturnValue = new SqlParameter("@ReturnValue", System.Data.SqlDbType.Int);
            ReturnValue.Direction = System.Data.ParameterDirection.Output;
            SqlParameter SqlParame1 = new SqlParameter("pGrade_ID", Grade_ID);
            SqlParameter SqlParame2 = new SqlParameter("pGrade_Name", Grade_Name);
            SqlParameter SqlParame3 = new SqlParameter("pIsActive", IsActive);
            SqlParameter SqlParame4 = new SqlParameter("pUserID", UserID);
            SqlParameter SqlParame5 = new SqlParameter("pFinalYear", FinalYear);
            SqlParameter SqlParame6 = new SqlParameter("pStatus", Status);

            using (var DbTransaction = Database.BeginTransaction())
            {
                int Res = 0;

                try
                {
                    Database.ExecuteSqlCommand("Exec @ReturnValue = Sp_GradeMaster_Edit @pGrade_ID,@pGrade_Name,@pIsActive,@pUserID,@pFinalYear,@pStatus", ReturnValue, SqlParame1, SqlParame2, SqlParame3, SqlParame4, SqlParame5, SqlParame6);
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
        /// Passes Grade_ID to Sp_GradeMaster_GetAll and maps columns onto GradeMaster by name;
        /// ToList runs the query before returning.
        /// </summary>
        public virtual List<GradeMaster> GradeMaster_GetAll(int Grade_ID)
        {
            
            SqlParameter SqlParame1 = new SqlParameter("pGrade_ID", Grade_ID);
            
            return Database.SqlQuery<GradeMaster>("Sp_GradeMaster_GetAll @pGrade_ID", SqlParame1).ToList();
        }



    }
}
